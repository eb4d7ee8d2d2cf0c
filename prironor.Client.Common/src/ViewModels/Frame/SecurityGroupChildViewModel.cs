/*
 * Edits one security group and its per-rule permissions inside a list-maintenance screen. Each
 * time the parent sets RecordToEdit, the rules for that group are reloaded and the grid filter is
 * reset. For a freshly copied group, the source group's rules are loaded instead. The grid's row
 * selection fills SelectedSecurityRules, SetRuleAllowed changes those rows, and SaveChanges writes
 * the group and then each changed rule. Filtering is not done here: the view subscribes to
 * OnFilterApplied and OnFilterCleared and applies the FilterDescriptor to its grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using AgileObjects.AgileMapper;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class SecurityGroupChildViewModel : MtListMaintChildViewModel<SecurityGroupDto>
    {
        /// <summary>
        /// Turns a filter choice into a grid FilterDescriptor; a null result means that choice
        /// clears the filter.
        /// </summary>
        private readonly ISecurityGroupFilterHelper _filterHelper;
        private BindingList<SecurityGroupRulesDto> _securityRulesList;
        private SecurityGroupRulesDto _selectedSecurityRules;
        private BindingList<SecurityGroupFilterDto> _filterList;
        private SecurityGroupFilterDto _selectedFilter;

        public SecurityGroupChildViewModel(VmServicePkg svcPkg, ISecurityGroupFilterHelper filterHelper) 
            : base(svcPkg) => _filterHelper = filterHelper;

        public BindingList<SecurityGroupRulesDto> SecurityRulesList { get => _securityRulesList; set => SetValue(ref _securityRulesList, value); }
        /// <summary>
        /// Filled by ListSelectionChanged with the grid's selected rows; SetRuleAllowed acts on
        /// every entry.
        /// </summary>
        public List<SecurityGroupRulesDto> SelectedSecurityRules { get; private set; }
        public SecurityGroupRulesDto SelectedSecurityRule { get => _selectedSecurityRules; set => SetValue(ref _selectedSecurityRules, value); }
        public BindingList<SecurityGroupFilterDto> FilterList { get => _filterList; set => SetValue(ref _filterList, value); }
        public SecurityGroupFilterDto SelectedFilter
        {
            get => _selectedFilter;
            set
            {
                // Nothing happens when SetValue reports no change, so picking the same filter
                // again raises no event. A null value is stored but leaves the grid's filter as it
                // is.
                if (!SetValue(ref _selectedFilter, value)) return;
                if (value != null)
                    ApplyFilter(value.FilterEnum);
            }
        }
        /// <summary>
        /// System groups are locked from editing; with no record loaded the result is true.
        /// </summary>
        public bool IsSecurityGroupEditAllowed => !(RecordToEdit?.IsSystemGroup ?? false);

        public event EventHandler<FilterDescriptor> OnFilterApplied;
        public event EventHandler OnFilterCleared;

        protected override IResult OnInitialize(object[] args)
        {
            // Every later change of RecordToEdit reloads the rule list through
            // RecordToEditChanged.
            OnRecordToEditChanged += (b, e) =>
            {
                RecordToEditChanged();
            };
            var result = SetupLists();
            if (result.IsError) return result;
            SetListSelections();
            return new Ok();
        }
        public override bool SaveChanges()
        {
            if (!IsSaveAllowed) return false;

            RecordToEdit.UpdatedDate = DateTime.Now;

            // The group row is written first; if that fails, no rule is touched and false is
            // returned.
            var result = DataSvc.Update(RecordToEdit);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // Only rules that were changed or flagged for deletion are written, such as those set
            // by SetRuleAllowed or by a group copy.
            var rlst = SecurityRulesList.Where(p => p.IsDirty || p.IsDeleted).ToList();
            foreach (var rule in rlst)
            {
                // A rule with no database id cannot be linked, whatever its flag says.
                if (rule.SecGroupRuleId == 0) rule.IsLinkedToDatabase = false;

                // Only denials are stored. An allowed rule that was never saved is skipped, and
                // one that was saved is deleted, so allowing a denied rule removes its row.
                if (rule.IsAllowed)
                {
                    // If they're allowed then no need to store it
                    if (!rule.IsLinkedToDatabase) continue;
                    rule.IsDeleted = true;
                }

                rule.SecGroupId = RecordToEdit.SecurityGroupId;

                // The loop stops at the first failed write; rules written before it stay written.
                result = rule.IsDeleted ? DataSvc.Delete(rule) : DataSvc.Update(rule);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }
            }

            IsEditMode = false;
            NotifySaveComplete();
            return true;
        }
        protected override IResult SetupLists()
        {
            try
            {
                FilterList = DataSvc.GetCollection<SecurityGroupFilterDto>();
                // First throws when there is no All Rules entry, and the catch returns that as a
                // DbError.
                SelectedFilter = FilterList.First(p => p.FilterEnum == SecurityGroupFilter.Filter.AllRules);
            }
            catch (Exception e)
            {
                return new DbError(e);
            }
            return new Ok();
        }
        protected override void SetListSelections()
        {
            // FirstOrDefault leaves the selection null, and raises no filter event, when there is
            // no All Rules entry.
            SelectedFilter = FilterList.FirstOrDefault(p => p.FilterEnum == SecurityGroupFilter.Filter.AllRules);
        }
        public void ListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            SelectedSecurityRules = new List<SecurityGroupRulesDto>();
            foreach (var row in selectedRows)
            {
                // The bound item is cast with as, so an item of another type is added as null.
                SelectedSecurityRules.Add(row.DataBoundItem as SecurityGroupRulesDto);
            }

            // A single rule is exposed only when exactly one row is selected; with three rows
            // selected this is null.
            SelectedSecurityRule = SelectedSecurityRules.Count == 1 ? SelectedSecurityRules[0] : null;
        }
        public void SetRuleAllowed(bool isAllowed)
        {
            foreach (var row in SelectedSecurityRules)
            {
                row.IsAllowed = isAllowed;
                row.SecGroupId = RecordToEdit.SecurityGroupId;
                row.UpdatedDate = DateTime.Now;
                // The group record is marked dirty as well, since only its rule objects changed.
                RecordToEdit.SetDirty();
            }
        }
        protected override void Reset()
        {
            // Reset only clears the grid filter through OnFilterCleared.
            ClearFilter();
        }
        private void RecordToEditChanged()
        {
            Reset();
            if (RecordToEdit == null) return;

            try
            {
                // A copied group carries its source group's id. The source's rules are loaded,
                // pointed at the new group, given id 0, unlinked and marked dirty, so SaveChanges
                // writes them all for the copy.
                if (RecordToEdit.CopiedFromGroupId != null)
                {
                    SecurityRulesList = DataSvc.GetCollection<SecurityGroupRulesDto>(RecordToEdit.CopiedFromGroupId.Value, (int) ApplicationService.ApplicationType);
                    foreach (var rule in SecurityRulesList)
                    {
                        rule.SecGroupId = RecordToEdit.SecurityGroupId;
                        rule.SecGroupRuleId = 0;
                        rule.IsLinkedToDatabase = false;
                        rule.SetDirty();
                    }
                    // Cleared so a later reload of this record reads its own rules instead of
                    // copying again.
                    RecordToEdit.CopiedFromGroupId = null;
                }
                else
                    SecurityRulesList = DataSvc.GetCollection<SecurityGroupRulesDto>(RecordToEdit.SecurityGroupId, (int) ApplicationService.ApplicationType);
            }
            catch (Exception e)
            {
                // A load failure is reported, and the method still goes on to the steps below.
                ExceptionSvc.HandleException(e);
            }

            SetListSelections();
            // IsSecurityGroupEditAllowed is computed from RecordToEdit, so its change is announced
            // by hand.
            RaisePropertyChanged("IsSecurityGroupEditAllowed");
            // Marked clean last, so the setup above does not make a just-loaded record count as
            // edited.
            RecordToEdit.SetClean();
        }
        private void ApplyFilter(SecurityGroupFilter.Filter filterEnum)
        {
            // Unknown is ignored: no event is raised and the grid keeps its current filter.
            if (filterEnum == SecurityGroupFilter.Filter.Unknown) return;

            var filter = _filterHelper.GetFilter(filterEnum);
            // A choice the helper has no descriptor for clears the filter instead.
            if (filter == null)
            {
                ClearFilter();
                return;
            }
            OnFilterApplied?.Invoke(this, filter);
        }
        private void ClearFilter()
        {
            OnFilterCleared?.Invoke(this, null);
        }

    }
}
