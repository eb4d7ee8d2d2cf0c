/*
 * Supplies the toggle-flag picklist, exported through MEF for ToggleFlagDto; GetCollection ignores
 * parameterValues and builds a new list on each call, and it tags each flag with a RecordUsage
 * that marks it as a member/group flag or an item flag.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ToggleFlagDto>))]
    public class ToggleFlagDataAccessService : DataAccessServiceBase<ToggleFlagDto>
    {
        public override BindingList<ToggleFlagDto> GetCollection(object[] parameterValues)
        {
            // The display name "Include in Mailings" appears twice, as value 0 for MemberGroup and
            // as value 4 for Item, so a flag has to be identified by DataValueProperty and not by
            // its name; the values are also listed out of numeric order, as 2, 3, 0, 1, 5, 4.
            var list = new BindingList<ToggleFlagDto>
            {
                new ToggleFlagDto { DataValueProperty = 2, DisplayValueProperty = "General Flag", RecordUsage = RecordUsageTypeEnum.MemberGroup },
                new ToggleFlagDto { DataValueProperty = 3, DisplayValueProperty = "Head of Household", RecordUsage = RecordUsageTypeEnum.MemberGroup },
                new ToggleFlagDto { DataValueProperty = 0, DisplayValueProperty = "Include in Mailings", RecordUsage = RecordUsageTypeEnum.MemberGroup },
                new ToggleFlagDto { DataValueProperty = 1, DisplayValueProperty = "Include on Reports", RecordUsage = RecordUsageTypeEnum.MemberGroup },
                new ToggleFlagDto { DataValueProperty = 5, DisplayValueProperty = "Auto Relate", RecordUsage = RecordUsageTypeEnum.Item },
                new ToggleFlagDto { DataValueProperty = 4, DisplayValueProperty = "Include in Mailings", RecordUsage = RecordUsageTypeEnum.Item }
            };

            return list;
        }
    }
}
