/*
 * View model that keeps a caller-supplied CopyMemberDto as its copy settings and, when its
 * initialization hook runs, calls SetClean on those settings.
 */
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Base;
using prironor.Shared.Results;

namespace prironor.Client.Members.ViewModels
{
  public class CopyMemberViewModel : MtViewModelBase
  {
    #region Public Properties

    public CopyMemberDto CopySettings { get; set; }
    #endregion Public Properties

    #region Public Methods

    public CopyMemberViewModel(VmServicePkg svcPkg, CopyMemberDto copyData) : base(svcPkg)
    {
      this.CopySettings = copyData;
    }
    #endregion

    #region Private Methods
    protected override IResult OnInitialize(object[] args)
    {
      CopySettings.SetClean();

      // Initialization cannot fail here, so an Ok result is always returned.
      return new Ok();
    }
    #endregion
  }
}
