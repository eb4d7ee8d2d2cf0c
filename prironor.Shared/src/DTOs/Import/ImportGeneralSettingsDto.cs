/*
 * Holds the choices and loaded content of one import run as bindable properties, each stored
 * through SetValue. Three setters also announce a computed property whenever SetValue returns
 * true, so ImportFileName, MapFileName and ImportDataRowCount stay current for bindings without
 * fields of their own. The lines read from the file are kept in ImportFileData and the file's
 * columns in ImportSourceFieldList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Import
{
    /// <summary>
    /// The general settings of an import: the data type, the file and its delimiter, the map file,
    /// the first data row, the file's columns and lines.
    /// </summary>
    public class ImportGeneralSettingsDto : DtoBase
    {
        private ImportTypeDto _importType;
        [DirtyCheck]
        public ImportTypeDto ImportType
        {
            get => _importType;
            set => SetValue(ref _importType, value, nameof(ImportType));
        }

        private char _delimiter;
        [DirtyCheck]
        public char Delimiter
        {
            get => _delimiter;
            set => SetValue(ref _delimiter, value, nameof(Delimiter));
        }

        /// <summary>
        /// Unlike Delimiter, DelimiterName has no DirtyCheck attribute, though both are stored
        /// through SetValue.
        /// </summary>
        private string _delimiterName;
        public string DelimiterName
        {
            get => _delimiterName;
            set => SetValue(ref _delimiterName, value, nameof(DelimiterName));
        }

        private int _startingImportRow;
        [DirtyCheck]
        public int StartingImportRow
        {
            get => _startingImportRow;
            set => SetValue(ref _startingImportRow, value, nameof(StartingImportRow));
        }

        private string _importFilePath;
        [DirtyCheck]
        public string ImportFilePath
        {
            get => _importFilePath;
            set
            {
                // ImportFileName is announced only when SetValue returns true, because it is
                // derived from this path and has no setter of its own.
                if (SetValue(ref _importFilePath, value, nameof(ImportFilePath)))
                    RaisePropertyChanged(nameof(ImportFileName));
            }
        }

        private string _mapFilePath;
        [DirtyCheck]
        public string MapFilePath
        {
            get => _mapFilePath;
            set
            {
                if (SetValue(ref _mapFilePath, value, nameof(MapFilePath)))
                    RaisePropertyChanged(nameof(MapFileName));
            }
        }

        private List<ImportDataLineDto> _importFileData;
        public List<ImportDataLineDto> ImportFileData
        {
            get => _importFileData;
            set
            {
                // Assigning a new list announces ImportDataRowCount. Adding or removing lines in
                // the same List instance raises nothing, because List<T> sends no change
                // notifications.
                if (SetValue(ref _importFileData, value, nameof(ImportFileData)))
                    RaisePropertyChanged(nameof(ImportDataRowCount));
            }
        }

        /// <summary>
        /// This is an auto-property, so assigning a new list raises no property change. The
        /// BindingList itself still reports items being added or removed.
        /// </summary>
        public BindingList<ImportSourceColumnDto> ImportSourceFieldList { get; set; }

        /// <summary>
        /// A null or empty path gives an empty string rather than null. Otherwise Path.GetFileName
        /// keeps the last segment, so "imports\members.csv" gives "members.csv".
        /// </summary>
        public string ImportFileName => string.IsNullOrEmpty(ImportFilePath) ? string.Empty : Path.GetFileName(ImportFilePath);

        public string MapFileName => string.IsNullOrEmpty(MapFilePath) ? string.Empty : Path.GetFileName(MapFilePath);

        /// <summary>
        /// The number of lines read from the import file.
        /// </summary>
        public int ImportDataRowCount => ImportFileData?.Count ?? 0;
    }
}
