/*
 * Opacity values from 0 (fully transparent) to 1.0 (fully opaque) for normal, disabled, read-only
 * and picture-button states.
 */
namespace prironor.Enum
{
    public static class OpacityLevel
    {
        public const double Normal = 1.0;
        /// <summary>
        /// Disabled, at 0.6, is fainter than ReadOnly at 0.8.
        /// </summary>
        public const double Disabled = 0.6;
        public const double ReadOnly = 0.8;
        public const double Transparent = 0;
        public const double PictureButtonBorderFade = 0.5;
        public const double PictureButtonActiveBorder = 0.3;
        public const double PictureButtonInactiveFill = 0.0;
        public const double PictureButtonActiveFill = 1.0;
    }
}
