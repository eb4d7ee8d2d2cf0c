// Stand-in for the Telerik Reporting library (not available here): marks a public static method as
// a function report expressions can call as Namespace.Name(...).
using System;

namespace Telerik.Reporting.Expressions
{
    /// <summary>
    ///     Makes a public static method callable from report expressions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class FunctionAttribute : Attribute
    {
        /// <summary>The prefix expressions call the method with, e.g. "Rpt" for Rpt.GetReportLogo().</summary>
        public string Namespace { get; set; }

        public string Category { get; set; }

        public string Description { get; set; }
    }
}
