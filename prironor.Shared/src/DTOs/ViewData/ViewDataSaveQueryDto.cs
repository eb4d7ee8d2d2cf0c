/*
 * Carries the query being saved, the bindable collection of user criteria behind it and the search
 * type. CurrentQuery can be replaced after construction, but the criteria collection reference and
 * the search type cannot.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.ComponentModel;

    using Enum = prironor.Enum;

    using Queries;

    public class ViewDataSaveQueryDto : ViewDataDto
    {
        public ViewDataSaveQueryDto(SavedQueryDto currentQuery, BindingList<UserCriteriaDto> userCriteriaCollection, Enum.QuerySearchTypeEnum searchType)
        {
            this.CurrentQuery = currentQuery;
            this.UserCriteriaCollection = userCriteriaCollection;
            this.SearchType = searchType;
        }

        #region Properties
        public SavedQueryDto CurrentQuery { get; set; }
        public BindingList<UserCriteriaDto> UserCriteriaCollection { get; }
        public Enum.QuerySearchTypeEnum SearchType { get; }
        #endregion Properties
    }
}
