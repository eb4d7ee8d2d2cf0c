/*
 * Exported for MEF composition, this view model adds nothing to MtViewModelBase beyond passing it
 * the service package and answering initialisation.
 */
using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Mef;

namespace prironor.Client.Members.ViewModels
{
    /// <summary>
    /// Has no state or setup; initialisation always succeeds.
    /// </summary>
    [Export]
    public class MemberCommentsViewModel : MtViewModelBase
    {
        public MemberCommentsViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        /// <summary>
        /// Any arguments passed in are ignored, so callers may supply none or many.
        /// </summary>
        protected override IResult OnInitialize(params object[] args)
        {
            return new Ok();
        }
    }
}
