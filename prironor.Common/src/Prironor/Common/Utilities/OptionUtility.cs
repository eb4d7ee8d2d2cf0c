/*
 * Declares static P/Invoke entry points into a native library for option calculations, each taking
 * and returning only doubles. No method has a managed body, so each call goes straight to the
 * native export of the same name using the stdcall convention. The methods share one positional
 * parameter layout, except the inverse-volatility pair, which drops volatility and adds an option
 * price and two float bounds.
 */
using System.Runtime.InteropServices;

namespace Prironor.Common.Utilities
{
    /// <summary>
    /// Holds only extern declarations and no instance state, so callers use the static members
    /// directly.
    /// </summary>
    public class OptionUtility
    {
		/// <summary>
		/// The path is relative, so the library is loaded when an imported method is first called,
		/// not when the class loads; if it cannot be found, that call throws DllNotFoundException,
		/// and a missing export throws EntryPointNotFoundException.
		/// </summary>
		[DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern double SetDecimalAccuracy(double dDecimalAccuracy);
        /// <summary>
        /// All six arguments are doubles passed by value in the order price, strike, rate,
        /// volatility, expiration time, dividend; since every slot has the same type, swapping two
        /// still compiles and silently gives a wrong result.
        /// </summary>
        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double CalcDeltaCall(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dVolatility, double dExpirationTime, double dDividend);

        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double CalcDeltaPut(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dVolatility, double dExpirationTime, double dDividend);

        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double CalcGamMaCall(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dVolatility, double dExpirationTime, double dDividend);

        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double CalcGamMaPut(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dVolatility, double dExpirationTime, double dDividend);

        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double CalcThetaCall(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dVolatility, double dExpirationTime, double dDividend);

        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double CalcThetaPut(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dVolatility, double dExpirationTime, double dDividend);

        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double CalcVegaCall(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dVolatility, double dExpirationTime, double dDividend);

        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double CalcVegaPut(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dVolatility, double dExpirationTime, double dDividend);

        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double CalcRhoCall(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dVolatility, double dExpirationTime, double dDividend);

        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double CalcRhoPut(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dVolatility, double dExpirationTime, double dDividend);

        /// <summary>
        /// Takes the same six inputs as the Calc methods above, so one argument set can be reused
        /// across all of them.
        /// </summary>
        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double OptionPriceCall(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dVolatility, double dExpirationTime, double dDividend);

        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double OptionPricePut(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dVolatility, double dExpirationTime, double dDividend);

        /// <summary>
        /// Volatility is absent here and dExpirationTime moves to the fourth slot, followed by
        /// dOptionPrice, dFloatTop and dFloatFloor, so arguments from the six-parameter calls
        /// cannot be passed unchanged.
        /// </summary>
        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double InverseVolCall(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dExpirationTime, double dOptionPrice, double dFloatTop, double dFloatFloor, double dDividend);

        [DllImport("../Biz/Plugins/CalcBsModel.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double InverseVolPut(double dCurrentPrice, double dStrikePrice, double dRiskFreeRate, double dExpirationTime, double dOptionPrice, double dFloatTop, double dFloatFloor, double dDividend);
    }
}
