/*
 * Collects the database profile, target directory and file name for a database backup, and shows
 * details of the previous backup. The three inputs are marked with RequiredProperty and a display
 * label, and every stored value is set through SetValue.
 */
using System.Drawing;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Resources;


namespace prironor.Shared.DTOs.Database
{
    public class BackupDatabaseDto : DtoBase
    {
        #region Backing Fields

        private DatabaseProfileDto _databaseProfile;

        private string _selectedBackupDirectory;

        private string _selectBackupFileName;

        private string _lastBackupDate;

        private string _lastBackupDir;

        #endregion

        #region Public Properties

        [RequiredProperty("Database Profile")]
        public DatabaseProfileDto DatabaseProfile
        { 
            get => _databaseProfile;
            set => SetValue(ref _databaseProfile, value);
        }

        [RequiredProperty("Backup Directory")]
        public string SelectedBackupDirectory
        {
            get => _selectedBackupDirectory;
            set => SetValue(ref _selectedBackupDirectory, value);
        }

        [RequiredProperty("Backup File")]
        public string SelectedBackupFileName
        {
            get => _selectBackupFileName;
            set => SetValue(ref _selectBackupFileName, value);
        }

        /// <summary>
        /// Getter and setter differ: the field keeps the raw text and the getter wraps it, so a
        /// null value reads "Last Backup: (None)", while an empty string is not null and reads
        /// "Last Backup: ".
        /// </summary>
        public string LastBackupDate
        {
            get => $@"Last Backup: {_lastBackupDate ?? "(None)"}";
            set => SetValue(ref _lastBackupDate, value);
        }

        public string LastBackupDir
        {
            get => _lastBackupDir;
            set => SetValue(ref _lastBackupDir, value);
        }

        public Image BrowseIcon => Images.ButtonFolderBrowse24;

        #endregion
    }
}
