/*
 * Builds the parenthesis choices for advanced-criteria rows. The first parameter picks left or
 * right brackets, and the list holds an empty entry plus one, two and three brackets of that side.
 */
using prironor.DataAccess.Base;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Queries;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccessCustom.Services
{
    [Export(typeof(IDataAccessService<AdvCriteriaParenthesisListDto>))]
    public class AdvCriteriaParenthesisListDataAccessService : DataAccessServiceBase<AdvCriteriaParenthesisListDto>
    {
        public override BindingList<AdvCriteriaParenthesisListDto> GetCollection(object[] parameterValues)
        {
            string parenthesis;
            string parenthesisTwo;
            string parenthesisThree;
            // Only an exact "L" gives opening brackets, and any other value, such as "R" or "l",
            // gives closing ones. A null or empty array, or a null first element, throws before
            // any list is built.
            if (parameterValues[0].ToString() == "L")
            {
                parenthesis = "(";
                parenthesisTwo = "((";
                parenthesisThree = "(((";
            }
            else
            {
                parenthesis = ")";
                parenthesisTwo = "))";
                parenthesisThree = ")))";
            }

            // The empty entry is the default, so a row starts with no bracket. Each bracket entry
            // uses the same text as its value and its display name.
            var data = new BindingList<AdvCriteriaParenthesisListDto>
            {
                new AdvCriteriaParenthesisListDto{DataValue = "", DisplayName = "", IsDefaultProperty = true},
                new AdvCriteriaParenthesisListDto{DataValue = parenthesis, DisplayName = parenthesis, IsDefaultProperty = false},
                new AdvCriteriaParenthesisListDto{DataValue = parenthesisTwo, DisplayName = parenthesisTwo, IsDefaultProperty = false},
                new AdvCriteriaParenthesisListDto{DataValue = parenthesisThree, DisplayName = parenthesisThree, IsDefaultProperty = false}
            };

            return data;
        }
    }
}
