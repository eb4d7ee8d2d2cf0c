/*
 * Hosts the member-relationship list in the shared list-maintenance parent control.
 * InitializeStart takes a MemberDataContainer, builds a MemberRelParentViewModel with a remote
 * record service resolved through MEF, and then sets up the button bar and context menu. When the
 * container's reference data holds a relationship-type entry, add and delete are turned off but
 * edit stays available.
 */
using System.ComponentModel;
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using Telerik.WinControls.UI;

namespace prironor.Client.Members.UserControls
{
  public partial class MemberRelParentUserControl : MtListMaintParentUserControl
  {
    /// <summary>
    /// Set only in InitializeStart, before SetupButtons reads it; stays false when reference data
    /// is null or has no relationship-type key.
    /// </summary>
    private bool _isAssociationLocked;

    public MemberRelParentUserControl()
    {
      InitializeComponent();
    }

    private IListMaintParentViewModel<MemberRelDto> SourceVm { get; set; }

    protected override IResult InitializeStart(object[] args)
    {
      if (!CheckArgs(args, new[] { typeof(MemberDataContainer) }))
      {
        return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
      }

      var container = (MemberDataContainer)args[0];

      if (container.ReferenceData != null && container.ReferenceData.ContainsKey(ReferenceDataType.RelationshipType))
      {
        _isAssociationLocked = true;
      }
      
      var svc = MefService.GetExportedValue<IRemoteRecordService>();
      SourceVm = new MemberRelParentViewModel(VmSvcPkg, container, svc);

      var result = SourceVm.Initialize(this);
      // On an error the result is returned before SetSourceViewModel, so the buttons and context
      // menu are never set up.
      if (result.IsError)
      {
        return result;
      }

      SetSourceViewModel(SourceVm, true);
      WindowTitle = MenuTextEnum.MemberRels.Text;

      // Must run after the lock flag is computed above, since the button settings read it.
      SetupButtons();
      SetupContextMenu();
      gvList.SetSort<MemberRelDto>();

      return result;
    }

    private void SetupButtons()
    {
      var buttonSettings = new ListMaintButtonBarSettingsDto
      {
        AllowAdd = !_isAssociationLocked,
        AllowEdit = true,
        AllowDelete = !_isAssociationLocked,
        AddSecurityKeyword = SecurityKey.MemberRelAdd,
        EditSecurityKeyword = SecurityKey.MemberRelEdit,
        DeleteSecurityKeyword = SecurityKey.MemberRelDelete
      };

      SetVisibleButtons(buttonSettings);
    }

    private void SetupContextMenu()
    {
      // Without member-edit permission no Open Member item is added and the grid menu is neither
      // activated nor hooked.
      if (!SecuritySvc.CheckAllowed(SecurityKey.MemberEdit, false))
      {
        return;
      }

      var open = new RadMenuItem("Open Member")
      {
        IsChecked = false
      };

      open.Click += (_, __) =>
      {
        // Repeats the single-row check made in DropDownOpening.
        if (gvList.IsOneRowSelected)
        {
          ((MemberRelParentViewModel)SourceVm).OpenSelectedMember();
        }
      };

      gvList.GetContextMenu().Items.Add(open);
      gvList.ActivateContextMenu();
      gvList.GetContextMenu().DropDownOpening += DropDownOpening;
    }

    private void DropDownOpening(object sender, CancelEventArgs e)
    {
      // Cancelling suppresses the whole menu when zero or several rows are selected.
      if (!gvList.IsOneRowSelected)
      {
        e.Cancel = true;
      }
    }
  }
}
