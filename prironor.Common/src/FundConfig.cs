/*
 * Holds a list of Funds for each BusiType. BusiType.普通期权 is folded into BusiType.期权 both when
 * storing and when looking up, so the two keys share one list. Clone builds a new FundConfig with
 * the same Version and field-by-field copies of every Funds made through Util.AutoCopy, and stores
 * each list back through SetConfig.
 */
using Mt.DataModel.Combine;
using Mt.DataModel.Common;
using System;
using System.Collections.Generic;
using Prironor.Common.Extend;


public class FundConfig:Prironor.Common.Config.IVersion
{
    

    public SerializableDictionary<BusiType, List<Funds>> FundDictionary { get; set; } = new SerializableDictionary<BusiType, List<Funds>>();
    public int Version { get; set; } 
    public void SetConfig(BusiType tp, List<Funds> fds)
    {
        if (tp == BusiType.普通期权)
        {
            FundDictionary[BusiType.期权] = fds;
        }
        else
        FundDictionary[tp] = fds;
    }
    public List<Funds> GetFundsParm(BusiType bt)
    {
        if (bt == BusiType.普通期权)
        {
            bt = BusiType.期权;
        }
        if (FundDictionary.ContainsKey(bt))
        {
            return FundDictionary[bt];

        }
        else
        {
            // A missing key gives a fresh empty list that is not stored in FundDictionary, so
            // adding to it leaves the config unchanged.
            return new List<Funds>();
        }
    }

    public object Clone()
    {
        FundConfig ct = new FundConfig();
        ct.Version = this.Version;
        foreach (KeyValuePair<BusiType, List<Funds>> item in this.FundDictionary)
        {
            var bugtype=item.Key;
            var list = item.Value;
            List<Funds> lstnew = new List<Funds>();
            foreach (var fd in list)
            {
                Funds fdnew = new Funds();
                Prironor.Common.Extend.Util.AutoCopy(fd, fdnew);
                lstnew.Add(fdnew);
            }
            ct.SetConfig(bugtype, lstnew);
        }
        return ct;
    }
}
