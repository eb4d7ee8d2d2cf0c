/*
 * Supplies the grid time-frame picklist, exported through MEF for GridTimeFrameSettingsDto;
 * GetCollection ignores parameterValues and builds a new list on every call.
 */
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Services;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<GridTimeFrameSettingsDto>))]
    public class GridTimeFrameSettingsDataAccessService : DataAccessServiceBase<GridTimeFrameSettingsDto>
    {
        public override BindingList<GridTimeFrameSettingsDto> GetCollection(object[] parameterValues)
        {
            // DataValue is a number and DisplayValue is the same number as text, so 30 shows as
            // "30"; the only exception is 0, which shows as "(Any)" and is marked as the default.
            // The entries run in ascending order from 0 to 365, and the BindingList keeps that
            // order.
            var list = new BindingList<GridTimeFrameSettingsDto>
            {
                 new GridTimeFrameSettingsDto() { DataValue = 0, DisplayValue = "(Any)", IsDefault = true },
                 new GridTimeFrameSettingsDto() { DataValue = 7, DisplayValue = "7", IsDefault = false },
                 new GridTimeFrameSettingsDto() { DataValue = 14, DisplayValue = "14", IsDefault = false },
                 new GridTimeFrameSettingsDto() { DataValue = 30, DisplayValue = "30", IsDefault = false },
                 new GridTimeFrameSettingsDto() { DataValue = 60, DisplayValue = "60", IsDefault = false },
                 new GridTimeFrameSettingsDto() { DataValue = 90, DisplayValue = "90", IsDefault = false },
                 new GridTimeFrameSettingsDto() { DataValue = 180, DisplayValue = "180", IsDefault = false },
                 new GridTimeFrameSettingsDto() { DataValue = 365, DisplayValue = "365", IsDefault = false }
            };

            return list;
        }
    }
}
