using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// What ApplicationBase.Run needs to start a program: which program, its main window, its MEF
    /// bootstrapper and the command line.
    /// </summary>
    public class ApplicationArgsDto : DtoBase
    {
        #region Properties

        private ProjectTypeEnum _projectType;
        public ProjectTypeEnum ProjectType
        {
            get => _projectType;
            set => SetValue(ref _projectType, value);
        }

        private string _mainWindowName;
        /// <summary>
        /// MEF contract name of the main view.
        /// </summary>
        public string MainWindowName
        {
            get => _mainWindowName;
            set => SetValue(ref _mainWindowName, value);
        }

        private IMefBootstrapper _mefBootstrapper;
        public IMefBootstrapper MefBootstrapper
        {
            get => _mefBootstrapper;
            set => SetValue(ref _mefBootstrapper, value);
        }

        private string[] _commandLineArgs;
        public string[] CommandLineArgs
        {
            get => _commandLineArgs;
            set => SetValue(ref _commandLineArgs, value);
        }

        #endregion Properties
    }
}
