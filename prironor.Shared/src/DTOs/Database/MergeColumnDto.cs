/*
 * Describes one field placed in a merged document: the merge view it belongs to, the column it
 * draws from, the name it is embedded under and its position. Only a modify procedure is declared,
 * so rows are written from code, one per field.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// One field embedded in a merged document, in the order it appears.
    /// </summary>
    [StoredProcedureUpdate("sp_SYS_ModifyMergeColumn")]
    public class MergeColumnDto : DtoBase
    {
        private int _mergeColumnId;
        [DbColumn("id", IsKey = true)]
        public int MergeColumnId
        {
            get => _mergeColumnId;
            set => SetValue(ref _mergeColumnId, value, nameof(MergeColumnId));
        }

        private int _mergeViewId;
        /// <summary>
        /// MergeViewId holds the id of the merge view this field belongs to. MergeSourceDto carries
        /// the same merge_view_id column.
        /// </summary>
        [DbColumn("merge_view_id")]
        public int MergeViewId
        {
            get => _mergeViewId;
            set => SetValue(ref _mergeViewId, value, nameof(MergeViewId));
        }

        private int _columnId;
        [DbColumn("column_id")]
        public int ColumnId
        {
            get => _columnId;
            set => SetValue(ref _columnId, value, nameof(ColumnId));
        }

        private string _embeddedName;
        /// <summary>
        /// EmbeddedName is the name the field goes under in the document, kept apart from
        /// ColumnId's source column.
        /// </summary>
        [DbColumn("embedded_name")]
        public string EmbeddedName
        {
            get => _embeddedName;
            set => SetValue(ref _embeddedName, value, nameof(EmbeddedName));
        }

        private int _columnOrder;
        /// <summary>
        /// ColumnOrder is a plain int with no range rule in this class, and the order of fields
        /// follows it.
        /// </summary>
        [DbColumn("column_order")]
        public int ColumnOrder
        {
            get => _columnOrder;
            set => SetValue(ref _columnOrder, value, nameof(ColumnOrder));
        }
    }
}
