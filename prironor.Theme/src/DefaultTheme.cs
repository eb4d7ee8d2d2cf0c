using System.Reflection;
using Telerik.WinControls;


namespace prironor.Theme
{
    /// <summary>
    /// Defines component's default theme.
    /// </summary>
    public class DefaultTheme : RadThemeComponentBase
    {
        private static bool _loaded;

        /// <summary>
        /// Initializes new instance of DefaultTheme class.
        /// </summary>
        public DefaultTheme()
        {
            ThemeRepository.RegisterTheme(this);
        }

        /// <returns>The name of the theme.</returns>
        public override string ThemeName => "ControlDefault";

        /// <summary>
        /// Loads the default theme assigned to this instance of DefaultTheme class.
        /// </summary>
        public override void Load()
        {
            // Styles load once per process because the flag is static, but design mode bypasses it
            // so the designer reloads them on every call.
            if (!_loaded || IsDesignMode)
            {
                // Set before loading, so a failed load is not retried outside design mode.
                _loaded = true;
                var assembly = typeof(DefaultTheme).Assembly;
                // Embedded resource name; must match the project's default namespace and folder
                // path.
                string path = @"prironor.Theme.Default.ControlDefault.tssp";
                LoadResource(assembly, path);
            }
        }
    }
}
