using System.ComponentModel;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// Advanced criteria rows staged under one criteria key.
    /// </summary>
    public class CriteriaCollectionDto : DtoBase
    {
        #region Properties

        private string _criteriaKey;
        /// <summary>
        /// The key the rows were staged under.
        /// </summary>
        public string CriteriaKey
        {
            get => _criteriaKey;
            set => SetValue(ref _criteriaKey, value);
        }

        private BindingList<UserCriteriaDto> _userCriteriaList;
        public BindingList<UserCriteriaDto> UserCriteriaList
        {
            get => _userCriteriaList;
            set => SetValue(ref _userCriteriaList, value);
        }

        #endregion Properties
    }
}
