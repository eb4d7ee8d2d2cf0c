using System.ComponentModel;
using prironor.Shared.Attributes;

namespace prironor.Shared.DTOs.Queries
{
    /// <summary>
    /// The criteria of a user's last search in a workspace, report or document, loaded back as query lines
    /// when the search reopens.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetLastCriteria", "pvUser_Sec_Id", "pvWorkspace_Type_Id", "pvReport_Id", "pvDocument_Id")]
    [CachableCollection(false)]
    public class LastCriteriaDto : QueryCriteriaDto
    {
        #region Properties

        private int _queryTypeId;
        /// <summary>
        /// Basic or advanced (QuerySearchTypeEnum), the same for every line of one search.
        /// </summary>
        [DbColumn("query_type_id")]
        [Browsable(false)]
        public int QueryTypeId
        {
            get => _queryTypeId;
            set => SetValue(ref _queryTypeId, value);
        }

        #endregion Properties
    }
}
