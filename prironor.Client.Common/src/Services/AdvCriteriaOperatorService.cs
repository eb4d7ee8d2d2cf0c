using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Services;

namespace prironor.Client.Common.Services
{
    [Export(typeof(IAdvCriteriaOperatorService))]
    public class AdvCriteriaOperatorService : MtServiceBase, IAdvCriteriaOperatorService
    {
        #region Constructor and properties

        /// <summary>
        /// AllowAll keeps every operator, AllowAllButLikeNotLike drops any operator containing
        /// LIKE, and AllowEqualNotEqualOnly keeps only = and &lt;&gt;.
        /// </summary>
        private enum RestrictionEnum
        {
            AllowAll, AllowAllButLikeNotLike, AllowEqualNotEqualOnly
        }

        private readonly System.Collections.ObjectModel.Collection<OperatorListAdvancedDto> _masterList;

        [ImportingConstructor]
        public AdvCriteriaOperatorService(IDataService dataSvc)
        {
            DataSvc = dataSvc;
            // The master list is read once at construction; the returned lists keep its order.
            _masterList = DataSvc.GetCollection<OperatorListAdvancedDto>();
        }

        private IDataService DataSvc { get; }
        #endregion

        /// <summary>
        /// Gets the collection of allowable operators for the specified column's criteria. There are some restrictions
        /// imposed, which are noted below.
        /// </summary>
        /// <param name="selectedField">The selected database column</param>
        /// <returns>A BindingList collection of operator value, display value pairs</returns>
        /// <remarks>Because of limited functionality of some columns, some restrictions are placed on
        /// the operators allowed text-based criteria, unidentifier data types, and special requests.
        /// For example, a preference may be set to allow the use of member ID numbers. In this case, no
        /// "Like" comparisons are possible.
        /// 
        /// This is an ever-evolving topic and more restrictions may need to added later.</remarks>
        public BindingList<OperatorListAdvancedDto> GetOperatorList(ColumnDetailDto selectedField)
        {
            var retVal = new BindingList<OperatorListAdvancedDto>();
            RestrictionEnum restriction;
            // Criteria type ids map to restrictions. Text allows everything, integer, currency and
            // generic id allow only equality, and the other listed types exclude LIKE.
            switch (selectedField.CriteriaTypeId)
            {
                case 1: // Text
                    restriction = RestrictionEnum.AllowAll;

                    // But hold the phone! We have some special cases that need checking on text fields, if allowed in preferences

                    // Is special preference ID enable configured, and is our selection the member table?
                    if (selectedField.TableName == "members" &&
                        // The selected column is display id, so these restrictions apply to it exclusively
                        selectedField.ColumnName.StartsWith("display_id") &&
                        DataSvc.GetPreference(Preference.UseMemberDisplayId).PreferenceValue == "Y")
                    {
                        // All but "Like" not "Like", because we can't use wildcards against numbers.
                        restriction = RestrictionEnum.AllowAllButLikeNotLike;
                    }

                    break;
                case 2: // Date
                case 5: // Count of families/members in query/filter for display
                case 6: // Select from query/filter list containing ID and display name
                case 7: // Select from picklist
                case 9: // Counter implementation
                case 10: // Y/N checkbox
                case 11: // Select family head display name from families current in query/filter
                case 12: // Select member first/last name from members current in query/filter
                    restriction = RestrictionEnum.AllowAllButLikeNotLike;
                    break;
                case 3: // Integer
                case 4: // Numeric currency
                case 13: // Generic ID
                    restriction = RestrictionEnum.AllowEqualNotEqualOnly;
                    break;
                default:
                    // Unlisted ids above 99 get equality only; any other unlisted id gets
                    // everything but LIKE.
                    restriction = selectedField.CriteriaTypeId > 99 ? RestrictionEnum.AllowEqualNotEqualOnly : RestrictionEnum.AllowAllButLikeNotLike;
                    break;
            }

            foreach (var operDto in _masterList)
            {
                switch (restriction)
                {
                    case RestrictionEnum.AllowAll:
                        retVal.Add(operDto);
                        break;
                    case RestrictionEnum.AllowAllButLikeNotLike:
                        // The match ignores case, so both LIKE and NOT LIKE, in any case, are
                        // removed.
                        if (!operDto.OperatorValue.ToUpper().Contains("LIKE")) retVal.Add(operDto);
                        break;
                    case RestrictionEnum.AllowEqualNotEqualOnly:
                        // Operator values must match exactly, so variants such as "!=" or padded
                        // text are excluded.
                        if (operDto.OperatorValue == "=" || operDto.OperatorValue == "<>") retVal.Add(operDto);
                        break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets the collection of allowable operator list restricted to equal or not equal only
        /// </summary>
        /// <param name="selectedField">The selected database column</param>
        /// <returns>A BindingList collection of operator value, display value pairs</returns>
        /// <remarks>Because of limited functionality of some columns, some restrictions are placed on
        /// the operators allowed text-based criteria, unidentifier data types, and special requests.
        /// For example, a preference may be set to allow the use of member ID numbers. In this case, no
        /// "Like" comparisons are possible.
        /// 
        /// This is an ever-evolving topic and more restrictions may need to added later.</remarks>
        public BindingList<OperatorListAdvancedDto> RestrictOperatorListToEqualNotEqual(ColumnDetailDto selectedField)
        {
            var origOperList = GetOperatorList(selectedField);
            var newOperList = new BindingList<OperatorListAdvancedDto>();
            // This filters the already restricted list, so it can only narrow it. A field whose
            // list has no = or <> gives an empty result.
            foreach (var item in origOperList.Where(p => p.OperatorValue == "=" || p.OperatorValue == "<>"))
                newOperList.Add(item);
            return newOperList;
        }
    }
}
