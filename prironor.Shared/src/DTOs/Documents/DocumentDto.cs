/*
 * Holds one document row that is read by sp_LST_GetDocuments and saved by sp_LST_ModifyDocument.
 * Each DbColumn attribute pairs a property with its result column. WorkspaceTypeId is the only
 * type value that is stored; WorkspaceType and DocumentType are worked out from it every time they
 * are read. Except IsDefaultProperty, every settable property stores its value through
 * DtoBase.SetValue. The last three members let the object serve as an IComboBoxIntDto by reusing
 * the name and key.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Documents
{
    [StoredProcedureGetMultiple("sp_LST_GetDocuments")]
    [StoredProcedureUpdate("sp_LST_ModifyDocument")]
    public class DocumentDto : DtoBase, IComboBoxIntDto
    {
        #region Fields
        private int _bdataDocumentId;
        private string _documentName;
        private int _workspaceTypeId;
        private bool _isAnsi;
        private byte[] _blobData;
        private DateTime _updatedDate;
        private MessageToken _actionMenuMessageToken;
        private string _criteriaKey;
        private BindingList<WorkspaceListDto> _sourceRecordList;
        #endregion
        #region Properties
        #region Stored procedures
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int BdataDocumentId { get => _bdataDocumentId; set => SetValue(ref _bdataDocumentId, value); }
        [DbColumn("document_name")]
        [MaxLength(30)]
        [GridColumnWidthAuto]
        [DisplayName("Name")]
        public string DocumentName { get => _documentName; set => SetValue(ref _documentName, value); }
        [DbColumn("workspace_type_id")]
        public int WorkspaceTypeId { get => _workspaceTypeId; set => SetValue(ref _workspaceTypeId, value); }
        /// <summary>
        /// Worked out from WorkspaceTypeId on every read through EnumHelper. It has no DbColumn, so
        /// the procedures never read or write it.
        /// </summary>
        public WorkspaceTypeEnum WorkspaceType => EnumHelper.GetEnumById<WorkspaceTypeEnum>(WorkspaceTypeId);
        public DocumentTypeEnum DocumentType
        {
            get
            {
                // Only the two merge-document workspace types map to a document type. For example,
                // an id that resolves to ListMergeDocuments returns
                // DocumentTypeEnum.ListMergeDocuments. Any other type throws, so reading this
                // property on such a row fails instead of giving a default.
                switch (WorkspaceType)
                {
                    case WorkspaceTypeEnum.StandardMergeDocuments:
                        return DocumentTypeEnum.StandardMergeDocuments;
                    case WorkspaceTypeEnum.ListMergeDocuments:
                        return DocumentTypeEnum.ListMergeDocuments;
                    default:
                        throw new ApplicationException($"Unknown workspace type {WorkspaceType} for Document type.");
                }
            }
        }
        /// <summary>
        /// The attribute gives a string database type for this bool property, so the stored value
        /// and IsAnsi are not the same type.
        /// </summary>
        [DbColumn("ansi_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsAnsi { get => _isAnsi; set => SetValue(ref _isAnsi, value); }
        [DbColumn("document_data")]
        [Browsable(false)]
        public byte[] BlobData { get => _blobData; set => SetValue(ref _blobData, value); }
        [DbColumn("updated_date")]
        public DateTime UpdatedDate { get => _updatedDate; set => SetValue(ref _updatedDate, value); }
        #endregion
        #region Temporarily local (non stored procedure) properties
        /// <summary>
        /// These three have no DbColumn, so they stay in memory and are not part of either
        /// procedure mapping.
        /// </summary>
        public MessageToken ActionMenuMessageToken { get => _actionMenuMessageToken; set => SetValue(ref _actionMenuMessageToken, value); }
        public string CriteriaKey { get => _criteriaKey; set => SetValue(ref _criteriaKey, value); }
        public BindingList<WorkspaceListDto> SourceRecordList { get => _sourceRecordList; set => SetValue(ref _sourceRecordList, value); }
        #endregion
        #endregion

        /// <summary>
        /// Both aliases read and write through DocumentName and BdataDocumentId, so a change
        /// through either name uses the same SetValue call and backing field.
        /// </summary>
        public string DisplayValueProperty { get => DocumentName; set => DocumentName = value; }
        public int DataValueProperty { get => BdataDocumentId; set => BdataDocumentId = value; }
        /// <summary>
        /// This is a plain auto-property with no DbColumn: it skips SetValue and is never
        /// persisted.
        /// </summary>
        public bool IsDefaultProperty { get; set; }
    }
}
