/*
 * Provides a fixed list of nine address layout choices. Each pairs a short code with a display
 * name and a FormatSample string that shows the line layout as bracketed placeholders separated by
 * newlines. The list is rebuilt on every call and exported under the DTO's data access interface,
 * so the picker can resolve it by type.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services

{
    [Export(typeof(IDataAccessService<DefaultAddressFormatDto>))]

    public class DefaultAddressFormatDataAccessService : DataAccessServiceBase<DefaultAddressFormatDto>
    {
        public override BindingList<DefaultAddressFormatDto> GetCollection(object[] parameterValues)
        {

            // DataValue is the code each choice carries, separate from the label shown, and "\n"
            // marks each line break in a sample. Australia, Canada and United States share an
            // identical sample. The three UK variants differ only in whether County appears and on
            // which line, and each opens with a parenthesised note rather than an address field.
            var list = new BindingList<DefaultAddressFormatDto>

            {
                 new DefaultAddressFormatDto() { DataValue = "AUSTRALIA", DisplayName = "Australia", FormatSample =    "[Name]\n[Address Line(s)]\n[City] [State] [ZIP Code]\n[Country]"},
                 new DefaultAddressFormatDto() { DataValue = "CANADA", DisplayName = "Canada", FormatSample =   "[Name]\n[Address Line(s)]\n[City] [State] [ZIP Code]\n[Country]"},
                 new DefaultAddressFormatDto() { DataValue = "EUROPE", DisplayName = "Europe", FormatSample =    "[Name]\n[Address Line(s)]\n[Postal Code] [City]\n[Country]"},
                 new DefaultAddressFormatDto() { DataValue = "GEN", DisplayName = "Generic", FormatSample =      "[Name]\n[Address Line(s)]\n[City] [State if available, else County] [ZIP Code]\n[Country]"},
                 new DefaultAddressFormatDto() { DataValue = "SA", DisplayName = "South Africa", FormatSample =   "[Name]\n[Address Line(s)]\n[City]\n[ZIP Code]\n[Country]"},
                 new DefaultAddressFormatDto() { DataValue = "UK", DisplayName = "United Kingdom (1)", FormatSample =  "(Royal Mail Specification)\n[Name]\n[Address Line(s)]\n[City]\n[County]\n[Postal Code]\n[Country]"},
                 new DefaultAddressFormatDto() { DataValue = "UK1", DisplayName = "United Kingdom (2)", FormatSample =   "(Omitting County)\n[Name]\n[Address Line(s)]\n[City]\n[Postal Code]\n[Country]"},
                 new DefaultAddressFormatDto() { DataValue = "UK2", DisplayName = "United Kingdom (3)", FormatSample =   "(Compact Version)\n[Name]\n[Address Line(s)]\n[City]\n[County] [Postal Code]\n[Country]"},
                 new DefaultAddressFormatDto() { DataValue = "USA", DisplayName = "United States", FormatSample =   "[Name]\n[Address Line(s)]\n[City] [State] [ZIP Code]\n[Country]"},



            };

            return list;
        }
    }
}
