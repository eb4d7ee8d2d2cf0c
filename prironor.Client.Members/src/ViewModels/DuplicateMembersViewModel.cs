/*
 * View model for a duplicate-member warning. The constructor takes the list of matching members
 * and the first view-data argument as the name that was checked. Initialization then builds the
 * warning text from that name, and both values are stored through the base SetValue.
 */
using System.ComponentModel;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Base;
using prironor.Shared.Results;

namespace prironor.Client.Members.ViewModels
{
  public class DuplicateMembersViewModel : MtViewModelBase
  {
    public DuplicateMembersViewModel(VmServicePkg svcPkg, ViewDataListTDto<DuplicateMemberDto> viewData) : base(svcPkg)
    {
      this.DuplicateList = viewData.Value;
      // Args must hold at least one non-null entry, or construction throws here.
      this._checkedName = viewData.Args[0].ToString();
    }

    #region Public Properties

    public BindingList<DuplicateMemberDto> DuplicateList
    {
      get => _duplicateList;
      set => base.SetValue(ref this._duplicateList, value);
    }

    public string DuplicateMessage
    {
      get => this._duplicateMessage;
      set => base.SetValue(ref this._duplicateMessage, value);
    }
    #endregion Public Properties

    #region Private Methods
    protected override IResult OnInitialize(params object[] args)
    {
      // For a checked name ABC, the text reads "ABC already exists in the system as shown below…".
      DuplicateMessage = $"{_checkedName} already exists in the system as shown below. Saving this record may result in duplication.";

      return new Ok();
    }
    #endregion

    #region Fields
    private readonly string _checkedName;
    private BindingList<DuplicateMemberDto> _duplicateList;
    private string _duplicateMessage;
    #endregion Fields
  }
}
