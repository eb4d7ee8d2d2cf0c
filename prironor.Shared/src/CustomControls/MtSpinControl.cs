#region

using System;
using System.ComponentModel;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Numeric field with up/down buttons.
    /// </summary>
    [ToolboxItem(true)]
    public class MtSpinControl : RadSpinEditor
    {
        #region Properties

        /// <summary>
        /// The reverse of Enabled, so a view model flag that reads "disabled" binds directly.
        /// </summary>
        [DefaultValue(false)]
        public bool Disabled
        {
            get => !Enabled;
            set => Enabled = !value;
        }

        #endregion

        #region Events

        public event EventHandler DisabledChanged;

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets both limits at once.
        /// </summary>
        public void SetMinMax(decimal minimum, decimal maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        #endregion

        #region Overrides

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            DisabledChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
