/*
 * Issues order references per user from a counter held in a UserRef, through one shared instance.
 * GetOrderRef increments the user's counter atomically and zero-pads the result to seven digits
 * for stock users. For sources other than Local, it also records the key "account-session-ref"
 * against the incoming instruction reference, so MatchStpOrderRef can map an order back to that
 * reference. Init resets a user's session and counter from the user's MaxOrderRef.
 */
using Prironor.DataModel.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Prironor.Common.Utilities
{
    /// <summary>
    /// Per-user counter state. orderRef is a field, so Interlocked can increment it in place.
    /// </summary>
    class UserRef
    {
        public UserBase user;
        public int sessionID;
        public int orderRef;
    }

    class OrderRefSourceMgr
    {
        int MaxOrderRef;
        public OrderRefSourceMgr(string stpOrderRef)
        {
            MaxOrderRef = Convert.ToInt32(stpOrderRef);
        }
        /// <param name="stpOrderRef"></param>
        /// <returns>
        /// 0表示通过
        /// 1表示不通过，以丢弃
        /// </returns>
        public int IsStpOrderRef(string stpOrderRef)
        {
            return 0;
        }
    }
    public class OrderRefMgr
    {
        ConcurrentDictionary<UserBase, UserRef> userOrderRefColl = new ConcurrentDictionary<UserBase, UserRef>();
        ConcurrentDictionary<OrderRefSource, OrderRefSourceMgr> orderRefSourceColl = new ConcurrentDictionary<OrderRefSource, OrderRefSourceMgr>();
        ConcurrentDictionary<string, string> orderRefColl = new ConcurrentDictionary<string, string>();
        static OrderRefMgr _instance = new OrderRefMgr();
        public static OrderRefMgr GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Always overwrites the session and counter, even for a known user, then draws one
        /// reference for the Instruct source. Example: with MaxOrderRef "100" the counter is 101
        /// after Init, so the next GetOrderRef returns 102.
        /// </summary>
        public void Init(UserBase user)
        {
            UserRef userOrderRef;
            if (!userOrderRefColl.TryGetValue(user, out userOrderRef))
            {
                userOrderRef = new UserRef();
                userOrderRef.user = user;
                userOrderRefColl.TryAdd(user, userOrderRef);
            }
            userOrderRef.sessionID = user.SessionID;
            // A blank value gives 0 and a negative number is raised to 0; text that is not an
            // integer makes Convert.ToInt32 throw.
            userOrderRef.orderRef = string.IsNullOrWhiteSpace(user.MaxOrderRef) ? 0 : Math.Max(Convert.ToInt32(user.MaxOrderRef), 0);
            
            //订单
            string orderRef = "";
            GetOrderRef(user, ref orderRef, OrderRefSource.Instruct, "-1");
        }

        /// <summary>
        /// 获取下一个orderRef
        /// </summary>
        /// <param name="user"></param>
        /// <param name="orderRef"></param>
        /// <param name="refSource">来源</param>
        /// <param name="stpOrderRef">对于非本地来源，传入的指令里的orderRef</param>
        /// <returns>
        /// 0通过
        /// 1没有任何用户数据或则系统数据
        /// 2非系统用户，指令系统异常
        /// 3stpOrderRef比上次还小，出错
        /// </returns>
        public int GetOrderRef(UserBase user, ref string orderRef, OrderRefSource refSource, string stpOrderRef)
        {
            int nRet = 0;
            UserRef userOrderRef;
            if (!userOrderRefColl.TryGetValue(user, out userOrderRef))
            {
                userOrderRef = new UserRef();
                userOrderRef.user = user;
                userOrderRef.sessionID = user.SessionID;
                userOrderRef.orderRef = string.IsNullOrWhiteSpace(user.MaxOrderRef) ? 0 : Math.Max(Convert.ToInt32(user.MaxOrderRef), 0);
                // GetOrAdd returns any entry another thread added in the meantime, so both calls
                // share one counter.
                userOrderRef = userOrderRefColl.GetOrAdd(user, userOrderRef);
            }
            // The increment is atomic, so concurrent calls for the same user get distinct
            // references.
            string orderRefStr = Interlocked.Increment(ref userOrderRef.orderRef).ToString();
            if (user.SysType == SystemType.Stock)
            {
                // Example: 42 becomes "0000042"; values longer than seven digits are kept whole.
                orderRefStr = orderRefStr.PadLeft(7, '0');
            }
            if (refSource != OrderRefSource.Local)
            {
                OrderRefSourceMgr orderRefSourceMgr;
                // The first call for a source builds its manager from stpOrderRef, which must
                // parse as an integer, and skips the check.
                if (!orderRefSourceColl.TryGetValue(refSource, out orderRefSourceMgr))
                {
                    orderRefSourceMgr = new OrderRefSourceMgr(stpOrderRef);
                    orderRefSourceColl.TryAdd(refSource, orderRefSourceMgr);
                }
                else
                {
                    nRet = orderRefSourceMgr.IsStpOrderRef(stpOrderRef);
                }
                if (nRet == 0)
                {
                    string stpOrderRef2 = string.Format("{0}-{1}-{2}", userOrderRef.user.AccountID, userOrderRef.sessionID, orderRefStr);
                    // Example key: "A1-5-0000042". TryAdd keeps the first value stored for a key.
                    orderRefColl.TryAdd(stpOrderRef2, stpOrderRef);
                }
            }
            if (nRet == 0)
            {
                orderRef = orderRefStr;
            }
            else
            {
                orderRef = "";
            }
            return nRet;
        }
        /// <summary>
        /// 匹配原始指令Id
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="sessionID"></param>
        /// <param name="orderRef"></param>
        /// <returns></returns>
        public string MatchStpOrderRef(string accountID, int sessionID, string orderRef)
        {
            // The key must be built exactly as in GetOrderRef, padded reference included; an
            // unknown key gives an empty string.
            string stpOrderRef = string.Format("{0}-{1}-{2}", accountID, sessionID, orderRef);
            string tempRef;
            if (orderRefColl.TryGetValue(stpOrderRef, out tempRef))
            {
                return tempRef;
            }
            return "";
        }
    }
}
