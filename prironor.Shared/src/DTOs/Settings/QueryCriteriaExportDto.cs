using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// Advanced criteria written to or read from an XML file, so a query can move between databases.
    /// </summary>
    public class QueryCriteriaExportDto : DtoBase
    {
        #region Properties

        private string _criteriaName;
        /// <summary>
        /// Name of the query the criteria came from.
        /// </summary>
        public string CriteriaName
        {
            get => _criteriaName;
            set => SetValue(ref _criteriaName, value);
        }

        private QueryCriteriaDto[] _criterias;
        public QueryCriteriaDto[] Criterias
        {
            get => _criterias;
            set => SetValue(ref _criterias, value);
        }

        #endregion Properties
    }
}
