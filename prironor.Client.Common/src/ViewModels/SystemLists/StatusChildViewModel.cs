/*
 * Edits one status code record. Each dropdown has a backing list and a selected item, and each
 * selection setter copies the chosen item's id and name into RecordToEdit unless IsInitializing is
 * true or the value is null. OnInitialize loads the relationship rule, prorate type and expiration
 * rule lists once, while SetupRecord reloads the next-status list for each record. SaveChanges
 * runs the duplicate, prorate and attendance checks, clears fields the expiration rule does not
 * use, updates the record and then calls FindAndRemoveOldDefault.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Enum;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class StatusChildViewModel : MtSystemListChildViewModel<StatusCodeListDto>
    {
        BindingList<RelationshipRuleDto> _relationshipRuleList;
        RelationshipRuleDto _selectedRelationshipRule;
        BindingList<StatusCodeListDto> _nextStatusList;
        StatusCodeListDto _selectedNextStatus;
        BindingList<StatusExpirationRuleListDto> _statusExpirationRuleList;
        StatusExpirationRuleListDto _selectedStatusExpirationRule;
        BindingList<DuesProrateTypeDto> _prorateTypeList;
        DuesProrateTypeDto _selectedProrateType;

        public StatusChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        public BindingList<RelationshipRuleDto> RelationshipRuleList { get => _relationshipRuleList; set => SetValue(ref _relationshipRuleList, value); }
        public RelationshipRuleDto SelectedRelationshipRule
        {
            get => _selectedRelationshipRule;
            set
            {
                SetValue(ref _selectedRelationshipRule, value);
                // Because of this guard, Reset can clear the selection without touching
                // RecordToEdit, and a selection made while IsInitializing is true changes only the
                // displayed choice.
                if (IsInitializing || value == null) return;
                RecordToEdit.RelationshipRuleId = value.RelationshipRuleId;
            }
        }
        public BindingList<StatusCodeListDto> NextStatusList { get => _nextStatusList; set => SetValue(ref _nextStatusList, value); }
        public StatusCodeListDto SelectedNextStatus
        {
            get => _selectedNextStatus;
            set
            {
                SetValue(ref _selectedNextStatus, value);
                if (IsInitializing || value == null) return;
                RecordToEdit.NextStatusId = value.StatusId;
                RecordToEdit.NextStatusName = value.StatusName;
            }
        }
        public BindingList<StatusExpirationRuleListDto> StatusExpirationRuleList { get => _statusExpirationRuleList; set => SetValue(ref _statusExpirationRuleList, value); }
        public StatusExpirationRuleListDto SelectedStatusExpirationRule
        {
            get => _selectedStatusExpirationRule;
            set
            {
                SetValue(ref _selectedStatusExpirationRule, value);
                // Raised before the guard, so the Age/Days text follows the selection even during
                // initialization or when it is cleared to null.
                RaisePropertyChanged("ExpireOnExtraText");

                if (IsInitializing || value == null) return;
                RecordToEdit.StatusExpirationRuleId = value.ExpirationRuleId;
                RecordToEdit.StatusExpirationRuleName = value.RuleName;

                // Choosing the None rule resets the follow-on fields. The next status goes to the
                // list's IsDefault entry, through its setter, which writes the id and name, and
                // the delay goes to 0. With no default entry, FirstOrDefault gives null and the
                // setter leaves NextStatusId as it was.
                if (value.ExpirationRuleId == (byte)StatusExpirationRuleEnum.None)
                {
                    SelectedNextStatus = NextStatusList.FirstOrDefault(p => p.IsDefault);
                    RecordToEdit.NextStatusDelay = 0;
                }
            }
        }
        /// <summary>
        /// Gives "Age" for the Age rule and "Days" for the Days rule. It gives empty text when
        /// nothing is selected, for any other rule, and for an id that falls back to None.
        /// </summary>
        public string ExpireOnExtraText
        {
            get
            {
                if (SelectedStatusExpirationRule == null) return string.Empty;
                switch (EnumHelper.GetEnumById(SelectedStatusExpirationRule.ExpirationRuleId, StatusExpirationRuleEnum.None))
                {
                    case StatusExpirationRuleEnum.Age: return "Age";
                    case StatusExpirationRuleEnum.Days: return "Days";
                    default: return string.Empty;
                }
            }
        }

        public BindingList<DuesProrateTypeDto> ProrateTypeList { get => _prorateTypeList; set => SetValue(ref _prorateTypeList, value); }
        public DuesProrateTypeDto SelectedProrateType
        {
            get => _selectedProrateType;
            set
            {
                SetValue(ref _selectedProrateType, value);
                if (IsInitializing || value == null) return;
                RecordToEdit.ProrateTypeId = value.ProrateTypeId;
                RecordToEdit.ProrateTypeName = value.DisplayName;
            }
        }

        #region Base Implementation
        protected override IResult OnInitialize(object[] args)
        {
            var result = SetupLists();
            if (result.IsError) return result;

            // Attached only after the lists load, so if SetupLists fails the handler is never
            // added.
            OnRecordToEditChanged += (b, e) => RecordToEditChanged();

            return new Ok();
        }

        public override bool SaveChanges()
        {
            // The checks run in order, and the first one that fails or is declined ends the save
            // before anything is written.
            if (!IsSaveAllowed) return false;

            if (!CheckForDuplicate(false)) return false;

            if (!ValidateCustomProrateAmount()) return false;

            if (!ValidateAttendanceLimit()) return false;

            // Runs after validation and before Update, so the cleared fields are the ones that get
            // written.
            CleanExpirationRuleRelatedValues();

            var result = DataSvc.Update(RecordToEdit);
            // FindAndRemoveOldDefault runs only after a successful update. An error from either
            // step goes through HandleErrorResult and leaves edit mode on.
            if (!result.IsError) result = FindAndRemoveOldDefault();

            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            NotifySaveComplete();
            IsEditMode = false;
            return true;
        }

        protected override void Reset()
        {
            // The setters ignore null, so this clears only the selections and keeps RecordToEdit's
            // ids and names.
            SelectedStatusExpirationRule = null;
            SelectedNextStatus = null;
            SelectedProrateType = null;
            SelectedRelationshipRule = null;
        }

        protected override void SetupRecord(bool isNew)
        {
            try
            {
                // IsInitializing is true while the list is replaced and the entry built from an
                // empty string and 0 is added, so any selection setter that runs meanwhile skips
                // writing to RecordToEdit.
                IsInitializing = true;
                NextStatusList = DataSvc.GetCollection<StatusCodeListDto>();
                DropDownSvc.AddListItem(NextStatusList, string.Empty, 0);
                IsInitializing = false;
                // For an existing record, the entry with the record's own StatusId is removed, so
                // a status cannot be chosen as its own next status. New records keep the full
                // list.
                if (!isNew)
                {
                    var status = NextStatusList.FirstOrDefault(p => p.StatusId == RecordToEdit.StatusId);
                    if (status != null) NextStatusList.Remove(status);
                }
            }
            catch (Exception ex) { ExceptionSvc.HandleException(ex); }
        }
        protected override IResult SetupLists()
        {
            try
            {
                RelationshipRuleList = DataSvc.GetCollection<RelationshipRuleDto>();
                ProrateTypeList = DataSvc.GetCollection<DuesProrateTypeDto>();
                StatusExpirationRuleList = DataSvc.GetCollection<StatusExpirationRuleListDto>();
            }
            catch (Exception ex) { return new DbError(ex); }
            return new Ok();
        }
        protected override void SetListSelections()
        {
            // With no record there is nothing to match. Otherwise each selection is looked up in
            // its list by the id stored on the record.
            if (RecordToEdit == null) return;
            SelectedRelationshipRule = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.RelationshipRuleId, RelationshipRuleList);
            SelectedProrateType = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.ProrateTypeId, ProrateTypeList);
            // The expiration rule is selected before the next status. If its setter runs with
            // IsInitializing false and the rule is None, it may rewrite NextStatusId, which the
            // next line then reads.
            SelectedStatusExpirationRule = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.StatusExpirationRuleId, StatusExpirationRuleList);
            SelectedNextStatus = DropDownSvc.GetSystemListRecordOrDefault(RecordToEdit.NextStatusId, NextStatusList);
        }

        #endregion

        #region Private Methods

        void CleanExpirationRuleRelatedValues()
        {
            // Clears the fields the chosen rule does not use. None and DueDateFromWithdrawDate
            // clear both age and days, Age keeps ExpireAge, and Days keeps ExpireDays. Any other
            // id leaves both as entered.
            switch (SelectedStatusExpirationRule.ExpirationRuleId)
            {
                case (byte)StatusExpirationRuleEnum.None:
                case (byte)StatusExpirationRuleEnum.DueDateFromWithdrawDate:
                    RecordToEdit.ExpireAge = null;
                    RecordToEdit.ExpireDays = 0;
                    break;
                case (byte)StatusExpirationRuleEnum.Age:
                    RecordToEdit.ExpireDays = 0;
                    break;
                case (byte)StatusExpirationRuleEnum.Days:
                    RecordToEdit.ExpireAge = null;
                    break;
            }
        }

        bool ValidateCustomProrateAmount()
        {
            // An id that maps to no prorate type is treated as Standard and passes.
            switch (EnumHelper.GetEnumById(SelectedProrateType.ProrateTypeId, DuesProrateTypeEnum.Standard))
            {
                case DuesProrateTypeEnum.Standard:
                    return true;
                case DuesProrateTypeEnum.DailyCustom:
                    // Example: with YearlyDues 120, a daily amount of 0.5 gives 182.5 and prompts,
                    // while 0.3 gives 109.5 and passes. A Yes answer still lets the save go ahead.
                    if ((RecordToEdit.CustomProrateAmount * 365) > RecordToEdit.YearlyDues)
                    {
                        return InputSvc.YesNo("The custom proration amount, when multiplied by 365, is larger than the Yearly Dues amount. A Daily custom proration amount should normally be less than 1/365 of the Yearly Dues amount." + Environment.NewLine + Environment.NewLine + "Do you want to save anyway?");
                    }
                    break;
                case DuesProrateTypeEnum.MonthlyCustom:
                    // With YearlyDues 120, a monthly amount of 10 gives exactly 120 and passes
                    // because the test is strictly greater; 11 gives 132 and prompts.
                    if ((RecordToEdit.CustomProrateAmount * 12) > RecordToEdit.YearlyDues)
                    {
                        return InputSvc.YesNo("The custom proration amount, when multiplied by 12, is larger than the Yearly Dues amount. A monthly custom proration amount should normally be less than 1/12 of the Yearly Dues amount." + Environment.NewLine + Environment.NewLine + "Do you want to save anyway?");
                    }
                    break;
            }

            return true;
        }

        bool ValidateAttendanceLimit()
        {
            // Only an exact zero prompts, and a Yes answer lets the save continue.
            if (RecordToEdit.AttendanceLimit == 0)
            {
                return InputSvc.YesNo("The Attendance Limit for this status is zero. This prevents assigning a member with this status to any activity. If your intent is to remove the limit use a blank entry rather than zero." + Environment.NewLine + Environment.NewLine + "Do you want to save anyway?");
            }

            return true;
        }
        #endregion
    }
}
