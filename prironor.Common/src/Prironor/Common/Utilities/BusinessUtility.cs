/*
 * Returns true for a quote snapshot only when its ProductType is not '6' and ExchangeConvert does
 * not report its exchange as overseas.
 */
using Mt.DataModel.Hq.Rsponse;

namespace Prironor.Common.Utilities
{
    public  class BusinessUtility
    {
        public static bool HQIsKpEnable(RspQryHQSnapshot hq)
        {
            return hq.ProductType!='6' &&  !Extend.ExchangeConvert.IsOverseasExchange(hq.ExchangeType);
        }
    }
}
