/*
 * Holds one reusable comment text, read through sp_LST_GetStoredComments and saved through
 * sp_LST_ModifyStoredComment. Its only two columns are the key and the text. The combo-box members
 * expose them as the value and the display, so picking an entry yields the comment's id and its
 * full text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using prironor.Enum;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// Reusable comment texts that can be edited and saved. The list is not cached.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetStoredComments")]
    [StoredProcedureUpdate("sp_LST_ModifyStoredComment")]
    [CachableCollection(false)]
    public class StoredCommentListDto : DtoBase, ISystemListRecordDto
    {
        private int _commentId;
        /// <summary>
        /// This is still the key column, but Browsable(false) keeps the id out of the grid.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int CommentId
        {
            get { return _commentId; }
            set { SetValue(ref _commentId, value); }
        }

        private string _commentText;
        /// <summary>
        /// Required and up to 1000 characters. It is edited in a multi-line grid cell, which is
        /// also the first sort column.
        /// </summary>
        [DbColumn("comment_text")]
        [DisplayName("Comment Text")]
        [GridColumnSort(1)]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.FieldEditorMultiLine)]
        [GridColumnWidthAuto]
        [MaxLength(1000), RequiredProperty("Comment")]
        public string CommentText
        {
            get { return _commentText; }
            set { SetValue(ref _commentText, value); }
        }



        #region IComboBoxIntDto: For setting up combo-boxes

        public string DisplayValueProperty { get { return CommentText; } set { CommentText = value; } }
        public int DataValueProperty { get { return CommentId; } set { CommentId = value; } }
        /// <summary>
        /// Stored comments never report as the default. Any value assigned here is discarded.
        /// </summary>
        public bool IsDefaultProperty { get { return false; } set { } }

        #endregion
    }
}
