using System;
using System.Drawing;
using prironor.Resources;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// This holds the inputs for a database restore: the backup file and the name of the new database.
    /// </summary>
    public class RestoreDatabaseDto : DtoBase
    {
        private string _selectedBackupFileName;
        [RequiredProperty("Backup File")]
        public string SelectedBackupFileName
        {
            get => _selectedBackupFileName;
            set => SetValue(ref _selectedBackupFileName, value, nameof(SelectedBackupFileName));
        }

        private string _newDatabaseName;
        [RequiredProperty("Database Name")]
        public string NewDatabaseName
        {
            get => _newDatabaseName;
            set => SetValue(ref _newDatabaseName, value, nameof(NewDatabaseName));
        }

        private bool _isRestoreCompleted;
        public bool IsRestoreCompleted
        {
            get => _isRestoreCompleted;
            set => SetValue(ref _isRestoreCompleted, value, nameof(IsRestoreCompleted));
        }

        /// <summary>
        /// Set by the restore to the folder the database was restored into.
        /// </summary>
        public string ActualDatabaseFolder { get; set; }

        public Image BrowseIcon => Images.ButtonFolderBrowse24;
    }
}
