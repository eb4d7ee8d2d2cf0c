/*
 * Holds the Members workspace's client-side state: lookup data loaded once at construction, the
 * current member DTO and two settings taken from preferences. The constructor pulls the lookup
 * lists from the common data service and then subscribes to the base class's OnReset. That handler
 * clears the member, rereads preferences and refreshes dirty checks. SetMemberGeneralData installs
 * a member DTO and hooks its dirty flag, so ChangesPending and the base dirty tracking follow
 * edits.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.Client.Common.Base;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;


namespace prironor.Client.Members.Services

{
    /// <summary>
    /// NonShared gives each importer its own instance, so every workspace gets separate member
    /// state.
    /// </summary>
    [Export,PartCreationPolicy(CreationPolicy.NonShared)]
    public class MemberDataContainer : WorkspaceDataContainerBase
    {
        public BindingList<CustomFieldDefaultsDto> CustomFieldDefaultsList;
        public bool AddMiddleInitialPeriod;
        private MemberDto _generalData;

        [ImportingConstructor]
        public MemberDataContainer(IExceptionService exceptionSvc, INameHelper nameHelperSvc, ISecurityService securitySvc, IDataService dataSvc, ICommonDataService commonDataSvc)
            : base(WorkspaceTypeEnum.Members, exceptionSvc, nameHelperSvc,securitySvc, dataSvc)
        {
            
            // If GetMemberCommonData throws, none of the five lookup properties is assigned and
            // all of them stay null.
            try
            {
                var commonOpen = commonDataSvc.GetMemberCommonData();
                DefaultData = commonOpen.DefaultData;
                CustomFieldMetadataList = commonOpen.CustomFieldMetadataList;
                CustomFieldDefaultsList = commonOpen.CustomFieldDefaultsList;
                PrivateLabelData = commonOpen.PrivateLabelData;
                ItemLabelList = commonOpen.ItemLabelList;
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                // Returning here also skips the OnReset subscription below, so resets on such an
                // instance neither clear GeneralData nor reread preferences.
                return;
            }

            OnReset += MemberDataContainer_OnReset;
        }

        public MemberDefaultsDto DefaultData { get; }
        public PrivateFieldLabelsDto PrivateLabelData { get; }
        public BindingList<CustomFieldColumnDetailDto> CustomFieldMetadataList { get; }
        public BindingList<ItemLabelListDto> ItemLabelList { get; }

        /// <summary>
        /// Where member photos are kept, from the photo location preference; read on a reset.
        /// </summary>
        public FilePhotoStorageType StorageType { get; private set; }

        public MemberDto GeneralData
        {
            get => _generalData;
            private set
            {
                _generalData = value;
                if (_generalData == null) return;
                // Every non-null assignment attaches another handler to that DTO, which forwards
                // its dirty changes to the base class.
                GeneralData.OnIsDirtyChanged += (o, b) => DtoDirtyChanged();
            }
        }

        public void SetMemberGeneralData(MemberDto data)
        {
            GeneralData = data;
            RefreshDirtyChecks();
        }

        public override int GetWorkspaceRecordId()
        {
            // Yields 0 whenever no member is loaded, for example right after a reset.
            return GeneralData?.MemberId ?? 0;
        }

        public override bool ChangesPending()
        {
            // The property pattern is false when GeneralData is null, so a container with no
            // member never reports pending changes.
            if (GeneralData is { IsDirty: true })
                return true;
            return false;
        }

        private void MemberDataContainer_OnReset(object sender, EventArgs e)
        {
            GeneralData = null;

            RefreshPreferences();
            RefreshDirtyChecks();
        }

        private void RefreshPreferences()
        {
            AddMiddleInitialPeriod = DataSvc.GetPreference(Preference.AddMiddleInitialPeriod).BoolValueDisplay;

            // "D" keeps photos as stored blob data and "F" as files; any other value is unknown.
            var photoLocation = DataSvc.GetPreference(Preference.PhotoLocation).PreferenceValue;
            // For example, a stored "F" gives File, while an empty or lowercase value falls
            // through to Unknown.
            StorageType = photoLocation == "D" ? FilePhotoStorageType.Database
                : photoLocation == "F" ? FilePhotoStorageType.File
                : FilePhotoStorageType.Unknown;
        }
    }
}
