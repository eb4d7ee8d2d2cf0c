/*
 * Plain record of one exchange's trading date with its trade and settle flags.
 */
namespace Prironor.Common.Config
{
    public class TradingDateInfo
    {
        public string ExchangeID { get; set; }

        public int InitDate { get; set; }

        public char TradeFlag { get; set; }

        public char SettleFlag { get; set; }
    }
}
