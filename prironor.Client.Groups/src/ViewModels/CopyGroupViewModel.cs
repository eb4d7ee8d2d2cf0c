/*
 * Holds the CopyGroupDto that the caller supplies as CopySettings. On initialization it calls
 * SetClean on that DTO and reports success, and it loads nothing itself.
 */
using prironor.Shared.Base;
using prironor.Shared.DTOs.Group;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Groups.ViewModels
{
    public class CopyGroupViewModel : MtViewModelBase
    {
        public CopyGroupViewModel(Shared.DTOs.General.VmServicePkg svcPkg, CopyGroupDto copyData) : base(svcPkg)
        {
            this.CopySettings = copyData;
        }
        public CopyGroupDto CopySettings { get; set; }

        #region overrides

        /// <summary>
        /// Always returns Ok and ignores args. It throws if CopySettings was set to null.
        /// </summary>
        protected override IResult OnInitialize(object[] args)
        {
            this.CopySettings.SetClean();
            return new Ok();
        }
        #endregion overrides
    }
}
