using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;

namespace prironor.Shared.DTOs.Import
{
    /// <summary>
    /// A column of the import file (number and heading) and the database column it is mapped to.
    /// </summary>
    public class ImportSourceColumnDto : DtoBase
    {
        private int _columnNumber;
        public int ColumnNumber
        {
            get => _columnNumber;
            set => SetValue(ref _columnNumber, value, nameof(ColumnNumber));
        }

        private string _columnName;
        [DisplayName("Source Field")]
        [GridColumnWidthAuto]
        public string ColumnName
        {
            get => _columnName;
            set => SetValue(ref _columnName, value, nameof(ColumnName));
        }

        private ColumnDetailDto _targetColumnDetailDto;
        [DirtyCheck]
        public ColumnDetailDto TargetColumnDetailDto
        {
            get => _targetColumnDetailDto;
            set
            {
                SetValue(ref _targetColumnDetailDto, value, nameof(TargetColumnDetailDto));
                RaisePropertyChanged(nameof(TargetColumnName));
            }
        }

        /// <summary>
        /// The mapped column's name, as the map grid shows it beside the source value.
        /// </summary>
        [DisplayName("Target Field")]
        [GridColumnWidthAuto]
        public string TargetColumnName => TargetColumnDetailDto?.ColumnDisplayName;
    }
}
