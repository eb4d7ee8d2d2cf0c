/*
 * Builds a MEF-exported list-maintenance screen for DepositDto items. InitializeStart creates a
 * DepositsParentViewModel from VmSvcPkg and initializes it against this control. Only if that
 * succeeds does it hand the view model to the base class, set the title, configure the button bar
 * and sort the grid.
 */
using Telerik.WinControls.UI;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Shared.DTOs.Settings;
using System.ComponentModel.Composition;
using System.ComponentModel;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Client.Common.UserControls.Frame
{
	/// <summary>
	/// Each import receives its own new instance.
	/// </summary>
	[PartCreationPolicy(CreationPolicy.NonShared)]
	[Export]
	public class DepositsParentUserControl : MtListMaintParentUserControl
	{

		private IListMaintParentViewModel<DepositDto> SourceVm { get; set; }

		public DepositsParentUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
		}
		protected override IResult InitializeStart(object[] args)
		{
			SourceVm = new DepositsParentViewModel(VmSvcPkg);
			var result = SourceVm.Initialize(this);
			// On error the base class never gets the view model, and the title, buttons and sort
			// stay unset.
			if (result.IsError) return result;

			SetSourceViewModel(SourceVm);

			WindowTitle = "Deposits";
			SetupButtons();

			gvList.SetSort<DepositDto>();
			return result;
		}
	

		private void SetupButtons()
		{
			// Add, edit and delete are each enabled and tied to their own security key.
			var buttonSettings = new ListMaintButtonBarSettingsDto
			{
				AllowAdd = true,
				AllowEdit = true,
				AllowDelete = true,

				AddSecurityKeyword = Enum.SecurityKey.DepositAdd,
				EditSecurityKeyword = Enum.SecurityKey.DepositEdit,
				DeleteSecurityKeyword = Enum.SecurityKey.DepositDelete
			};

			SetVisibleButtons(buttonSettings);
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the container from InitializeComponent, which owns rmbMenu.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer Code
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.rmbMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
			this.ButtonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).BeginInit();
			this.SuspendLayout();
			// 
			// pbListSettings
			// 
			this.pbListSettings.RootElement.EnableBorderHighlight = false;
			this.pbListSettings.RootElement.EnableFocusBorder = false;
			// 
			// DepositsParentUserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "DepositsParentUserControl";
			this.ButtonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbListSettings)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		#endregion


		private System.ComponentModel.IContainer components;
		private RadContextMenu rmbMenu;
	}
}
