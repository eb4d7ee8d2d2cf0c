#region

using System;
using System.ComponentModel;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Date field. NullableValue carries the date, or null when the field is empty.
    /// </summary>
    [ToolboxItem(true)]
    public class MtDateBox : RadDateTimePicker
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
        /// Empties the field.
        /// </summary>
        public void ClearDate()
        {
            NullableValue = null;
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
