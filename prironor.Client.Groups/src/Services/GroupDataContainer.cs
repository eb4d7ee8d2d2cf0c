/*
 * Holds the data one group workspace works with: lists loaded once from the common data service
 * during construction, plus the current group record. A caller loads a record through
 * SetGroupGeneralData, which wires the record's dirty event to the base and refreshes the dirty
 * checks. A reset clears the record the same way. ChangesPending and GetWorkspaceRecordId both
 * read only that record.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.Client.Common.Base;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.Client.Groups.Services
{
    /// <summary>
    /// NonShared makes MEF build a fresh container per import, so each group workspace keeps its
    /// own group record and dirty state.
    /// </summary>
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public class GroupDataContainer : WorkspaceDataContainerBase
    {
        public BindingList<CustomFieldDefaultsDto> CustomFieldDefaultsList;
        private GroupDto _generalData;

        [ImportingConstructor]
        public GroupDataContainer(IExceptionService exceptionSvc, INameHelper nameHelperSvc, ISecurityService securitySvc, IDataService dataSvc, ICommonDataService commonDataSvc)
            : base(WorkspaceTypeEnum.Groups, exceptionSvc, nameHelperSvc, securitySvc, dataSvc)
        {
            try
            {
                var commonOpen = commonDataSvc.GetGroupCommonData();
                DefaultData = commonOpen.DefaultData;
                CustomFieldMetadataList = commonOpen.CustomFieldMetadataList;
                CustomFieldDefaultsList = commonOpen.CustomFieldDefaultsList;
                ItemLabelList = commonOpen.ItemLabelList;
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                // If the common data load throws, the exception is handled here and construction
                // ends early. The lists then stay unset, and the reset handler is never attached.
                return;
            }

            // A reset clears the group record.
            OnReset += GroupDataContainer_OnReset;
        }

        public GroupDefaultsDto DefaultData { get; }
        public BindingList<CustomFieldColumnDetailDto> CustomFieldMetadataList { get; }
        public BindingList<ItemLabelListDto> ItemLabelList { get; }

        public GroupDto GeneralData
        {
            get => _generalData;
            private set
            {
                _generalData = value;
                if (_generalData == null) return;
                // Each non-null record gets a handler that forwards its dirty changes to
                // DtoDirtyChanged, so the workspace's dirty state follows the record. A null
                // assignment only clears the field.
                GeneralData.OnIsDirtyChanged += (o, b) => DtoDirtyChanged();
            }
        }

        public void SetGroupGeneralData(GroupDto data)
        {
            GeneralData = data;
            // This runs after the field has changed, so the dirty checks see the new record rather
            // than the old one.
            RefreshDirtyChecks();
        }

        public override int GetWorkspaceRecordId()
        {
            // Returns 0 when no group is loaded.
            return GeneralData?.GroupId ?? 0;
        }

        public override bool ChangesPending()
        {
            // A null record gives false, so an empty workspace never reports pending changes.
            return GeneralData is { IsDirty: true };
        }

        private void GroupDataContainer_OnReset(object sender, EventArgs e)
        {
            GeneralData = null;
            RefreshDirtyChecks();
        }
    }
}
