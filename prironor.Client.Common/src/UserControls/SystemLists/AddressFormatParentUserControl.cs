/*
 * Shows an address-format list maintenance screen. On start it builds a view model from the
 * inherited service package and initializes it. Only if that succeeds is it bound as the list
 * source, the button bar configured and the grid sort applied. MEF exports a new instance for each
 * import.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.UserControls.SystemLists
{
  [Export]
  [PartCreationPolicy(CreationPolicy.NonShared)]
  public class AddressFormatParentUserControl : MtListMaintParentUserControl
  {
    public AddressFormatParentUserControl()
    {
      InitializeComponent();
      this.SetTransparentBackground();
    }

    IListMaintParentViewModel<AddressFormatDto> SourceVm { get; set; }

    /// <summary>
    /// A failed view-model initialization is returned as is, before binding, so the buttons and
    /// sort stay unconfigured.
    /// </summary>
    protected override IResult InitializeStart(object[] args)
    {
      this.SourceVm = new prironor.Client.Common.ViewModels.SystemLists.AddressFormatParentViewModel(this.VmSvcPkg);
      // The control passes itself as owner and an empty argument array; the incoming args are not
      // forwarded.
      prironor.Shared.Interfaces.Exceptions.IResult result = this.SourceVm.Initialize(this, Array.Empty<object>());
      if (result.IsError)
        return result;
      this.SetSourceViewModel<AddressFormatDto>(this.SourceVm, true);
      this.SetupButtons();
      // Sorting is set up after the source view model is bound.
      this.gvList.SetSort<AddressFormatDto>();
      return result;
    }

    private void SetupButtons()
    {
      // Edit is enabled, but the button is still gated by the CHG_ADDRESS_FORMAT security keyword.
      ListMaintButtonBarSettingsDto buttonSecurity = new ListMaintButtonBarSettingsDto() { AllowEdit = true, EditSecurityKeyword = SecurityKey.CHG_ADDRESS_FORMAT };
      this.SetVisibleButtons(buttonSecurity);
    }

    protected override void Dispose(bool disposing)
    {
      if(disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    private System.ComponentModel.IContainer components = null;
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = AutoScaleMode.None;
    }
    #endregion  Component Designer generated code
  }
}
