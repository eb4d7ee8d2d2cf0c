/*
 * Maps a selected security group grid filter to a Telerik FilterDescriptor over boolean columns of
 * SecurityGroupTreeFilterDto. Most choices test one column for true. IsNotAllowed tests IsAllowed
 * for false. Cancel and any unlisted value return a pass-through descriptor instead of no filter,
 * while Clear returns null. The class is exported through MEF under ISecurityGroupFilterHelper.
 */
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.Interfaces.Services;
using Telerik.WinControls.Data;
using prironor.Shared.DTOs.Settings;
using static prironor.Enum.SecurityGroupFilter;

namespace prironor.Client.Common.Helpers
{
    [Export(typeof(ISecurityGroupFilterHelper))]
    public class SecurityGroupFilterHelper : ISecurityGroupFilterHelper
    {
        /// <summary> Return FilterDescriptor for single selected grid filter.</summary>
        public FilterDescriptor GetFilter(Filter filterEnum)
        {
            // Column names come from nameof, so renaming a DTO property keeps these filters
            // pointing at it.
            switch (filterEnum)
            {
                // Cancel and the default case share ClearFilter, so an unknown value shows all
                // rows rather than failing.
                case Filter.Cancel:
                    return ClearFilter();

                case Filter.IsAddAction:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsAddAction), true);

                case Filter.IsEditAction:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsEditAction), true);

                case Filter.IsDeleteAction:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsDeleteAction), true);

                case Filter.IsAllowed:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsAllowed), true);

                // No separate column exists for not allowed; it reuses IsAllowed with false.
                case Filter.IsNotAllowed:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsAllowed), false);

                case Filter.IsTabWindow:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsTabWindow), true);

                case Filter.IsMiscAction:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsMiscAction), true);

                case Filter.IsMemberArea:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsMemberArea), true);

                case Filter.IsGroupArea:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsGroupArea), true);

                case Filter.IsReportsArea:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsReportsArea), true);

                case Filter.IsDatabaseArea:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsDatabaseArea), true);

                case Filter.IsMiscellaneousArea:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsMiscellaneousArea), true);

                case Filter.IsActivityArea:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsActivityArea), true);

                case Filter.IsAddressArea:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsAddressArea), true);

                case Filter.IsFinancialArea:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsFinancialArea), true);

                case Filter.IsSecurityArea:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsSecurityArea), true);

                case Filter.IsPreferencesArea:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsPreferencesArea), true);

                case Filter.IsListsArea:
                    return CreateFilter(nameof(SecurityGroupTreeFilterDto.IsListsArea), true);

                // Clear is the only choice returning null, so callers must handle a missing
                // descriptor here, unlike Cancel.
                case Filter.Clear:
                    return null;

                default:
                    return ClearFilter();
            }
        }

        /// <summary> Create a new filter descriptor.</summary>
        private FilterDescriptor CreateFilter(string propertyName, bool isTrue)
        {
            // Equality against the given flag, e.g. ("IsAllowed", false) keeps only rows where
            // IsAllowed is false.
            return new FilterDescriptor(propertyName, FilterOperator.IsEqualTo, isTrue);
        }

        private FilterDescriptor ClearFilter()
        {
            // Keeps every row whose SecRuleId is zero or more. The column name is a literal
            // string, not tied to the DTO by nameof.
            return new FilterDescriptor("SecRuleId", FilterOperator.IsGreaterThanOrEqualTo, 0);
        }
    }
}
