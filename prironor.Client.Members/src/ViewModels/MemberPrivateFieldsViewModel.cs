using System;
using AgileObjects.AgileMapper.Extensions;
using prironor.Client.Members.Services;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Members.ViewModels
{
    /// <summary>
    /// View model for the member's private fields and their comments.
    /// </summary>
    public class MemberPrivateFieldsViewModel : MtViewModelBase
    {
        #region Private Fields

        private PrivateFieldDataDto _privateFieldData;
        private PrivateFieldDataDto _originalPrivateFieldData;

        #endregion

        #region Constructors

        public MemberPrivateFieldsViewModel(VmServicePkg svcPkg, MemberDataContainer memberData) : base(svcPkg)
        {
            MemberData = memberData;
        }

        #endregion

        #region Public Properties

        private MemberDataContainer MemberData { get; }

        /// <summary>
        /// The record the control binds to. It stays the same object for the life of the view
        /// model; a cancel copies the saved values back into it.
        /// </summary>
        public PrivateFieldDataDto PrivateFieldData
        {
            get => _privateFieldData;
            private set => SetValue(ref _privateFieldData, value);
        }

        #endregion

        #region Public Methods

        protected override IResult OnInitialize(object[] args)
        {
            var memberId = MemberData.GeneralData?.MemberId ?? 0;

            try
            {
                // A new member has no stored private fields yet, so an empty record is used.
                PrivateFieldData = memberId == 0 ? null : DataSvc.Get<PrivateFieldDataDto>(memberId);
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            if (PrivateFieldData == null)
            {
                PrivateFieldData = new PrivateFieldDataDto();
            }

            // The snapshot is taken after SetClean so a later cancel restores a clean state.
            PrivateFieldData.SetClean();
            _originalPrivateFieldData = PrivateFieldData.DeepClone();

            return new Ok();
        }

        /// <summary>
        /// Saves the record; on success the saved values become the ones a cancel returns to.
        /// </summary>
        public bool SaveChanges()
        {
            var result = DataSvc.Update(PrivateFieldData);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            PrivateFieldData.SetClean();
            _originalPrivateFieldData = PrivateFieldData.DeepClone();
            return true;
        }

        public void CancelChanges()
        {
            _originalPrivateFieldData.Map().Over(PrivateFieldData);
            PrivateFieldData.SetClean();
        }

        #endregion
    }
}
