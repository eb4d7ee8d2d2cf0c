/*
 * Pairs a WinForms control and an error message with a boolean test; RunTest runs the test and
 * returns its result, which is Passed (true) or Failed (false).
 */
using System;
using System.Windows.Forms;
using prironor.Shared.Services;
using NLog;

namespace prironor.Shared.Base
{
    public class ValidationRule
    {
        public Control TargetControl { get; set; }
        public string ErrorMessage { get; set; }
        public Func<bool> ValidationTest { get; set; }

        public const bool Passed = true;
        public const bool Failed = false;
        protected static readonly ILogger Log = LogManager.GetLogger(ApplicationService.ApplicationLogName);

        public bool RunTest()
        {
            // A rule without a test throws rather than returning a result.
            if (ValidationTest == null)
            {
                throw new InvalidOperationException("No test has been provided for this validation.");
            }

            return ValidationTest();
        }
    }
}
