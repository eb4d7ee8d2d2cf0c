/*
 * Supplies the import delimiter picklist, exported through MEF for ImportDelimiterDto;
 * GetCollection ignores parameterValues and returns a new list on each call.
 */
using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Interfaces.Services;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<ImportDelimiterDto>))]
    public class ImportDelimiterDataAccessService : DataAccessServiceBase<ImportDelimiterDto>
    {
        public override BindingList<ImportDelimiterDto> GetCollection(object[] parameterValues)
        {
            // DelimiterChar holds the actual separator character; tab is the default and shows as
            // "<tab>", while comma shows as ", (Comma)".
            var list = new BindingList<ImportDelimiterDto>()
            {
                new ImportDelimiterDto() { DelimiterChar = '\t', DisplayName = "<tab>", IsDefault = true },
                new ImportDelimiterDto() { DelimiterChar = ',', DisplayName = ", (Comma)", IsDefault = false }
            };

            return list;
        }
    }
}
