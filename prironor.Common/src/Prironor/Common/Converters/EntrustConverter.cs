/*
 * Turns single-character trade codes from order and position records into localized display text
 * for WPF bindings, and turns some display text back into codes. Convert is the binding entry
 * point: the ConverterParameter string picks one of the static or private lookup methods, and each
 * one switches on the boxed char (or its string form) and loads a label through
 * ResourceUtility.LoadString by key. The private enums store the code characters as their values,
 * so casting a member back to char gives the raw code that each switch compares. The *byName
 * methods and GetKpFromName reverse some lookups by comparing the input text with the same
 * resource strings, so the two directions agree only while they use the same keys. ConvertBack is
 * not supported, so every binding that uses this converter must be one-way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Prironor.Common.Extend;
using Prironor.Common.Utilities;
using Prironor.DataModel.Common;

namespace Prironor.Common.Converters
{
    /// <summary>
    /// 买卖,开平
    /// </summary>
    public class EntrustConverter : IValueConverter
    {
        /// <summary>
        /// 1买入，2卖出"当前值：0"/"1"
        /// </summary>
        private enum Bs
        {
            /// <summary>
            /// 多
            /// </summary>
            多 = '1',

            /// <summary>
            ///空
            /// </summary>
            空 = '2',

        }

        /// <summary>
        /// 1-沪A,2-深A
        /// </summary>
        private enum Exchtype
        {
            /// <summary>
            /// 沪A
            /// </summary>
            沪A = '1',

            /// <summary>
            /// 深A
            /// </summary>
            深A = '2',
        }

        /// <summary>
        /// 0-投机,1-套保;2-套利;3-做市商;4-备兑持仓;9-无
        /// </summary>
        private enum Hedge
        {
            /// <summary>
            /// 投机
            /// </summary>
            投机 = '0',
            /// <summary>
            /// 套保
            /// </summary>
            套保 = '1',

            /// <summary>
            /// 套利
            /// </summary>
            套利 = '2',

            /// <summary>
            /// 无
            /// </summary>
            无 = '9',

            /// <summary>
            /// 做市商
            /// </summary>
            做市商 = '3',

            /// <summary>
            /// 备兑
            /// </summary>
            备兑 = '4',
        }

        /// <summary>
        /// 0-未报,1-待报,2-已报,3-已报待撤,4-部成待撤,5-部撤,6-已撤,7-部成,8-已成,9-废单,D-撤废
        /// </summary>
        private enum Status
        {
            /// <summary>
            /// 未报
            /// </summary>
            未报 = '0',

            /// <summary>
            ///待报
            /// </summary>
            待报 = '1',

            /// <summary>
            /// 已报
            /// </summary>
            已报 = '2',

            /// <summary>
            /// 已报待撤
            /// </summary>
            已报待撤 = '3',

            /// <summary>
            /// 部成待撤
            /// </summary>
            部成待撤 = '4',

            /// <summary>
            /// 部撤
            /// </summary>
            部撤 = '5',

            /// <summary>
            /// 已撤
            /// </summary>
            已撤 = '6',

            /// <summary>
            /// 部成
            /// </summary>
            部成 = '7',

            /// <summary>
            /// 已成
            /// </summary>
            已成 = '8',

            /// <summary>
            /// 废单
            /// </summary>
            废单 = '9',

            /// <summary>
            /// 撤废
            /// </summary>
            撤废 = 'D'
        }

        /// <summary>
        /// KP : 1-开仓，2-平仓，4-平今仓
        /// </summary>
        private enum Kp
        {
            /// <summary>
            /// 开仓
            /// </summary>
            开仓 = '1',

            /// <summary>
            /// 平仓
            /// </summary>
            平仓 = '2',

            /// <summary>
            /// 平今仓
            /// </summary>
            平今仓 = '4',

        }

        /// <summary>
        /// 定单类型
        /// </summary>
        private enum WeaveType
        {
            /// <summary>
            /// 基本定单
            /// </summary>
            基本定单 = '0',

            /// <summary>
            /// 套利定单
            /// </summary>
            套利定单 = '1',

            /// <summary>
            /// 组合定单
            /// </summary>
            组合定单 = '2',

            /// <summary>
            /// 批量定单
            /// </summary>
            批量定单 = '3',

            /// <summary>
            /// 期权执行申请定单
            /// </summary>
            期权执行申请定单 = '4',

            /// <summary>
            /// 双边报价定单
            /// </summary>
            双边报价定单 = '5',

            /// <summary>
            /// 移仓订单
            /// </summary>
            互换订单 = '6',

            /// <summary>
            /// 跨期套利
            /// </summary>
            跨期套利 = '7',
            /// <summary>
            /// 跨品种套利
            /// </summary>
            跨品种套利 = '8',
            /// <summary>
            /// 期权垂直买权套利
            /// </summary>
            期权垂直买权套利 = '9',
            /// <summary>
            /// 期权垂直卖权套利
            /// </summary>
            期权垂直卖权套利 = 'A',


            /// <summary>
            /// 期权水平买权套利
            /// </summary>
            期权水平买权套利 = 'B',
            /// <summary>
            /// 期权水平卖权套利
            /// </summary>
            期权水平卖权套利 = 'C',

            /// <summary>
            /// 期权跨式套利
            /// </summary>
            期权跨式套利 = 'D',

            /// <summary>
            /// 期权宽跨式套利
            /// </summary>
            期权宽跨式套利 = 'E',

            /// <summary>
            /// 期权转换
            /// </summary>
            期权转换CNV = 'F',

            /// <summary>
            ///保值期权
            /// </summary>
            期权三期跨期套利SPZ = 'G',

            /// <summary>
            /// 保值期货
            /// </summary>
            期权期货保护PRT = 'H',

            /// <summary>
            /// 同合约对锁
            /// </summary>
            同合约对锁 = 'I',

            /// <summary>
            /// 卖出期货期权
            /// </summary>
            卖出期货期权 = 'J',
            /// <summary>
            /// 买入期货期权
            /// </summary>
            买入期货期权 = 'K',

            /// <summary>
            /// 期权日历价差
            /// </summary>
            期权日历价差 = 'L'

        }

        /// <summary>
        /// 条件状态
        /// </summary>
        private enum ConStatus
        {
            /// <summary>
            /// 未触发
            /// </summary>
            未触发 = '0',

            /// <summary>
            /// 已触发
            /// </summary>
            已触发 = '1',

            /// <summary>
            /// 已取消
            /// </summary>
            已取消 = '2'

        }

        /// <summary>
        /// 币种
        /// </summary>
        private enum MoneyType
        {
            /// <summary>
            /// 人民币
            /// </summary>
            人民币 = '0',

            /// <summary>
            /// 美元
            /// </summary>
            美元 = '1',

            /// <summary>
            /// 港元
            /// </summary>
            港元 = '2'
        }

        /// <summary>
        /// 获取买卖板数据标志
        /// </summary>
        /// <param name="value">买卖标志</param>
        /// <returns>买卖板数据标志</returns>
        public static object GetBs(object value)
        {

            // The value must be a boxed char: unboxing a string or an int here throws
            // InvalidCastException, and unboxing null throws NullReferenceException, so direct
            // callers must do the null check that Convert does.
            switch ((char)value)
            {
                case (char)Bs.多:
                    return ResourceUtility.LoadString("strBuying");
                case (char)Bs.空:
                    return ResourceUtility.LoadString("strSell");
                default:
                    // Any other code, '\0' included, shows as an empty cell rather than an unknown
                    // label.
                    return "";
            }
        }

        /// <summary>
        /// 获取买卖类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object GetBsbyName(object value)
        {
            // Reverses GetBs by comparing with the current localized strings, so it only matches
            // text produced under the same UI language; ToString is called before any check, so
            // value must not be null.
            if (value.ToString() == ResourceUtility.LoadString("strBuying"))
            {
                // Returns the raw code char, boxed, so callers unbox it as char.
                return (char)Bs.多;
            }
            else if (value.ToString() == ResourceUtility.LoadString("strSell"))
            {
                return (char)Bs.空;
            }

            // '\0' is the no-match result; no Bs member has that value, so it can't be mistaken
            // for a real side.
            return '\0';
        }

        /// <summary>
        /// 投机套保
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object GetHedgybyName(object value)
        {
            // Inverse of ConstDefineGetSpecFlagStr over the same four keys; '3' (做市商) and '9' (无)
            // have no label on that side, so they can never come back from here. Null input throws
            // on ToString.
            if (value.ToString() == ResourceUtility.LoadString("strSpeculation"))
            {
                return (char)Hedge.投机;
            }
            else if (value.ToString() == ResourceUtility.LoadString("strHedging"))
            {
                return (char)Hedge.套保;
            }
            else if (value.ToString() == ResourceUtility.LoadString("strTradeArbitrage"))
            {
                return (char)Hedge.套利;
            }
            else if (value.ToString() == ResourceUtility.LoadString("strCovered"))
            {
                return (char)Hedge.备兑;
            }
            // No match yields '\0', which is not a Hedge value.
            return '\0';
        }

        /// <summary>
        /// 投机套保
        /// </summary>
        /// <param name="specFlag"></param>
        /// <returns></returns>
        public static string ConstDefineGetSpecFlagStr(char specFlag)
        {
            // Starts from the unknown label, so any code outside the four branches, for example
            // '3' or '9', falls through to it. GetHedge does label those codes.
            string str = ResourceUtility.LoadString("strUnknow");

            if (specFlag == (char)Hedge.投机)
            {
                str = ResourceUtility.LoadString("strSpeculation");
            }
            else if (specFlag == (char)Hedge.套保)
            {
                str = ResourceUtility.LoadString("strHedging");
            }
            else if (specFlag == (char)Hedge.套利)
            {
                str = ResourceUtility.LoadString("strTradeArbitrage");
            }
            else if (specFlag == (char)Hedge.备兑)
            {
                str = ResourceUtility.LoadString("strCovered");
            }
            // The result is never null, because every path leaves a loaded resource string in str.
            return str;
        }
        /// <summary>
        /// 定单类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object GetWeavebyName(object value)
        {
            // Null is handled here, but a non-string value still fails the (string) cast below
            // with InvalidCastException.
            if (value == null)
            {
                return '\0';
            }
            else
            {
                // Matches fixed Chinese names, not resource strings, so the input must be that
                // Chinese text whatever the UI language; the match is exact and case-sensitive,
                // and a trailing space already makes it fail.
                switch ((string)value)
                {
                    case "基本定单":
                        return (char)WeaveType.基本定单;
                    case "套利定单":
                        return (char)WeaveType.套利定单;
                    case "组合定单":
                        return (char)WeaveType.组合定单;
                    case "批量定单":
                        return (char)WeaveType.批量定单;
                    case "期权执行申请定单":
                        return (char)WeaveType.期权执行申请定单;
                    case "双边报价定单":
                        return (char)WeaveType.双边报价定单;
                    case "移仓订单":
                        return (char)WeaveType.互换订单;
                    case "跨期套利":
                        return (char)WeaveType.跨期套利;
                    case "跨品种套利":
                        return (char)WeaveType.跨品种套利;
                    case "期权垂直买权套利":
                        return (char)WeaveType.期权垂直买权套利;
                    case "期权垂直卖权套利":
                        return (char)WeaveType.期权垂直卖权套利;
                    case "期权水平买权套利":
                        return (char)WeaveType.期权水平买权套利;
                    case "期权水平卖权套利":
                        return (char)WeaveType.期权水平卖权套利;
                    case "期权跨式套利":
                        return (char)WeaveType.期权跨式套利;
                    case "期权宽跨式套利":
                        return (char)WeaveType.期权宽跨式套利;
                    case "期权转换CNV":
                        return (char)WeaveType.期权转换CNV;
                    case "期权三期跨期套利SPZ":
                        return (char)WeaveType.期权三期跨期套利SPZ;
                    case "期权期货保护PRT":
                        return (char)WeaveType.期权期货保护PRT;
                    case "同合约对锁":
                        return (char)WeaveType.同合约对锁;
                    case "卖出期货期权":
                        return 'L';
                    case "买入期货期权":
                        return (char)WeaveType.买入期货期权;
                    case "期权日历价差":
                        return 'J';
                    default:
                        // Any other name, the empty string included, maps to '\0'.
                        return '\0';
                }
            }
        }

        /// <summary>
        /// 取方向
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Object GeDirection(object value)
        {
            // Uses the same codes as GetBs but loads the strDirection* keys, so a direction column
            // can word the same code differently from a buy/sell column.
            switch ((char)value)
            {
                case (char)Bs.多:
                    return ResourceUtility.LoadString("strDirectionBuy");
                case (char)Bs.空:
                    return ResourceUtility.LoadString("strDirectionSell");
                default:
                    return "";
            }
        }

        /// <summary>
        /// 获取空头持仓买卖板数据标志
        /// </summary>
        /// <param name="value">买卖标志</param>
        /// <returns>买卖板数据标志</returns>
        private object GetSpaceBs(object value)
        {
            // Private, and called only from Convert with "sbs". '2' uses strSpaceSell instead of
            // strSell, and the lowercase codes 'a' to 'd' return fixed two-character Chinese text
            // that does not follow the UI language.
            switch ((char)value)
            {
                case (char)Bs.多:
                    return ResourceUtility.LoadString("strBuying");
                case (char)Bs.空:
                    return ResourceUtility.LoadString("strSpaceSell");
                case 'a':
                    return "买买";
                case 'b':
                    return "买卖";
                case 'c':
                    return "卖买";
                case 'd':
                    return "卖卖";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 权利仓和义务仓
        /// </summary>
        /// <param name="value">权利仓和义务仓标志</param>
        /// <returns>权利仓和义务仓标志</returns>
        private object GetROBs(object value)
        {
            // Reuses the digits '1' and '2' without the Bs enum, so the same char means a
            // different thing depending on which parameter the binding passes; only those two
            // codes get a label.
            switch ((char)value)
            {
                case '1'://权利仓
                    return ResourceUtility.LoadString("strRightPosition");
                case '2'://义务仓
                    return ResourceUtility.LoadString("strObligationPosition");
                default:
                    return "";
            }
        }

        /// <summary>
        /// 开平标志
        /// </summary>
        /// <param name="value">开平标志</param>
        /// <returns>开平标志</returns>
        public static Object GetKp(object value)
        {
            // Covers more codes than the Kp enum: '3', '6', '4' and 'A' to 'D' are matched as
            // literal chars. GetKpFromName maps most of these labels back by comparing with the
            // same keys.
            switch ((char)value)
            {
                case (char)Kp.开仓:
                    return ResourceUtility.LoadString("strOpenPositions");
                case (char)Kp.平仓:
                    return ResourceUtility.LoadString("strClosePposition");
                case '6':
                    return ResourceUtility.LoadString("strCloseSide");
                case '3':
                    return ResourceUtility.LoadString("strDeliver");
                case '4':
                    return ResourceUtility.LoadString("strArbCloseToday");
                case 'A':
                    return ResourceUtility.LoadString("strAutoPriorityCloseToday");
                // '\0' is the empty-code case and reads as the "none" label, while unrecognized
                // codes fall to the blank default.
                case (char)Char.MinValue:
                    return ResourceUtility.LoadString("strNone");
                case 'B':
                    return ResourceUtility.LoadString("strAutoPriorityClose");
                case 'C':
                    return ResourceUtility.LoadString("strAutoForbidCloseToday");
                case 'D':
                    return ResourceUtility.LoadString("strAutoForbidClose");
                default:
                    // Blank rather than unknown, so a bad code leaves the cell empty.
                    return "";
            }
        }

        /// <summary>
        /// 投机套保
        /// </summary>
        /// <param name="specFlag"></param>
        /// <returns></returns>
        public static string GetSpecFlagStr(char specFlag)
        {
            // Unlike ConstDefineGetSpecFlagStr, the text comes from the DataDictionary singleton
            // under DictNoHedgeType, so which codes get a label depends on the dictionary's
            // entries rather than on four fixed branches.
            return DataDictionary.GetInstance().GetDisp(DataDictionary.DictNoHedgeType, specFlag);
        }

        /// <summary>
        /// 取开平通过名称
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Object GetKpFromName(object value)
        {
            // Null becomes an empty string and then goes through the same chain of comparisons, so
            // it needs no special branch.
            string temp = value == null ? string.Empty : value.ToString();
            // A space is the no-match result and is kept distinct from Char.MinValue, which is
            // returned for the strNone label.
            char kp = ' ';
            if (temp.Equals(ResourceUtility.LoadString("strOpenPositions")))
            {
                kp = '1';
            }
            else if (temp.Equals(ResourceUtility.LoadString("strClosePposition")))
            {
                kp = '2';
            }
            else if (temp.Equals(ResourceUtility.LoadString("strDeliver")))
            {
                kp = '3';
            }
            else if (temp.Equals(ResourceUtility.LoadString("strArbCloseToday")) || temp.Equals(ResourceUtility.LoadString("strFlatTodayPositions")))
            {
                // Two labels, strArbCloseToday and strFlatTodayPositions, both map to '4'; GetKp
                // only ever produces the first, so the second must come from some other text
                // source.
                kp = '4';
            }
            else if (temp.Equals(ResourceUtility.LoadString("strAutoPriorityCloseToday")))
            {
                kp = 'A';
            }
            else if (temp.Equals(ResourceUtility.LoadString("strNone")))
            {
                // Maps back to '\0', the same code that GetKp labels with strNone.
                kp = Char.MinValue;
            }
            else if (temp.Equals(ResourceUtility.LoadString("strAutoPriorityClose")))
            {
                kp = 'B';
            }
            else if (temp.Equals(ResourceUtility.LoadString("strAutoForbidCloseToday")))
            {
                kp = 'C';
            }
            else if (temp.Equals(ResourceUtility.LoadString("strAutoForbidClose")))
            {
                kp = 'D';
            }



            // Boxed char, so callers unbox it with (char) just as they do for the Get* inputs.
            return kp;
        }

        /// <summary>
        /// 获取空头持仓开平标志
        /// </summary>
        /// <param name="value">开平标志</param>
        /// <returns>开平标志</returns>
        public static Object GetSpaceKp(object value)
        {
            // Like GetKp, except that '2' uses strSpaceClosePposition, '4' and '6' are indented,
            // 'A' uses the shorter strAuto key, 'B' to 'D' are not matched, and 'a' to 'd' give
            // fixed Chinese text that does not depend on the UI language.
            switch ((char)value)
            {
                case (char)Kp.开仓:
                    return ResourceUtility.LoadString("strOpenPositions");
                case (char)Kp.平仓:
                    return ResourceUtility.LoadString("strSpaceClosePposition");
                case '3':
                    return ResourceUtility.LoadString("strDeliver");
                case '4':
                    // The two leading spaces are part of the returned string, so any code that
                    // compares this text with resource strings must trim it first.
                    return "  " + ResourceUtility.LoadString("strArbCloseToday");
                case '6':
                    return "  " + ResourceUtility.LoadString("strCloseSide");
                case 'A':
                    return ResourceUtility.LoadString("strAuto");
                case (char)Char.MinValue:
                    return ResourceUtility.LoadString("strNone");
                case 'a':
                    return "开开";
                case 'b':
                    return "开平";
                case 'c':
                    return "平开";
                case 'd':
                    return "平平";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 定单状态
        /// </summary>
        /// <param name="value">定单状态标志</param>
        /// <returns>定单状态</returns>
        public static Object GetStatus(object value)
        {
            // Handles every Status member plus 'C' and 'S' to 'W', which are matched as literal
            // chars. Any new Status value must not reuse one of those letters, because a duplicate
            // case label does not compile.
            switch ((char)value)
            {
                case (char)Status.未报:
                    return ResourceUtility.LoadString("strNoReported");
                case (char)Status.待报:
                    return ResourceUtility.LoadString("strToBeReported");
                case (char)Status.已报:
                    return ResourceUtility.LoadString("strReported");
                case (char)Status.已报待撤:
                    return ResourceUtility.LoadString("strReportedToWithdraw");
                case (char)Status.部成待撤:
                    return ResourceUtility.LoadString("strDepartmentToBeWithdrawn");
                case (char)Status.部撤:
                    return ResourceUtility.LoadString("strDepartmentWithdrawal");
                case (char)Status.已撤:
                    return ResourceUtility.LoadString("strWithdrawn");
                case (char)Status.部成:
                    return ResourceUtility.LoadString("strDepartmentInto");
                case (char)Status.已成:
                    return ResourceUtility.LoadString("strHasBecome");
                case (char)Status.废单:
                    return ResourceUtility.LoadString("strWasteOrders");
                case 'C':
                    return ResourceUtility.LoadString("strReporting");
                case (char)Status.撤废:
                    return ResourceUtility.LoadString("strRemoveWaste");
                // 'S' to 'W' each load their own strChgOrder key with the same letter as a suffix.
                case 'S':
                    return ResourceUtility.LoadString("strChgOrderS");
                case 'T':
                    return ResourceUtility.LoadString("strChgOrderT");
                case 'U':
                    return ResourceUtility.LoadString("strChgOrderU");
                case 'V':
                    return ResourceUtility.LoadString("strChgOrderV");
                case 'W':
                    return ResourceUtility.LoadString("strChgOrderW");
                default:
                    return "";
            }
        }

        /// <summary>
        /// 获取套保标志
        /// </summary>
        /// <param name="value">套保标志</param>
        /// <returns>套保标志</returns>
        public static Object GetHedge(object value)
        {
            // Unlike most lookups here, the default returns the strNone label, so an unexpected
            // code still shows text. '2' loads strArbitrage here, while ConstDefineGetSpecFlagStr
            // and GetHedgybyName use strTradeArbitrage.
            switch ((char)value)
            {
                case (char)Hedge.投机:
                    return ResourceUtility.LoadString("strSpeculation");
                case (char)Hedge.套保:
                    return ResourceUtility.LoadString("strHedging");
                case (char)Hedge.套利:
                    return ResourceUtility.LoadString("strArbitrage");

                case (char)Hedge.无:
                    return ResourceUtility.LoadString("strNothing");
                case (char)Hedge.做市商:
                    return ResourceUtility.LoadString("strMarketMaker");
                case (char)Hedge.备兑:
                    return ResourceUtility.LoadString("strPrepared");
                default:
                    return ResourceUtility.LoadString("strNone");
            }
        }

        /// <summary>
        /// 期权交易标志（备兑）
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Object GetSoptHedge(object value)
        {
            // Only '4' (备兑) counts as covered; every other char, '\0' included, gets the
            // not-covered label, so this never returns blank for a char input.
            switch ((char)value)
            {
                case (char)Hedge.备兑:
                    return ResourceUtility.LoadString("strTradeCoveredCall");
                default:
                    return ResourceUtility.LoadString("strNotCovered");
            }
        }

        /// <summary>
        /// 证券类别
        /// </summary>
        /// <param name="value">证券类别</param>
        /// <returns>证券类别</returns>
        public static Object GetCPType(string value)
        {
            // Substring tests run in order, so call wins when both markers appear: "CP" gives the
            // call label and "P1" the put label. The letter checks are case-sensitive and match
            // anywhere in the text, so any string with a capital C counts as a call. Null input
            // throws.
            if (value.Contains("购") || value.Contains("C"))
                return ResourceUtility.LoadString("strCallOption");
            if (value.Contains("沽") || value.Contains("P"))
            {
                return ResourceUtility.LoadString("strPutOption");
            }
            // Text with none of the four markers shows blank.
            return "";
        }

        /// <summary>
        /// 组合方向
        /// </summary>
        /// <param name="value">组合方向</param>
        /// <returns>组合方向</returns>
        private object GetCombDirection(object value)
        {
            // Called from Convert with "CombDirection"; only '1' and '2' get the comb and split
            // labels, and everything else is blank.
            switch ((char)value)
            {
                case '1'://组合
                    return ResourceUtility.LoadString("strComb");
                case '2'://拆分
                    return ResourceUtility.LoadString("strSplit");
                default:
                    return "";
            }

        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        /// <param name="value">买卖方向</param>
        /// <returns>买卖方向</returns>
        public static object GetStrBS(object value)
        {
            // Uses the same codes as GetBs with other keys; the default is the unknown label
            // rather than an empty string, so unexpected codes stay visible in the cell.
            switch ((char)value)
            {
                case (char)Bs.多://买入
                    return ResourceUtility.LoadString("strBuy");
                case (char)Bs.空://卖出2 
                    return ResourceUtility.LoadString("strSale");
                default:
                    return ResourceUtility.LoadString("strUnknow");
            }
        }

        /// <summary>
        /// 组合策略
        /// </summary>
        /// <param name="value">组合策略</param>
        /// <returns>组合策略</returns>
        private object GetCombStrategyID(object value)
        {
            // Switches on ToString, so any value type works, but the match is exact and
            // case-sensitive. Each resource key is "str" followed by the strategy code, and the
            // note under each return belongs to that return's case.
            switch (value.ToString())
            {
                case "CNSJC":
                    return ResourceUtility.LoadString("strCNSJC");
                //期权日历价差 对角线牛市期权价差
                case "PXSJC":
                    return ResourceUtility.LoadString("strPXSJC");
                //期权日历价差 垂直线熊市期权价差
                case "CXSJC":
                    return ResourceUtility.LoadString("strCXSJC");
                //期权日历价差 垂直线牛市期权价差
                case "PNSJC":
                    return ResourceUtility.LoadString("strPNSJC");
                //期权日历价差 对角线熊市期权价差
                case "KS":
                    return ResourceUtility.LoadString("strKS");
                //期权序列跨式 同履约价序列跨式
                case "KKS":
                    return ResourceUtility.LoadString("strKKS");
                //期权序列跨式 非同履约价序列跨式
                case "ZBD":
                    return ResourceUtility.LoadString("strZBD");
                //期权合成标的 认沽+认购
                case "ZXJ":
                    return ResourceUtility.LoadString("strZXJ");
                //期权合成标的 认沽-认购
                default:
                    // Unknown strategy codes show blank.
                    return "";

            }
        }

        /// <summary>
        /// 条件单状态
        /// </summary>
        /// <param name="value">条件单状态</param>
        /// <returns>条件单状态</returns>
        private object GetConStatus(object value)
        {
            // Called from Convert with "conStatus" and the three ConStatus codes; any other char
            // is blank.
            switch ((char)value)
            {
                case (char)ConStatus.未触发:
                    return ResourceUtility.LoadString("strNotTriggered");
                case (char)ConStatus.已触发:
                    return ResourceUtility.LoadString("strBeenTriggered");
                case (char)ConStatus.已取消:
                    return ResourceUtility.LoadString("strCancelled");
                default:
                    return "";


            }
        }

        /// <summary>
        /// 获取币种
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Object GetMoneyType(object value)
        {
            // Uses ToString, so a char '0', a string "0" or the int 0 all give strRMB; "00" or 10
            // match nothing and show blank.
            switch (value.ToString())
            {
                case "0":
                    return ResourceUtility.LoadString("strRMB");
                case "1":
                    return ResourceUtility.LoadString("strUSD");
                case "2":
                    return ResourceUtility.LoadString("strHKD");
                default:
                    return "";
            }

        }

        /// <summary>
        /// 获取行权放弃标志
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Object GetExerciseType(object value)
        {
            // Only '0' and '1' have labels; the value must be a boxed char.
            switch ((char)value)
            {
                case '0':
                    return ResourceUtility.LoadString("strAbandon");
                case '1':
                    return ResourceUtility.LoadString("strExercise");
                default:
                    return "";
            }
        }

        /// <summary>
        /// 是否平仓标志
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Object GetYesOrNo(object value)
        {
            // Called from Convert with "closeflag"; the same boxed-char rule applies, and any code
            // other than '0' or '1' is blank.
            switch ((char)value)
            {
                case '0':
                    return ResourceUtility.LoadString("strNo");
                case '1':
                    return ResourceUtility.LoadString("strYes");
                default:
                    return "";
            }
        }

        #region IValueConverter 成员

        /// <summary>
        /// DataTriger转换
        /// </summary>
        /// <param name="value">转换值</param>
        /// <param name="targetType">转换类型</param>
        /// <param name="parameter">转换参数</param>
        /// <param name="culture">转换区域文化</param>
        /// <returns>转换后的值</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value and a missing ConverterParameter both short-circuit to an empty cell,
            // so none of the helpers below ever sees null through this path.
            if (value == null || parameter == null)
            {
                return "";
            }
            // Parameter names are compared exactly and case-sensitively, in this order; the first
            // match returns, and an unknown parameter ends at the unknown label at the bottom.
            // Most branches unbox value as char, so the bound property must be a char for them.
            if ("bs" == parameter.ToString())
            {
                return GetBs(value);
            }
            if ("sbs" == parameter.ToString())
            {
                return GetSpaceBs(value);
            }
            if ("sbro" == parameter.ToString())
            {
                return GetROBs(value);
            }
            if ("CombDirection" == parameter.ToString())
            {
                return GetCombDirection(value);
            }
            if ("CombStrategyID" == parameter.ToString())
            {
                return GetCombStrategyID(value);
            }
            if ("kp" == parameter.ToString())
            {
                return GetKp(value);
            }
            if ("kps" == parameter.ToString())
            {
                return GetSpaceKp(value);
            }
            if ("status" == parameter.ToString())
            {
                return GetStatus(value);
            }
            if ("exchtype" == parameter.ToString())
            {
                // Compares the text form, so a char '1' and a string "1" both match, while
                // two-character codes such as "10" or "F1" can only come from a string source.
                switch (value.ToString())
                {
                    case "1":
                        return ResourceUtility.LoadString("strSH");
                    case "10":
                        return ResourceUtility.LoadString("strSHSopt");
                    case "2":
                        return ResourceUtility.LoadString("strSZ");
                    case "20":
                        return ResourceUtility.LoadString("strSZSopt");
                    case "F1":
                        return ResourceUtility.LoadString("strCZCE");
                    case "F2":
                        return ResourceUtility.LoadString("strDCE");
                    case "F3":
                        return ResourceUtility.LoadString("strSHFE");
                    case "F4":
                        return ResourceUtility.LoadString("strCFFEX");
                    case "F5":
                        return ResourceUtility.LoadString("strXINE");
                    case "F6":
                        return ResourceUtility.LoadString("strGFEX");
                    default:
                        // Unlike most branches, an unrecognized exchange shows the unknown label
                        // rather than blank.
                        return ResourceUtility.LoadString("strUnknow");
                }
            }
            if ("hedge" == parameter.ToString())
            {
                return GetHedge(value);
            }
            if ("covered" == parameter.ToString())
            {
                return GetSoptHedge(value);
            }
            if ("cptp" == parameter.ToString())
            {
                // GetCPType takes a string, so the value's text form is passed; this works for any
                // bound type.
                return GetCPType(value.ToString());
            }
            if ("time" == parameter.ToString())
            {
                // Text that doesn't parse as an int, for example "09:30", leaves result at 0, and
                // that 0 is still passed to Util.FormatTime, so bad input is never reported as an
                // error.
                int result = 0;
                int.TryParse(value.ToString(), out result);
                return Util.FormatTime(result);
            }
            if ("conStatus" == parameter.ToString())
            {
                return GetConStatus(value);
            }
            // The key is spelled "monoytype", and bindings must use exactly that spelling to reach
            // GetMoneyType.
            if ("monoytype" == parameter.ToString())
            {
                return GetMoneyType(value);
            }
            if ("WeaveType" == parameter.ToString())
            {
                return GetWeaveType(value);
            }
            if ("fr" == parameter.ToString())
            {
                // Passes the raw value, not its text, to the DataDictionary singleton under
                // DicNoForceReason, so the label comes from dictionary data rather than from
                // resource keys.
                return DataDictionary.GetInstance().GetDisp(DataDictionary.DicNoForceReason, value);
            }
            if ("closeflag" == parameter.ToString())
            {
                return GetYesOrNo(value);
            }
            // Reached only when no parameter matched, so a mistyped ConverterParameter shows the
            // unknown label instead of failing.
            return ResourceUtility.LoadString("strUnknow");
        }

        /// <summary>
        /// 定单类型数据转换
        /// </summary>
        /// <param name="value">定单类型值</param>
        /// <returns>定单类型</returns>
        public static object GetWeaveType(object value)
        {
            // Most WeaveType members map to strWeaveType followed by their own code char, for
            // example '9' to strWeaveType9 and 'A' to strWeaveTypeA; 'L' and 'J' are matched as
            // literal chars. The input must be a boxed char.
            switch ((char)value)
            {
                case (char)WeaveType.基本定单:
                    return ResourceUtility.LoadString("strWeaveType0");
                case (char)WeaveType.套利定单:
                    return ResourceUtility.LoadString("strWeaveType1");
                case (char)WeaveType.组合定单:
                    return ResourceUtility.LoadString("strWeaveType2");
                case (char)WeaveType.批量定单:
                    return ResourceUtility.LoadString("strWeaveType3");
                case (char)WeaveType.期权执行申请定单:
                    return ResourceUtility.LoadString("strWeaveType4");
                case (char)WeaveType.双边报价定单:
                    return ResourceUtility.LoadString("strWeaveType5");
                case (char)WeaveType.互换订单:
                    return ResourceUtility.LoadString("strWeaveType6");
                case (char)WeaveType.跨期套利:
                    return ResourceUtility.LoadString("strWeaveType7");
                case (char)WeaveType.跨品种套利:
                    return ResourceUtility.LoadString("strWeaveType8");
                case (char)WeaveType.期权垂直买权套利:
                    return ResourceUtility.LoadString("strWeaveType9");
                case (char)WeaveType.期权垂直卖权套利:
                    return ResourceUtility.LoadString("strWeaveTypeA");
                case (char)WeaveType.期权水平买权套利:
                    return ResourceUtility.LoadString("strWeaveTypeB");
                case (char)WeaveType.期权水平卖权套利:
                    return ResourceUtility.LoadString("strWeaveTypeC");
                case (char)WeaveType.期权跨式套利:
                    return ResourceUtility.LoadString("strWeaveTypeD");
                case (char)WeaveType.期权宽跨式套利:
                    return ResourceUtility.LoadString("strWeaveTypeE");
                case (char)WeaveType.期权转换CNV:
                    return ResourceUtility.LoadString("strWeaveTypeF");

                case (char)WeaveType.期权三期跨期套利SPZ:
                    return ResourceUtility.LoadString("strWeaveTypeG");
                case (char)WeaveType.期权期货保护PRT:
                    return ResourceUtility.LoadString("strWeaveTypeH");
                case (char)WeaveType.同合约对锁:
                    return ResourceUtility.LoadString("strWeaveTypeI");
                case 'L':
                    return ResourceUtility.LoadString("strWeaveTypeL");
                case (char)WeaveType.买入期货期权:
                    return ResourceUtility.LoadString("strWeaveTypeK");
                case 'J':
                    return ResourceUtility.LoadString("strWeaveTypeJ");
                default:
                    // Unrecognized order types show blank.
                    return "";
            }

        }
        /// <summary>
        /// 不支持实现
        /// </summary>
        /// <param name="value">转换值</param>
        /// <param name="targetType">转换类型</param>
        /// <param name="parameter">转换参数</param>
        /// <param name="culture">转换区域文化</param>
        /// <returns>不支持实现</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Bindings that use this converter must be OneWay or OneTime; any write-back from the
            // target reaches this line and throws.
            throw new NotImplementedException();
        }

        #endregion
    }
}
