/*
 * Lists the names of the font families installed on the host as a picklist, exported through MEF
 * for SystemFontDto; the parameters are ignored.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing.Text;
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<SystemFontDto>))]
    public class SystemFontListDataAccessService : DataAccessServiceBase<SystemFontDto>
    {
        public override BindingList<SystemFontDto> GetCollection(object[] parameterValues)
        {
            var records = new BindingList<SystemFontDto>();

            // InstalledFontCollection is disposable, so the using block releases it once the names
            // are copied. Only the Name strings are kept, not the FontFamily objects.
            using (var fonts = new InstalledFontCollection())
            {
                foreach (var fontFamily in fonts.Families)
                {
                    records.Add(new SystemFontDto
                    {
                        FontName = fontFamily.Name
                    });
                }
            }

            return records;
        }
    }
}
