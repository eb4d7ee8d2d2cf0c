/*
 * Holds the progress bar state of the welcome window (value, text and visibility), which
 * OnInitialize sets to 0, "Ready..." and hidden.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class WelcomeViewModel : MtViewModelBase
    {
        private int _progressBarValue;
        private bool _progressBarIsVisible;
        private string _progressBarText;

        public WelcomeViewModel(VmServicePkg svcPkg) : base(svcPkg) { }

        public int ProgressBarValue
        {
            get => _progressBarValue;
            set => SetValue(ref _progressBarValue, value);
        }

        public bool ProgressBarIsVisible
        {
            get => _progressBarIsVisible;
            set => SetValue(ref _progressBarIsVisible, value);
        }

        public string ProgressBarText
        {
            get => _progressBarText;
            set => SetValue(ref _progressBarText, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            ProgressBarValue = 0;
            ProgressBarText = "Ready...";
            ProgressBarIsVisible = false;
            return new Ok();
        }

        /// <summary>
        /// A negative value hides the bar and resets its value to 0 and its text to empty; any
        /// other value shows the bar with the given value and text. Each property is set through
        /// its own ChangeUiThread call, with visibility first. Example: (-1, "x") gives a hidden
        /// bar at 0 with empty text. Nothing happens while ParentControl is null.
        /// </summary>
        public void UpdateProgressBar(int value, string progressText)
        {
            if (ParentControl == null) return;

            bool isVisible = value >= 0;
            ParentControl.ChangeUiThread(() => { ProgressBarIsVisible = isVisible; });

            if (!isVisible)
            {
                value = 0;
                progressText = "";
            }
            ParentControl.ChangeUiThread(() => { ProgressBarValue = value; });
            ParentControl.ChangeUiThread(() => { ProgressBarText = progressText; });
        }
    }
}
