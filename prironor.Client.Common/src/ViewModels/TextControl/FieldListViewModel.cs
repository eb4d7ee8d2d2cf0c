/*
 * Lists the document fields for one workspace type and one field type, and broadcasts the field
 * the user clicks. The two enums are fixed at construction and passed to the data service during
 * initialization; a load exception is returned as a DbError. A click sends a
 * DocumentFieldSelectedMessage through the default messenger, so receivers need no reference to
 * this view model.
 */
using System;
using System.ComponentModel;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Messages;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.TextControl
{
    public class FieldListViewModel : MtViewModelBase
    {
        private readonly WorkspaceTypeEnum _workspaceType;
        private readonly DocumentFieldTypeEnum _fieldType;

        private BindingList<DocumentFieldDto> _fields;

        public FieldListViewModel(VmServicePkg svcPkg, WorkspaceTypeEnum workspaceType, DocumentFieldTypeEnum fieldType) : base(svcPkg)
        {
            _workspaceType = workspaceType;
            _fieldType = fieldType;
        }

        public BindingList<DocumentFieldDto> Fields { get => _fields; set => SetValue(ref _fields, value); }

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // Each enum is cast to its integer value to serve as a query argument.
                Fields = (DataSvc.GetCollection<DocumentFieldDto>((int)_workspaceType, (int)_fieldType));
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }


        public void HandleClickedField(DocumentFieldDto fieldDto)
        {
            var mg = new DocumentFieldSelectedMessage(fieldDto); 
            Messenger.Default.Send(mg);
        }
    }
}
