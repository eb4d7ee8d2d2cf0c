using System;
using System.ComponentModel.Composition;
using prironor.Client.Common.Base;
using prironor.Enum;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;

namespace prironor.Client.Activities.Services
{
    /// <summary>
    /// NonShared makes MEF build a fresh container per import, so each activity workspace keeps
    /// its own activity record and dirty state. The general tab edits ActivityData; GeneralData is
    /// the same activity as the activity list shows it (id, name, dates), which the other tabs use.
    /// </summary>
    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public class ActivityDataContainer : WorkspaceDataContainerBase
    {
        private ActivityDto _activityData;

        [ImportingConstructor]
        public ActivityDataContainer(IExceptionService exceptionSvc, INameHelper nameHelperSvc, ISecurityService securitySvc, IDataService dataSvc, ICommonDataService commonDataSvc)
            : base(WorkspaceTypeEnum.Activities, exceptionSvc, nameHelperSvc, securitySvc, dataSvc)
        {
            // If loading common data fails, the exception is handled and the constructor returns
            // early, so OnReset is never wired and DefaultData stays null.
            try
            {
                DefaultData = commonDataSvc.GetActivityCommonData().DefaultData;
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                return;
            }

            OnReset += ActivityDataContainer_OnReset;
        }

        public ActivityDefaultsDto DefaultData { get; }

        /// <summary>
        /// The activity being edited.
        /// </summary>
        public ActivityDto ActivityData
        {
            get => _activityData;
            private set
            {
                _activityData = value;
                if (_activityData == null) return;
                _activityData.OnIsDirtyChanged += (o, b) => DtoDirtyChanged();
            }
        }

        /// <summary>
        /// The activity as the activity list shows it; rebuilt from ActivityData whenever that is
        /// set or saved.
        /// </summary>
        public ActivityListDto GeneralData { get; private set; }

        public void SetActivityGeneralData(ActivityDto data)
        {
            ActivityData = data;
            RefreshGeneralData();
            RefreshDirtyChecks();
        }

        /// <summary>
        /// Copies the id and name of ActivityData into GeneralData, e.g. after a new activity got
        /// its id on save.
        /// </summary>
        public void RefreshGeneralData()
        {
            if (ActivityData == null)
            {
                GeneralData = null;
                return;
            }

            GeneralData = GeneralData ?? new ActivityListDto();
            GeneralData.ActivityId = ActivityData.ActivityId;
            GeneralData.ActivityName = ActivityData.ActivityName;
            GeneralData.IsEnforceDates = ActivityData.IsEnforceDates;
        }

        public override int GetWorkspaceRecordId()
        {
            // Returns 0 when no activity is loaded.
            return ActivityData?.ActivityId ?? 0;
        }

        public override bool ChangesPending()
        {
            return ActivityData is { IsDirty: true };
        }

        private void ActivityDataContainer_OnReset(object sender, EventArgs e)
        {
            ActivityData = null;
            GeneralData = null;
            RefreshDirtyChecks();
        }
    }
}
