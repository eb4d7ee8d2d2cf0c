/*
 * Holds one sample value for a column. Samples are listed by a get-multiple procedure that takes a
 * column id, a pvProfessional value and a workspace type id. No update procedure is declared, so
 * these rows are only read.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// Sample data shown for a column in the column lists.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetColumnSampleData", "pvColumnId", "pvProfessional", "pvWorkspaceTypeId")]
    public class ColumnDetailSampleDto : DtoBase
    {
        private int _columnId;
        /// <summary>
        /// ColumnId repeats the column the samples were asked for, so each row names its column.
        /// </summary>
        [DbColumn("column_id")]
        public int ColumnId
        {
            get => _columnId;
            set => SetValue(ref _columnId, value, nameof(ColumnId));
        }

        private string _sampleData;
        [DbColumn("sample_data")]
        public string SampleData
        {
            get => _sampleData;
            set => SetValue(ref _sampleData, value, nameof(SampleData));
        }
    }
}
