using prironor.Enum;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// A search request sent to a workspace list: the kind of search, the criteria key of its
    /// results, and whether the search dialog closes once the list has reloaded. A request made
    /// with no arguments reloads with the criteria key left empty.
    /// </summary>
    public class SearchRequestDto : DtoBase
    {
        public SearchRequestDto()
        {
        }

        public SearchRequestDto(QuerySearchTypeEnum searchType, string criteriaKey, bool isAutoClose)
        {
            SearchType = searchType;
            CriteriaKey = criteriaKey;
            IsAutoClose = isAutoClose;
        }

        public QuerySearchTypeEnum SearchType { get; set; }
        public string CriteriaKey { get; set; }
        public bool IsAutoClose { get; set; }
    }
}
