/*
 * Builds the filter list for security group settings in two passes. The first pass adds eight
 * general filters, which are always present. The second adds one entry per security area, but only
 * when the area list fetched through MEF holds an active area whose id equals that filter's enum
 * value. Both helpers write into a shared collection field that GetCollection recreates at the
 * start of each call, and the area helper also reads the area list field, so that list must be
 * loaded before any area is checked. Display text for every entry comes from
 * SecurityGroupFilter.GetDisplayText.
 */
using prironor.DataAccess.Base;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<SecurityGroupFilterDto>))]
    public class SecurityGroupFilterDataAccessService : DataAccessServiceBase<SecurityGroupFilterDto>
    {
        /// <summary>
        /// Shared by GetCollection and both helpers and reset on every call, so the helpers only
        /// have a valid target while GetCollection runs.
        /// </summary>
        private BindingList<SecurityGroupFilterDto> _returnCollection;
        /// <summary>
        /// Loaded once per GetCollection call, before the area checks that read it.
        /// </summary>
        private BindingList<SecurityGroupAreaDto> _areaList;

        public override BindingList<SecurityGroupFilterDto> GetCollection(object[] parameterValues)
        {
            _returnCollection = new BindingList<SecurityGroupFilterDto>();
            AddToCollection(SecurityGroupFilter.Filter.All);
            AddToCollection(SecurityGroupFilter.Filter.AddActions);
            AddToCollection(SecurityGroupFilter.Filter.EditActions);
            AddToCollection(SecurityGroupFilter.Filter.DeleteActions);
            AddToCollection(SecurityGroupFilter.Filter.Allowed);
            AddToCollection(SecurityGroupFilter.Filter.Disallowed);
            AddToCollection(SecurityGroupFilter.Filter.TabsWindows);
            AddToCollection(SecurityGroupFilter.Filter.MiscActions);

            // The data service is resolved from the MEF container on each call rather than held in
            // a field.
            var svc = MefService.GetExportedValue<IDataService>();
            _areaList = svc.GetCollection<SecurityGroupAreaDto>();

            // Area filters are added in this order, and areas that are absent or inactive are
            // skipped. E.g. if only the Members and Reports areas are active, those two follow the
            // eight general entries, giving ten entries.
            AddAreaToCollectionIfActive(SecurityGroupFilter.Filter.Members);
            AddAreaToCollectionIfActive(SecurityGroupFilter.Filter.Groups);
            AddAreaToCollectionIfActive(SecurityGroupFilter.Filter.Activities);
            AddAreaToCollectionIfActive(SecurityGroupFilter.Filter.Reports);
            AddAreaToCollectionIfActive(SecurityGroupFilter.Filter.Database);
            AddAreaToCollectionIfActive(SecurityGroupFilter.Filter.Miscellaneous);
            AddAreaToCollectionIfActive(SecurityGroupFilter.Filter.Address);
            AddAreaToCollectionIfActive(SecurityGroupFilter.Filter.Financial);
            AddAreaToCollectionIfActive(SecurityGroupFilter.Filter.Security);
            AddAreaToCollectionIfActive(SecurityGroupFilter.Filter.Preferences);
            AddAreaToCollectionIfActive(SecurityGroupFilter.Filter.Lists);

            return _returnCollection;
        }

        private void AddToCollection(SecurityGroupFilter.Filter filterEnum)
        {
            _returnCollection.Add(new SecurityGroupFilterDto()
            {
                FilterEnum = filterEnum,
                FilterName = SecurityGroupFilter.GetDisplayText(filterEnum),
            });
        }

        private void AddAreaToCollectionIfActive(SecurityGroupFilter.Filter filterEnum)
        {
            // The match compares the area id with the enum's underlying integer, so each area's
            // Filter value must equal its SecurityGroupAreaId. An area that exists but is inactive
            // counts as missing.
            if (_areaList.FirstOrDefault(p => p.IsActive && p.SecurityGroupAreaId == (int)filterEnum) != null)
            {
                _returnCollection.Add(new SecurityGroupFilterDto()
                {
                    FilterEnum = filterEnum,
                    FilterName = SecurityGroupFilter.GetDisplayText(filterEnum),
                });
            }
        }
    }
}
