/*
 * Supplies six comparison operators: equal, not equal, less than, less than or equal, greater
 * than, and greater than or equal. Each has its symbol, a description that repeats the symbol in
 * parentheses, and a value. The collection is typed by the simple DTO but filled with instances of
 * the advanced DTO.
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
    [Export(typeof(IDataAccessService<OperatorListSimpleDto>))]
    public class OperatorListSimpleDataAccessService : DataAccessServiceBase<OperatorListSimpleDto>
    {
        public override BindingList<OperatorListSimpleDto> GetCollection(object[] parameterValues)
        {

            // Adding OperatorListAdvancedDto objects to a BindingList of OperatorListSimpleDto
            // requires the advanced type to be assignable to the simple one, so consumers see the
            // entries through the simple type. OperatorValue equals OperatorName in all six
            // entries, and "=" is the only default.
            var returnCollection = new BindingList<OperatorListSimpleDto>
            {
                new OperatorListAdvancedDto()
                {
                    OperatorName = "=",  OperatorDescription ="Equal To (=)" , OperatorValue ="=", IsDefaultProperty = true
                },
                new OperatorListAdvancedDto()
                {
                    OperatorName = "<>",  OperatorDescription ="Does Not Equal (<>)" , OperatorValue ="<>"
                },

                new OperatorListAdvancedDto()
                {
                     OperatorName = "<",  OperatorDescription ="Less Than (<)" , OperatorValue ="<"
                },

                new OperatorListAdvancedDto()
                {
                      OperatorName = "<=",  OperatorDescription ="Less Than or Equal To (<=)" , OperatorValue ="<="
                },

                  new OperatorListAdvancedDto()
                {
                    OperatorName = ">",  OperatorDescription ="Greater Than (>)" , OperatorValue =">"
                },

                  new OperatorListAdvancedDto()
                {
                    OperatorName = ">=",  OperatorDescription ="Greater Than or Equal To (>=)" , OperatorValue =">="
                },
            };
            return returnCollection;
        }
    }
}
