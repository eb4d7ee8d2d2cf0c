/*
 * Converts market quote data between the IUV protocol models (QuoteSnapshot, KLineInfo) and the
 * program's own response models (RspQryHQSnapshot, KLineData), and derives tick, trend and
 * price-precision values from a snapshot. Every method is static and builds a new object field by
 * field; apart from logging, the only outside state read is PBoxContext.TradeDate and the local
 * clock. Floating prices become decimals through Double2Decimal, which maps out-of-range values to
 * zero instead of throwing. Market codes are translated with Util.H5TypeToSelf one way and
 * Util.SelfTypeToH5 the other. The two snapshot builders also attach a fixed set of four trading
 * sessions and compute trade minutes from the snapshot time, so both need a parseable trade date.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prironor.Common.Extend
{
    using Prironor.Common.Public;
    using Prironor.DataModel.Hq.Rsponse;
    using Prironor.Log;
    using Prironor.DataModel.UserComb;
    using Prironor.DataModel.KLines;
    using IUV.Common.Models;

    //转换IUV协议数据类型
    public class IUVConvert
    {
        /// <summary>
        /// 从QuoteShot 转换到行情快照
        /// </summary>
        /// <param name="quoteShot"></param>
        /// <returns></returns>
        public static RspQryHQSnapshot ConvertFromQuoteShot(QuoteSnapshot quoteShot)
        {
            // Maps an IUV snapshot onto RspQryHQSnapshot. Numeric fields are cast or converted to
            // double, and explicit casts from decimal to integer types throw OverflowException
            // when the value does not fit, for example a negative CurrentAmount cast to ulong.
            RspQryHQSnapshot rsp = new RspQryHQSnapshot();
            rsp.DeltaBusinessAmount = (ulong)quoteShot.CurrentAmount;
            rsp.DeltaHoldAmount = quoteShot.AmountDelta;
            rsp.Code = quoteShot.ProdCode;
            rsp.CodeName = quoteShot.Name;
            rsp.ExchangeType = Util.H5TypeToSelf(quoteShot.MarketCode);
            rsp.TradeStatus = quoteShot.TradeStatus.ToString();
            rsp.PreClosePx = Convert.ToDouble(quoteShot.PreClose);
            rsp.OpenPx = Convert.ToDouble(quoteShot.OpenPrice);
            rsp.LastPx = Convert.ToDouble(quoteShot.LastPrice);
            rsp.HighPx = Convert.ToDouble(quoteShot.HighPrice);
            rsp.LowPx = Convert.ToDouble(quoteShot.LowPrice);
            rsp.Bps = quoteShot.BPS;
            rsp.EntrustDiff = (long)quoteShot.EntrustDiff;
            rsp.Amplitude = (double)quoteShot.Amplitude;
            rsp.TotalShares = (ulong)quoteShot.TotalShares;
            rsp.CirculationAmount = (long)quoteShot.CirculationShares;
            rsp.BusinessAmountIn = (ulong)quoteShot.InAmount;
            rsp.BusinessAmountOut = (ulong)quoteShot.OutAmount;
            rsp.ClosePx = (double)quoteShot.ClosePrice;
            rsp.DataTimestamp = (uint)quoteShot.TimeStamp;
            rsp.AvgPx = (double)quoteShot.AvgPrice;
            rsp.WavgPx = Convert.ToDouble(quoteShot.WAvgPrice);
            // Both counts come from TotalAmount, and the cast to uint drops any fraction, so a
            // TotalAmount of 1234.7 gives BusinessCount 1234 and BusinessAmount 1234.0.
            rsp.BusinessCount = (uint)quoteShot.TotalAmount;
            rsp.BusinessAmount = (double)(uint)quoteShot.TotalAmount;
            rsp.BusinessBalance = Convert.ToDouble(quoteShot.TotalBalance);
            rsp.UpPx = Convert.ToDouble(quoteShot.UpPrice);
            rsp.DownPx = Convert.ToDouble(quoteShot.DownPrice);
            rsp.EntrustRate = Convert.ToDouble(quoteShot.EntrustRate);
            rsp.PxChange = Convert.ToDouble(quoteShot.Change);
            rsp.PxChangeRate = Convert.ToDouble(quoteShot.ChangePct);
            rsp.MarketValue = (long)quoteShot.MarketValue;
            rsp.VolRatio = Convert.ToDouble(quoteShot.VolRatio);
            rsp.TurnoverRatio = Convert.ToDouble(quoteShot.TurnoverRatio);
            rsp.HoldAmount = quoteShot.Position;
            rsp.AmountDelta = quoteShot.AmountDelta;
            rsp.PrevSettlement = Convert.ToDouble(quoteShot.PreSettlementPrice);
            rsp.Settlement = (double)quoteShot.SettlementPrice;
            rsp.DynPbRate = (int)quoteShot.PB;
            rsp.PeRate = Convert.ToDouble(quoteShot.PE);
            rsp.TickSize = Convert.ToDouble(quoteShot.TickSize);
            rsp.CirculationValue = (long)quoteShot.CirculationValue;
            rsp.ContractUnit = (double)quoteShot.ContractUnit;
            rsp.ExerciseType = quoteShot.ExerciseType;
            rsp.TotalOfferqty = (long)quoteShot.TotalOffer;
            rsp.TotalBidqty = (long)quoteShot.TotalBid;
            rsp.Speed = Convert.ToDouble(quoteShot.ChangePctMin5);
            rsp.WHouseBad = rsp.HoldAmount - rsp.PrevAmount;
            // These three fields have no source field here and are set to the string "0".
            rsp.TimeValue = "0";
            rsp.IntrinsicValue = "0";
            rsp.ActivityDegree = "0";
            rsp.SharesPerHand = quoteShot.SharesPerHand;
            rsp.Eps = (double)quoteShot.EPS;
            rsp.BuyPx = Convert.ToDouble(quoteShot.BuyPrice);
            rsp.BuyAmount = Convert.ToDouble(quoteShot.BuySize);
            rsp.SalePx = Convert.ToDouble(quoteShot.SellPrice);
            rsp.SaleAmount = Convert.ToDouble(quoteShot.SellSize);
            // Each bid level becomes a FiveRangeHQ in the same order. The count is copied, the
            // price is converted to double and the amount is cast to ulong, so the number of
            // levels follows BidInfos rather than being fixed.
            foreach (var bidInfo in quoteShot.BidInfos)
            {
                var info = new FiveRangeHQ();
                info.EntrustPx = Convert.ToDouble(bidInfo.Price);
                info.EntrustCount = bidInfo.EntrustCount;
                info.TotalEntrustAmount = (ulong)bidInfo.Amount;
                rsp.BidGrd.Add(info);
            }
            // Offer levels are copied the same way as bid levels, keeping the order of OfferInfos.
            foreach (var offerInfo in quoteShot.OfferInfos)
            {
                var info = new FiveRangeHQ();
                info.EntrustCount = offerInfo.EntrustCount;
                info.EntrustPx = Convert.ToDouble(offerInfo.Price);
                info.TotalEntrustAmount = (ulong)offerInfo.Amount;
                rsp.OfferGrp.Add(info);
            }
            // The full market code is kept in OriginalExchangeType before ExchangeType is cut to
            // at most its first four characters. A six-character code keeps only its first four; a
            // code of four characters or fewer is unchanged.
            rsp.OriginalExchangeType = rsp.ExchangeType;
            rsp.ExchangeType = rsp.ExchangeType.Length > 4 ? rsp.ExchangeType.Substring(0, 4) : rsp.ExchangeType;
            if (rsp.ExchangeType == EnumWHouse.VNXWLT2000.ToString()
                || rsp.ExchangeType == EnumWHouse.VNXWLT601099.ToString())
            {
                rsp.BusinessAmount /= 100.0;
            }
            return rsp;
        }

        /// <summary>
        /// 转换到quotashot
        /// </summary>
        /// <param name="rsp"></param>
        /// <returns></returns>
        public static QuoteSnapshot ConvertToQuoteShot(RspQryHQSnapshot rsp)
        {
            // Reverse mapping from RspQryHQSnapshot to an IUV QuoteSnapshot. Prices go through
            // Double2Decimal, so NaN, infinity or out-of-range doubles become 0. The product code
            // is upper-cased, the market date comes from PBoxContext.TradeDate, and the trade
            // status is always T whatever the response holds.
            QuoteSnapshot quoteShot = new QuoteSnapshot();
            quoteShot.ProdCode = rsp.Code.ToUpper();
            quoteShot.MarketCode = Util.SelfTypeToH5(rsp.ExchangeType);
            quoteShot.MarketDate = PBoxContext.TradeDate;
            quoteShot.Name = rsp.CodeName;
            quoteShot.TradeStatus = TradeStatus.T;
            quoteShot.PreClose = Double2Decimal(rsp.PreClosePx);
            quoteShot.OpenPrice = Double2Decimal(rsp.OpenPx);
            quoteShot.LastPrice = Double2Decimal(rsp.LastPx);
            quoteShot.HighPrice = Double2Decimal(rsp.HighPx);
            quoteShot.LowPrice = Double2Decimal(rsp.LowPx);
            quoteShot.BPS = (int)rsp.Bps;
            quoteShot.EntrustDiff = rsp.EntrustDiff;
            quoteShot.Amplitude = Double2Decimal(rsp.Amplitude);
            quoteShot.TotalShares = (decimal)rsp.TotalShares;
            quoteShot.CirculationShares = (decimal)rsp.CirculationAmount;
            quoteShot.InAmount = (decimal)rsp.BusinessAmountIn;
            quoteShot.OutAmount = (decimal)rsp.BusinessAmountOut;
            quoteShot.ClosePrice = Double2Decimal(rsp.ClosePx);
            quoteShot.TimeStamp = (uint)rsp.DataTimestamp;
            // Unlike the neighbouring fields, TotalAmount uses Convert.ToDecimal, which throws
            // OverflowException for NaN, infinity or values beyond the decimal range instead of
            // returning 0.
            quoteShot.TotalAmount = Convert.ToDecimal(rsp.BusinessAmount);
            quoteShot.TotalBalance = Double2Decimal(rsp.BusinessBalance);
            quoteShot.AvgPrice = Double2Decimal(rsp.AvgPx);
            // WAvgPrice is filled from AvgPx as well, so both averages are equal in the result.
            quoteShot.WAvgPrice = Double2Decimal(rsp.AvgPx);
            // DeltaBusinessAmount feeds both CurrentAmount and AmountDelta here. AmountDelta is
            // assigned again from rsp.AmountDelta further down, and that later value is the one
            // kept.
            quoteShot.CurrentAmount = Double2Decimal(rsp.DeltaBusinessAmount);
            quoteShot.AmountDelta = (long)rsp.DeltaBusinessAmount;
            quoteShot.UpPrice = Double2Decimal(rsp.UpPx);
            quoteShot.DownPrice = Double2Decimal(rsp.DownPx);
            quoteShot.EntrustRate = Double2Decimal(rsp.EntrustRate);
            quoteShot.Change = Double2Decimal(rsp.PxChange);
            quoteShot.ChangePct = Double2Decimal(rsp.PxChangeRate);
            quoteShot.MarketValue = (decimal)rsp.MarketValue;
            quoteShot.VolRatio = Double2Decimal(rsp.VolRatio);
            quoteShot.TurnoverRatio = Double2Decimal(rsp.TurnoverRatio);
            quoteShot.Position = rsp.HoldAmount;
            quoteShot.AmountDelta = rsp.AmountDelta;
            quoteShot.PreSettlementPrice = Double2Decimal(rsp.PrevSettlement);
            quoteShot.SettlementPrice = Double2Decimal(rsp.Settlement);
            quoteShot.PB = (decimal)rsp.DynPbRate;
            quoteShot.PE = Double2Decimal(rsp.PeRate);
            // TickSize, ContractUnit and EPS are cast from double to int, dropping any fraction,
            // so a value of 2.5 becomes 2.
            quoteShot.TickSize = (int)rsp.TickSize;
            quoteShot.CirculationValue = (decimal)rsp.CirculationValue;
            quoteShot.ContractUnit = (int)rsp.ContractUnit;
            quoteShot.ExerciseType = rsp.ExerciseType;
            quoteShot.TotalOffer = (decimal)rsp.TotalOfferqty;
            quoteShot.TotalBid = (decimal)rsp.TotalBidqty;
            quoteShot.ChangePctMin5 = Double2Decimal(rsp.Speed);
            quoteShot.SharesPerHand = rsp.SharesPerHand;
            quoteShot.EPS = (int)rsp.Eps;
            quoteShot.BuyPrice = Double2Decimal(rsp.BuyPx);
            quoteShot.BuySize = Double2Decimal(rsp.BuyAmount);
            quoteShot.SellSize = Double2Decimal(rsp.SaleAmount);
            // For these two market types the best buy and sell sizes are divided by 100, so a
            // BuyAmount of 500 becomes a BuySize of 5. Other markets keep the sizes set just
            // above.
            if (rsp.ExchangeType == EnumWHouse.VNXWLT2000.ToString()
                || rsp.ExchangeType == EnumWHouse.VNXWLT601099.ToString())
            {
                quoteShot.BuySize = Double2Decimal(rsp.BuyAmount / 100.0);
                quoteShot.SellSize = Double2Decimal(rsp.SaleAmount / 100.0);
            }
            quoteShot.SellPrice = Double2Decimal(rsp.SalePx);
            quoteShot.BidInfos = new List<BidOfferInfo>();
            if (rsp.ExchangeType == EnumWHouse.VNXWLT600120.ToString()
                || rsp.ExchangeType == EnumWHouse.VNXWLT600130.ToString())
            {
                // For these two market types the option side is read from the product name. A name
                // with 沽 sets P and one with 购 sets C; when both appear, C wins because it is
                // checked last, and with neither, CallPut is left unset. CodeName must not be null
                // here, or Contains throws.
                if (rsp.CodeName.Contains("沽"))
                {
                    quoteShot.CallPut = "P";
                }
                if (rsp.CodeName.Contains("购"))
                {
                    quoteShot.CallPut = "C";
                }
            }

            quoteShot.Underlying = rsp.UnderlyingCode;
            try
            {
                // DataTime joins the current local date (not TradeDate) with the timestamp padded
                // to nine digits and read as HHmmssfff. For example, TimeStamp 93015500 becomes
                // 093015500, that is 09:30:15.500. A timestamp that does not parse, such as one
                // with more than nine digits or an hour above 23, is logged and replaced by the
                // current time.
                quoteShot.DataTime = DateTime.ParseExact(DateTime.Now.ToString("yyyyMMdd") + quoteShot.TimeStamp.ToString().PadLeft(9, '0'), "yyyyMMddHHmmssfff", System.Globalization.CultureInfo.CurrentCulture);
            }
            catch (Exception ex)
            {
                NLogger.LogSysError("产品的时间戳异常:" + quoteShot.TimeStamp + ex, "");
                quoteShot.DataTime = DateTime.Now;
            }
            quoteShot.MarketInfo = new MarketInfo();
            // Each section gives its bounds both as HHmm and as minutes from midnight: 900 is 9×60
            // = 540, 1530 is 15×60+30 = 930, 230 is 150, and the night start 2100 is stored as
            // 1260−1440 = −180, counted back from midnight.
            quoteShot.MarketInfo.TradeSections = new List<TradeSection>()
            { 
                new TradeSection()
                {
                    OpenTime =2100 ,OpenMinutes = -180, CloseTime = 230, CloseMinutes = 150
                },
                 new TradeSection()
                {
                    OpenTime =900 ,OpenMinutes =540, CloseTime = 1015, CloseMinutes = 615
                },
                   new TradeSection()
                {
                    OpenTime = 1030 ,OpenMinutes =630, CloseTime = 1130, CloseMinutes = 690
                },
                   new TradeSection()
                {
                    OpenTime = 1300 ,OpenMinutes =780, CloseTime = 1530, CloseMinutes = 930
                }
            };
            // The reference point is 21:00 on the day before the trade date (midnight minus three
            // hours), and TradeMinutes counts from there. With DataTime at 09:30 on the trade
            // date, that is 12.5 hours, or 750. TradeDate must print as yyyyMMdd, or ParseExact
            // throws here with no catch.
            var dt = DateTime.ParseExact(PBoxContext.TradeDate.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).AddHours(-3);
            quoteShot.TradeMinutes = (int)(quoteShot.DataTime - dt).TotalMinutes;
            // Precision is copied from Digits as is, without the minimum of 2 that
            // GetPricePrecision applies.
            quoteShot.MarketInfo.PricePrecision = rsp.Digits;
            // A null BidGrd leaves BidInfos empty. Otherwise every level is copied, with the ulong
            // total amount cast to uint for the IUV model.
            if (rsp.BidGrd != null)
            {
                int length = rsp.BidGrd.Count;
                for (int i = 0; i < length; i++)
                {
                    // Levels are numbered from 1 in the order of BidGrd. Amount is filled from
                    // TotalEntrustAmount and EntrustAmount from EntrustCount.
                    BidOfferInfo info = new BidOfferInfo
                    {
                        EntrustCount = rsp.BidGrd[i].EntrustCount,
                        Amount = (uint)rsp.BidGrd[i].TotalEntrustAmount,
                        EntrustAmount = new List<uint>() { rsp.BidGrd[i].EntrustCount },
                        Price = Double2Decimal(rsp.BidGrd[i].EntrustPx),
                        No = i + 1
                    };
                    quoteShot.BidInfos.Add(info);
                }
            }
            // Offer levels are copied the same way as bid levels, numbered from 1 in OfferGrp
            // order; a null OfferGrp adds none.
            if (rsp.OfferGrp != null)
            {
                int length = rsp.OfferGrp.Count;
                for (int j = 0; j < length; j++)
                {
                    BidOfferInfo info = new BidOfferInfo
                    {
                        EntrustCount = rsp.OfferGrp[j].EntrustCount,
                        Amount = (uint)rsp.OfferGrp[j].TotalEntrustAmount,
                        EntrustAmount = new List<uint>() { rsp.OfferGrp[j].EntrustCount },
                        Price = Double2Decimal(rsp.OfferGrp[j].EntrustPx),
                        No = j + 1
                    };
                    quoteShot.OfferInfos.Add(info);
                }
            }
            return quoteShot;
        }

        /// <summary>
        /// 转换自定义的产品快照
        /// </summary>
        /// <param name="rsp"></param>
        /// <param name="isFroemCache"></param>
        /// <returns></returns>
        public static QuoteSnapshot ConvertToCustomQuoteShot(RspQryHQSnapshot rsp, bool isFroemCache = true)
        {
            // Builds a custom-product snapshot from the same response with simpler rules. The code
            // is not upper-cased, OpenPrice and ClosePrice both take LastPx, and HighPrice and
            // LowPrice are not set. TotalAmount goes through Double2Decimal, and no per-market
            // size scaling, option side or underlying is applied.
            QuoteSnapshot quoteShot = new QuoteSnapshot();
            quoteShot.ProdCode = rsp.Code;
            quoteShot.MarketCode = Util.SelfTypeToH5(rsp.ExchangeType);
            quoteShot.MarketDate = PBoxContext.TradeDate;
            quoteShot.Name = rsp.CodeName;
            quoteShot.TradeStatus = TradeStatus.T;
            quoteShot.PreClose = Double2Decimal(rsp.PreClosePx);
            quoteShot.OpenPrice = Double2Decimal(rsp.LastPx);
            quoteShot.LastPrice = Double2Decimal(rsp.LastPx);
            quoteShot.BPS = (int)rsp.Bps;
            quoteShot.EntrustDiff = rsp.EntrustDiff;
            quoteShot.Amplitude = Double2Decimal(rsp.Amplitude);
            quoteShot.TotalShares = (decimal)rsp.TotalShares;
            quoteShot.CirculationShares = (decimal)rsp.CirculationAmount;
            quoteShot.InAmount = (decimal)rsp.BusinessAmountIn;
            quoteShot.OutAmount = (decimal)rsp.BusinessAmountOut;
            quoteShot.ClosePrice = Double2Decimal(rsp.LastPx);
            quoteShot.TimeStamp = (uint)rsp.DataTimestamp;
            quoteShot.TotalAmount = Double2Decimal(rsp.BusinessAmount);
            quoteShot.TotalBalance = Double2Decimal(rsp.BusinessBalance);
            quoteShot.AvgPrice = Double2Decimal(rsp.AvgPx);
            quoteShot.WAvgPrice = Double2Decimal(rsp.AvgPx);
            quoteShot.CurrentAmount = Double2Decimal(rsp.DeltaBusinessAmount);
            quoteShot.AmountDelta = (long)rsp.DeltaBusinessAmount;
            quoteShot.UpPrice = Double2Decimal(rsp.UpPx);
            quoteShot.DownPrice = Double2Decimal(rsp.DownPx);
            quoteShot.EntrustRate = Double2Decimal(rsp.EntrustRate);
            quoteShot.Change = Double2Decimal(rsp.PxChange);
            quoteShot.ChangePct = Double2Decimal(rsp.PxChangeRate);
            quoteShot.MarketValue = (decimal)rsp.MarketValue;
            quoteShot.VolRatio = Double2Decimal(rsp.VolRatio);
            quoteShot.TurnoverRatio = Double2Decimal(rsp.TurnoverRatio);
            quoteShot.Position = rsp.HoldAmount;
            quoteShot.AmountDelta = rsp.AmountDelta;
            quoteShot.PreSettlementPrice = Double2Decimal(rsp.PrevSettlement);
            quoteShot.SettlementPrice = Double2Decimal(rsp.Settlement);
            quoteShot.PB = (decimal)rsp.DynPbRate;
            quoteShot.PE = Double2Decimal(rsp.PeRate);
            quoteShot.TickSize = (int)rsp.TickSize;
            quoteShot.CirculationValue = (decimal)rsp.CirculationValue;
            quoteShot.ContractUnit = (int)rsp.ContractUnit;
            quoteShot.ExerciseType = rsp.ExerciseType;
            quoteShot.TotalOffer = (decimal)rsp.TotalOfferqty;
            quoteShot.TotalBid = (decimal)rsp.TotalBidqty;
            quoteShot.ChangePctMin5 = Double2Decimal(rsp.Speed);
            quoteShot.SharesPerHand = rsp.SharesPerHand;//每手股数
            quoteShot.EPS = (int)rsp.Eps;
            quoteShot.BuyPrice = Double2Decimal(rsp.BuyPx);
            quoteShot.BuySize = Double2Decimal(rsp.BuyAmount);
            quoteShot.SellPrice = Double2Decimal(rsp.SalePx);
            quoteShot.SellSize = Double2Decimal(rsp.SaleAmount);

            quoteShot.BidInfos = new List<BidOfferInfo>();
            //定义开盘价
            quoteShot.ChangeBasePrice = Double2Decimal(rsp.BuyPx);
            
            try
            {
                quoteShot.DataTime = DateTime.ParseExact(DateTime.Now.ToString("yyyyMMdd") + quoteShot.TimeStamp.ToString().PadLeft(9, '0'), "yyyyMMddHHmmssfff", System.Globalization.CultureInfo.CurrentCulture);
            }
            catch (Exception ex)
            {
                NLogger.LogSysError("产品的时间戳异常:" + quoteShot.TimeStamp + ex, "");
                quoteShot.DataTime = DateTime.Now;
            }
            // When isFroemCache is true (the default), DataTime is moved back one minute, so
            // 09:30:15.500 becomes 09:29:15.500.
            if (isFroemCache)
            {
                quoteShot.DataTime = quoteShot.DataTime.AddMinutes(-1);
            }
            quoteShot.MarketInfo = new MarketInfo();
            quoteShot.MarketInfo.TradeSections = new List<TradeSection>()
            { 
                new TradeSection()
                {
                    OpenTime =2100 ,OpenMinutes = -180, CloseTime = 230, CloseMinutes = 150
                },
                 new TradeSection()
                {
                    OpenTime =900 ,OpenMinutes =540, CloseTime = 1015, CloseMinutes = 615
                },
                   new TradeSection()
                {
                    OpenTime = 1030 ,OpenMinutes =630, CloseTime = 1130, CloseMinutes = 690
                },
                   new TradeSection()
                {
                    OpenTime = 1300 ,OpenMinutes =780, CloseTime = 1530, CloseMinutes = 930
                }
            };
            var dt = DateTime.ParseExact(PBoxContext.TradeDate.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).AddHours(-3);

            // Computed after the cache shift, so the one-minute move carries into TradeMinutes:
            // for example, 750 becomes 749.
            quoteShot.TradeMinutes = (int)(quoteShot.DataTime - dt).TotalMinutes;
            quoteShot.MarketInfo.PricePrecision = rsp.Digits;
            // Only BidGrd's nullness is checked. The single level (length is fixed at 1) is built
            // from BuyPx and BuyAmount rather than from the BidGrd entries, with the amount cast
            // to uint for count, amount and entrust list alike. For example, BuyPx 10.5 and
            // BuyAmount 300 give one level, No 1, at 10.5 with 300 in each field.
            if (rsp.BidGrd != null)
            {
                int length = 1;
                for (int i = 0; i < length; i++)
                {
                    BidOfferInfo info = new BidOfferInfo
                    {
                        EntrustCount = (uint)rsp.BuyAmount,
                        Amount = (uint)rsp.BuyAmount,
                        EntrustAmount = new List<uint>() { (uint)rsp.BuyAmount },
                        Price = Double2Decimal(rsp.BuyPx),
                        No = i + 1
                    };
                    quoteShot.BidInfos.Add(info);
                }
            }

            // Mirrors the bid side: only OfferGrp's nullness matters, and the one level comes from
            // SalePx and SaleAmount.
            if (rsp.OfferGrp != null)
            {
                int length = 1;
                for (int i = 0; i < length; i++)
                {
                    BidOfferInfo info = new BidOfferInfo
                    {
                        EntrustCount = (uint)rsp.SaleAmount,
                        Amount = (uint)rsp.SaleAmount,
                        EntrustAmount = new List<uint>() { (uint)rsp.SaleAmount },
                        Price = Double2Decimal(rsp.SalePx),
                        No = i + 1
                    };
                    quoteShot.OfferInfos.Add(info);
                }
            }
            return quoteShot;
        }

        /// <summary>
        /// 转换成时程信息
        /// </summary>
        /// <param name="shot"></param>
        /// <returns></returns>
        public static TickInfo ConvertToTickInfo(RspQryHQSnapshot shot)
        {
            // Returns an empty TickInfo when shot is null. Otherwise the long casts truncate the
            // cumulative amount and balance toward zero (1234.9 becomes 1234), and both Price and
            // PreClosePrice take LastPx.
            TickInfo tick = new TickInfo();
            if (shot != null)
            {
                tick.Count = (long)shot.BusinessAmount;
                tick.Balance = (long)shot.BusinessBalance;
                tick.Price = Double2Decimal(shot.LastPx);
                tick.PreClosePrice = Double2Decimal(shot.LastPx);
            }
            return tick;
        }


        /// <summary>
        /// 转换成走势数据
        /// </summary>
        /// <param name="shot"></param>
        /// <returns></returns>
        public static TrendInfo ConvertToTrendInfo(RspQryHQSnapshot shot)
        {
            // Returns a default TrendInfo for null input. Otherwise the point carries a fixed
            // Amount of 1 and uses LastPx for balance, price, average and previous close.
            // MarketCode keeps the response's own ExchangeType without passing it through
            // Util.SelfTypeToH5.
            TrendInfo trendInfo = new TrendInfo();
            if (shot != null)
            {
                trendInfo.ProdCode = shot.Code;
                trendInfo.MarketCode = shot.ExchangeType;
                trendInfo.Amount = 1;
                trendInfo.TotalAmount = Double2Decimal(shot.BusinessAmount);
                trendInfo.TotalBalance = Double2Decimal(shot.LastPx);
                trendInfo.Price = Double2Decimal(shot.LastPx);
                trendInfo.AvgPrice = Double2Decimal(shot.LastPx);
                trendInfo.PreClosePrice = Double2Decimal(shot.LastPx);
                trendInfo.Date = PBoxContext.TradeDate;
                // Today's yyyyMMdd padded with nine zeros parses as midnight of the current local
                // day, and subtracting one minute dates the point at 23:59 of the previous day.
                trendInfo.DateTime = DateTime.ParseExact(DateTime.Now.ToString("yyyyMMdd").PadRight(17, '0'), "yyyyMMddHHmmssfff", System.Globalization.CultureInfo.CurrentCulture).AddMinutes(-1);
                // Uses the same minimum-of-two rule as every other precision from
                // GetPricePrecision.
                trendInfo.PricePricesion= GetPricePrecision(shot);
            }
        
            return trendInfo;

        }

        /// <summary>
        /// 获取价格的精度
        /// </summary>
        /// <param name="hq"></param>
        /// <returns></returns>
        public static int GetPricePrecision(RspQryHQSnapshot hq)
        {
           
            // Digits is used only when it is 2 or more, so Digits 3 gives 3, while 1, 0 or a
            // negative value gives 2. hq must not be null.
            if (hq.Digits >= 2)
            {
                return hq.Digits;
            }

            return 2;

        }

        /// <summary>
        /// double转decimal，超出范围时返回0
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private static decimal Double2Decimal(double m)
        {
            // Both bounds are strict, so NaN (which fails every comparison), either infinity, and
            // any value at or beyond the decimal limits of about ±7.9e28 return 0 instead of
            // letting the cast throw OverflowException.
            if ((m < (double)decimal.MaxValue) && (m > (double)decimal.MinValue))
            {
                return (decimal)m;
            }
            else
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// KlineInfo转KlineData
        /// </summary>
        /// <param name="code"></param>
        /// <param name="exchange"></param>
        /// <param name="infos"></param>
        /// <returns></returns>
        public static List<KLineData> ConvertFromKlineInfoList(string code, string exchange, IList<KLineInfo> infos)
        {
            // Copies each KLineInfo into a KLineData in input order, stamping every entry with the
            // given code and exchange. An empty list gives an empty result, and a null list throws
            // when enumerated.
            List<KLineData> datas = new List<KLineData>();
            foreach (var item in infos)
            {
               
                KLineData data = new KLineData
                {
                    Code = code,
                    ExchangeType = exchange,
                    ClosePx = Convert.ToDouble(item.ClosePrice),
                    HighPx = Convert.ToDouble(item.HighPrice),
                    LowPx = Convert.ToDouble(item.LowPrice),
                    OpenPx = Convert.ToDouble(item.OpenPrice),
                    BusinessAmount = (int)item.Amount,
                    UpdateTime = item.Time,
                    UpdateDate = item.Date,
                    Settlement = Convert.ToDouble(item.SettlePrice),
                    TurnoverRatio = Convert.ToDouble(item.TurnoverRatio),
                    PreClosePx = Convert.ToDouble(item.PreClosePrice),

                };
                datas.Add(data);
            }
            return datas;
        }

        /// <summary>
        /// ConvertToKlineInfoList
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="userComb"></param>
        /// <returns></returns>
        public static List<KLineInfo> ConvertToKlineInfoList(List<KLineData> datas, UserCombContractMarketData userComb)
        {
            // Builds one KLineInfo per KLineData in input order, so empty input gives an empty
            // list. Prices go through Double2Decimal, so NaN or out-of-range values become 0.
            var result = new List<KLineInfo>();
            // Precision is computed once from the combination data and shared by every bar.
            var sprice=GetPricePrecision(userComb);
            foreach (var data in datas)
            {
                // DateTime joins UpdateDate with UpdateTime padded to six digits and read as
                // HHmmss, so UpdateTime 93000 becomes 093000, that is 09:30:00. UpdateDate must be
                // an eight-digit yyyyMMdd; a bar that fails to parse throws FormatException out of
                // the whole conversion, since there is no catch.
                KLineInfo info = new IUV.Common.Models.KLineInfo
                {
                    ClosePrice = Double2Decimal(data.ClosePx),
                    HighPrice = Double2Decimal(data.HighPx),
                    LowPrice = Double2Decimal(data.LowPx),
                    OpenPrice = Double2Decimal(data.OpenPx),
                    Amount =Convert.ToInt64(data.BusinessAmount),
                    Time = data.UpdateTime,
                    Date = data.UpdateDate,
                    SettlePrice = Double2Decimal(data.Settlement),
                    TurnoverRatio = Double2Decimal(data.TurnoverRatio),
                    PreClosePrice = Double2Decimal(data.PreClosePx),
                    PricePricesion= sprice,
                    DateTime= DateTime.ParseExact(data.UpdateDate + data.UpdateTime.ToString().PadLeft(6, '0'), "yyyyMMddHHmmss", System.Globalization.CultureInfo.CurrentCulture)
                };
                result.Add(info);
            }

            return result;
        }
      
    }
}
