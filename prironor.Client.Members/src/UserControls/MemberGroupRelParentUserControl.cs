/******************************************************************************
Module		:	MemberGroupRelParentUserControl.cs
Date		:	8-June-2019
Host Sys	:	Windows 10 Professional x64, Visual Studio 2017 (v15.9)
Description	:	List/Maint Parent User Control for module Members Group Relationships.
******************************************************************************/

using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.Members;

/// <summary>
/// This name space contains objects of type User Control.
/// </summary>
namespace prironor.Client.Members.UserControls
{
	/// <summary>
	/// List/Maint Parent User Control for module Members Group Relationships.
	/// </summary>
	public class MemberGroupRelParentUserControl : MtListMaintParentUserControl
	{
		/// <summary>
		/// Designer components container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Constructor
		/// </summary>
		public MemberGroupRelParentUserControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// ViewModel
		/// </summary>
		private IListMaintParentViewModel<MemberGroupRelDto> SourceVm { get; set; }

		/// <summary>
		/// UserControl-specific initialize process, called by parent control.
		/// </summary>
		/// <returns>A MtResultBase-derived object.</returns>
		protected override IResult InitializeStart(object[] args)
		{
			// Check parameter count and type.
			if (!CheckArgs(args, typeof(MemberDataContainer))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

			// The cast cannot fail here because CheckArgs has already confirmed one argument of
			// type MemberDataContainer.
			var memberData = (MemberDataContainer) args[0];

			// Create new ViewModel.
			SourceVm = new MemberGroupRelParentViewModel(VmSvcPkg, memberData);

			// Initialize ViewModel. 
			var result = SourceVm.Initialize(this);
			// An error from the ViewModel is returned before any binding, title or button setup,
			// so a failed initialize leaves the control unbound.
			if (result.IsError) return result;

			// Set source ViewModel before binding.
			SetSourceViewModel(SourceVm, true);

			// Set title of this window.
			WindowTitle = MenuTextEnum.MemberGroupRels.Text;

			// Buttons are set up after SetSourceViewModel, so the button bar is configured against
			// a control that already has its ViewModel.
			SetupButtons();

			// Sorting is applied last, once the ViewModel supplies the list that the grid shows.
			gvList.SetSort<MemberGroupRelDto>();

			return result;
		}

		/// <summary>
		/// Helper to setup the List/Maint Button Bar.
		/// </summary>
		private void SetupButtons()
		{
			// The Allow flags only make the buttons eligible; each one is still gated by its
			// security keyword, so a user without the matching key does not get that button.
			var settings = new ListMaintButtonBarSettingsDto
			{
				AllowAdd = true,
				AllowEdit = true,
				AllowDelete = true,
				AddSecurityKeyword = SecurityKey.MbrGrpRelTableAdd,
				EditSecurityKeyword = SecurityKey.MbrGrpRelTableEdit,
				DeleteSecurityKeyword = SecurityKey.MbrGrpRelTableDelete
			};

			// Set visible buttons.
			SetVisibleButtons(settings);
		}

		#region Dispose Logic

		/// <summary>
		/// User control dispose logic.
		/// </summary>
		/// <param name="disposing">True to dispose managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose, not from a
			// finalizer, where managed objects must not be touched.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		}

		#endregion
	}
}
