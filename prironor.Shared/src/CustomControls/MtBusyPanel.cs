#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// Cover laid over a whole form while it is busy: it takes the clicks and key presses meant for
    /// the controls below and shades them by its Opacity (0 leaves them fully visible).
    /// </summary>
    [ToolboxItem(false)]
    public class MtBusyPanel : Panel
    {
        private double _opacity = 1d;
        private Color _baseColor = SystemColors.Control;

        public MtBusyPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            TabStop = true;
        }

        /// <summary>
        /// Share of the back colour drawn over the covered controls, from 0 (clear) to 1 (solid).
        /// </summary>
        [DefaultValue(1d)]
        public double Opacity
        {
            get => _opacity;
            set
            {
                _opacity = Math.Max(0d, Math.Min(1d, value));
                ApplyColor();
            }
        }

        public override Color BackColor
        {
            get => base.BackColor;
            set
            {
                _baseColor = value;
                ApplyColor();
            }
        }

        private void ApplyColor()
        {
            base.BackColor = Color.FromArgb((int)Math.Round(_opacity * 255), _baseColor.R, _baseColor.G, _baseColor.B);
        }
    }
}
