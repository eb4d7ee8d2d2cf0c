using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;

namespace prironor.Client.Common.ViewModels.Frame
{
    /// <summary>
    /// Used to drive the DepositsParentPage. Inherits from MtListMaintParentViewModel, which contains
    /// almost everything the view model needs to support the user control. Added is the
    /// OnInitialize method which is required during construction. Any code needed to 
    /// support form and validation changes would be added as well.
    /// </summary>
    public class DepositsParentViewModel : MtListMaintParentViewModel<DepositDto>
    {
        public DepositsParentViewModel(VmServicePkg svcPkg) : base(svcPkg) { }

        /// <summary>
        /// A load failure is returned as a DbError instead of thrown, so the caller decides how to
        /// report it.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                RecordList = DataSvc.GetCollection<DepositDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }
            return new Ok();
        }

        public override void SaveCompleted()
        {
            //Nothing needed here.
        }
    }
}
