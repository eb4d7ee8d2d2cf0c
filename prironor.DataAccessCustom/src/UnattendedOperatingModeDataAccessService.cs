/*
 * Supplies the fixed set of unattended operating modes, is exported via MEF for
 * UnattendedOperatingModeDto, and ignores parameterValues entirely.
 */
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.Interfaces.Services;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<UnattendedOperatingModeDto>))]
    public class UnattendedOperatingModeDataAccessService : DataAccessServiceBase<UnattendedOperatingModeDto>
    {
        public override BindingList<UnattendedOperatingModeDto> GetCollection(object[] parameterValues)
        {
            var _unattendedOperatingModes = new BindingList<UnattendedOperatingModeDto>();

            // The codes 1 to 3 are literal numbers rather than enum values, so anything that reads
            // DataValueProperty must use the same numbers. Check-In is the only entry that sets
            // IsDefaultProperty.
            _unattendedOperatingModes.Add(new UnattendedOperatingModeDto() { DataValueProperty = 1, DisplayValueProperty = "Check-In", IsDefaultProperty = true });
            _unattendedOperatingModes.Add(new UnattendedOperatingModeDto() { DataValueProperty = 2, DisplayValueProperty = "Check-Out" });
            _unattendedOperatingModes.Add(new UnattendedOperatingModeDto() { DataValueProperty = 3, DisplayValueProperty = "Smart Mode"});
            
            return _unattendedOperatingModes;
        }

    }
}
