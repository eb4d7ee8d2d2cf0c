/*
 * Describes one document field row for a grid, keyed by ColumnId and fetched as a list by a stored
 * procedure that takes workspace type and field type parameters, with the collection marked
 * cachable. Most properties store values through the base class's SetValue.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Documents
{
    [StoredProcedureGetMultiple("sp_LST_GetDocumentFieldList", "pvWorkspace_Type_Id", "pvDocument_Field_Type")]
    [CachableCollection]
    public class DocumentFieldDto : DtoBase
    {
        private int _columnId;

        [DbColumn("column_id", ObjectPropertyName = "ColumnId", IsKey = true)]
        [Browsable(false)]
        public int ColumnId
        {
            get { return _columnId; }
            set { SetValue(ref _columnId, value); }
        }

        private string _displayName;

        [DbColumn("display_name", ObjectPropertyName = "DisplayName")]
        [DisplayName("Field")]
        [GridColumnWidthAuto]
        [GridColumnDisplayType(Enum.ColumnDisplayTypeEnum.EditTemplatePopup)]
        public string DisplayName
        {
            get { return _displayName; }
            set { SetValue(ref _displayName, value); }
        }

        private string _columnName;

        /// <summary>
        /// The database column_name is mapped onto EmbedName, so the property and column names
        /// differ on purpose.
        /// </summary>
        [DbColumn("column_name", ObjectPropertyName = "EmbedName")]
        [Browsable(false)]
        public string EmbedName
        {
            get { return _columnName; }
            set { SetValue(ref _columnName, value); }
        }

        private string _legacyFieldName;
        public string LegacyFieldName
        {
            // Falls back to DisplayName while no legacy name is set, and its setter skips
            // SetValue.
            get { return _legacyFieldName ?? DisplayName; }
            set { _legacyFieldName = value; }
        }
    }
}
