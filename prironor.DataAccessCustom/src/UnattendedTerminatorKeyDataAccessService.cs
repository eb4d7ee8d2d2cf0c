/*
 * Supplies the two terminator keys for unattended mode, is exported via MEF for
 * UnattendedTerminatorKeyDto, and ignores parameterValues.
 */
using prironor.DataAccess.Base;
using prironor.Enum;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.Interfaces.Services;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<UnattendedTerminatorKeyDto>))]
    public class UnattendedTerminatorKeyDataAccessService : DataAccessServiceBase<UnattendedTerminatorKeyDto>
    {
        public override BindingList<UnattendedTerminatorKeyDto> GetCollection(object[] parameterValues)
        {
            var _unattendedTerminatorKeys = new BindingList<UnattendedTerminatorKeyDto>();

            // Each label is the enum member name in upper case, so Enter shows as ENTER, and
            // renaming an enum member changes the text users see. Enter is the only entry flagged
            // as the default.
            _unattendedTerminatorKeys.Add(new UnattendedTerminatorKeyDto() { DataValueProperty = (int)UnattendedTerminatorKey.Enter, DisplayValueProperty = UnattendedTerminatorKey.Enter.ToString().ToUpper(), IsDefaultProperty = true });
            _unattendedTerminatorKeys.Add(new UnattendedTerminatorKeyDto() { DataValueProperty = (int)UnattendedTerminatorKey.Tab, DisplayValueProperty = UnattendedTerminatorKey.Tab.ToString().ToUpper() });

            return _unattendedTerminatorKeys;
        }

    }
}
