/*
 * Drives a bulk change of custom field values across the selected member records. OnInitialize
 * loads the member custom field metadata and snapshots an empty, clean CustomFieldDataDto.
 * Controls report edits through CustomFieldDataChanged, which tracks dirty handles and forwards
 * the combined state to the bulk update window. SaveChanges builds one update per filled Column
 * property and sends it in batches of 100. When every batch succeeds, it restores the snapshot
 * through Reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;

namespace prironor.Client.Members.ViewModels
{
    public class ListBulkUpdCustomViewModel : MtViewModelBase
    {
        private readonly ICustomFieldUserControlFactory _factory;
        private readonly List<WorkspaceListDto> _selectedMembers;
        private CustomFieldDataDto _origSettingsDto;
        public CustomFieldDataDto SettingsDto;
        /// <summary>
        /// Handles of controls that currently report edits, each held at most once.
        /// </summary>
        private readonly List<string> _dirtyList;

        public ListBulkUpdCustomViewModel(VmServicePkg svcPkg,
                                          List<WorkspaceListDto> selectedMembers,
                                          ICustomFieldUserControlFactory factory)
            : base(svcPkg)
        {
            _selectedMembers = selectedMembers;
            _factory = factory;
            _dirtyList = new List<string>();
        }


        public BindingList<CustomFieldColumnDetailDto>CustomFieldMetadataList { get; private set; }

        public bool IsSomethingDirty => _dirtyList.Any();


        protected override IResult OnInitialize(object[] args)
        {
            SettingsDto = new CustomFieldDataDto();
            // Load failures are handled inside SetupLists, so initialization still returns Ok.
            SetupLists();
            SettingsDto.SetClean();
            _origSettingsDto = Mapper.DeepClone(SettingsDto);
            return new Ok();
        }





        public bool SaveChanges()
        {
            var recordIdList = new List<int>();
            SetBusyOn();

            try
            {
                var updateList = BuildUpdateList();
                if (!updateList.Any()) return true;
                foreach (var member in _selectedMembers)
                {
                    // Same batching as the address view: for example, 230 members go out as 100,
                    // 100 and then 30.
                    if (recordIdList.Count >= 100)
                    {
                        var idList = string.Join(",", recordIdList);
                        recordIdList.Clear();
                        if (!ProcessUpdates(updateList, idList))
                            return false;
                    }
                    recordIdList.Add(member.RecordId);
                }

                if (recordIdList.Any())
                {
                    var idList = string.Join(",", recordIdList);
                    if (!ProcessUpdates(updateList, idList))
                        return false;
                }
            }
            finally
            {
                SetBusyOff();
            }

            Reset();
            return true;
        }

        public void CustomFieldDataChanged(object sender, CustomFieldDataChangedEventArgs e)
        {
            // A repeated dirty report for the same handle is not added twice, and a clean report
            // for an unknown handle changes nothing.
            var exists = _dirtyList.Exists(p => p.Equals(e.ControlHandle));
            if (e.IsDirty)
            {
                if (!exists)
                    _dirtyList.Add(e.ControlHandle);
            }
            else
            {
                if (exists)
                    _dirtyList.Remove(e.ControlHandle);
            }

            RaisePropertyChanged(nameof(IsSomethingDirty));

            // The custom tab is reported clean only when no control remains dirty.
            Messenger.Default.Send(new MemberBulkUpdDirtyMessage(MemberBulkUpdType.Custom, IsSomethingDirty),
                MessageToken.MemberBulkUpdateWindow);
        }


        private void Reset()
        {
            Mapper.Map(_origSettingsDto).Over(SettingsDto);
            SettingsDto.SetClean();
            Messenger.Default.Send(
                new MemberBulkUpdDirtyMessage(MemberBulkUpdType.Custom, false),
                MessageToken.MemberBulkUpdateWindow);
        }


        private void SetupLists()
        {
            try
            {
                CustomFieldMetadataList = DataSvc.GetCollection<CustomFieldColumnDetailDto>((int)WorkspaceTypeEnum.Member);
            }
            catch (Exception e)
            {
                ExceptionSvc.HandleException(e);
            }
        }

        private List<BulkUpdateDto> BuildUpdateList()
        {
            var updateList = new List<BulkUpdateDto>();
            // The property name is the alias looked up in the metadata.
            foreach (var property in SettingsDto.Properties
                                                .Where(p => p.Name.StartsWith("Column")))
            {
                var columnAlias = property.Name;
                var columnValue = property.GetValue(SettingsDto)?.ToString();
                // Empty values and the (Any) placeholder mean no change, so they produce no
                // update.
                if (string.IsNullOrEmpty(columnValue)) continue;
                if (columnValue == "(Any)") continue;

                var metaData = CustomFieldMetadataList.FirstOrDefault(p => p.ColumnAlias == columnAlias);
                // A field with no matching metadata is reported as an AppError and skipped, so the
                // other fields are still saved.
                if (metaData == null)
                {
                    var result =
                        new AppError($"No column metadata found for custom field alias {columnAlias}.");
                    ExceptionSvc.HandleErrorResult(result);
                    continue;
                }

                var dto = new BulkUpdateDto
                {
                    UpdateTargetId = (int)MemberBulkUpdType.Custom,
                    ColumnName = metaData.ColumnName
                };

                // The factory's clear marker is checked first, so it also wins for checkbox
                // fields.
                if (columnValue == _factory.ClearDataValue)
                {
                    dto.IsClearColumn = true;
                }
                else if (metaData.CriteriaTypeId == (int)CustomFieldCriteriaType.SingleCheckBox)
                {
                    // For a single checkbox, Selected gives Y and any other non-empty value gives
                    // N.
                    dto.Value = columnValue == "Selected" ? "Y" : "N";
                }
                else
                {
                    dto.Value = columnValue;
                }

                updateList.Add(dto);
            }

            return updateList;
        }

        private bool ProcessUpdates(IEnumerable<BulkUpdateDto> updateList, string recordIdList)
        {
            foreach (var bulkUpdateDto in updateList)
            {
                bulkUpdateDto.MemberIdList = recordIdList;
                bulkUpdateDto.UpdateTargetId = (int)MemberBulkUpdType.Custom;
                bulkUpdateDto.IsLinkedToDatabase = true;
                bulkUpdateDto.SetDirty();
                var result = DataSvc.Update(bulkUpdateDto);
                if (!result.IsError) continue;
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            return true;
        }
    }
}
