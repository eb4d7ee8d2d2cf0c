/*
 * Loads a rule list once at initialization and afterwards only reacts to the filter choice.
 * OnInitialize reads an optional int group id from its arguments. LoadData then fetches either the
 * current user's rules or that group's rules, followed by the filter list. It selects All Rules,
 * which passes through the SelectedFilter setter and ApplyFilter like any later choice. Any
 * exception during loading comes back as a DbError result instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;
using Telerik.WinControls.Data;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Enum;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.ViewModels.Frame
{
    /// <summary>
    /// Read-only view of the current user's effective security rules, or of one security group's.
    /// The view applies the chosen filter to its grid through OnFilterApplied and OnFilterCleared.
    /// </summary>
    public class SecurityGroupDisplayViewModel : MtViewModelBase
    {
        private readonly ISecurityGroupFilterHelper _filterHelper;
        private BindingList<UserSecurityRulesDto> _securityRulesList;
        private BindingList<SecurityGroupFilterDto> _filterList;
        private SecurityGroupFilterDto _selectedFilter;

        public SecurityGroupDisplayViewModel(VmServicePkg svcPkg, ISecurityGroupFilterHelper filterHelper) : base(svcPkg)
        {
            _filterHelper = filterHelper;
        }

        public BindingList<UserSecurityRulesDto> SecurityRulesList { get => _securityRulesList; set => SetValue(ref _securityRulesList, value); }
        public BindingList<SecurityGroupFilterDto> FilterList { get => _filterList; set => SetValue(ref _filterList, value); }

        public SecurityGroupFilterDto SelectedFilter
        {
            get => _selectedFilter;
            set
            {
                // No change means no event; a null choice keeps the current grid filter.
                if (!SetValue(ref _selectedFilter, value)) return;
                if (value != null)
                    ApplyFilter(value.FilterEnum);
            }
        }

        protected override IResult OnInitialize(object[] args)
        {
            // A security group id (from the users screen) shows that group's rules; without one
            // the current user's rules are shown.
            return LoadData(args != null && args.Length == 1 && args[0] is int groupId ? groupId : null);
        }
        private IResult LoadData(int? securityGroupId)
        {
            try
            {
                // Group rules arrive as SecurityGroupRulesDto and are mapped one by one into new
                // UserSecurityRulesDto objects, so both sources bind as the same list type.
                SecurityRulesList = securityGroupId == null
                    ? DataSvc.GetCollection<UserSecurityRulesDto>(DataSvc.CurrentUserId, ApplicationService.IsProfessionalVersion, false)
                    : new BindingList<UserSecurityRulesDto>(DataSvc.GetCollection<SecurityGroupRulesDto>(securityGroupId.Value, (int)ApplicationService.ApplicationType)
                        .Select(r => Mapper.Map(r).ToANew<UserSecurityRulesDto>()).ToList());
                FilterList = DataSvc.GetCollection<SecurityGroupFilterDto>();
                // First throws when the filter list has no All Rules entry, and the catch returns
                // that as a DbError.
                SelectedFilter = FilterList.First(p => p.FilterEnum == SecurityGroupFilter.Filter.AllRules);
            }
            catch (Exception e)
            {
                return new DbError(e);
            }
            return new Ok();
        }

        public event EventHandler<FilterDescriptor> OnFilterApplied;
        public event EventHandler OnFilterCleared;
        private void ApplyFilter(SecurityGroupFilter.Filter filterEnum)
        {
            // Unknown raises no event; a filter the helper cannot build clears the grid filter
            // instead.
            if (filterEnum == SecurityGroupFilter.Filter.Unknown) return;

            var filter = _filterHelper.GetFilter(filterEnum);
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
