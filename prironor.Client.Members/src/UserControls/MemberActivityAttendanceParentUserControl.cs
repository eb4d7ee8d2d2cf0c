/******************************************************************************
Module		:	MemberActivityAttendanceParentUserControl.cs
Date		:	19-Dec-2018
Host Sys	:	Windows 10 Professional x64, Visual Studio 2017 (v15.9)
Description	:	List/Maint Parent User Control for module Member Activity Attendance.
******************************************************************************/

using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Settings;

/// <summary>
/// This name space contains objects of type User Control.
/// </summary>
namespace prironor.Client.Members.UserControls
{
	/// <summary>
	/// List/Maint Parent User Control for module Member Activity Attendance.
	/// </summary>
	public class MemberActivityAttendanceParentUserControl : MtListMaintParentUserControl
	{
		/// <summary>
		/// Designer components container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Constructor
		/// </summary>
		public MemberActivityAttendanceParentUserControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// ViewModel
		/// </summary>
		private IListMaintParentViewModel<MemberAttendanceDto> SourceVm { get; set; }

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
			var memberData = (MemberDataContainer)args[0];

			// Create new ViewModel.
			SourceVm = new MemberActivityAttendanceParentViewModel(VmSvcPkg, memberData);

			// Initialize ViewModel. 
			var result = SourceVm.Initialize(this);
			// An error from the ViewModel is returned before binding, title, buttons and sort, so
			// nothing is half set up.
			if (result.IsError) return result;

			// Set source ViewModel before binding.
			SetSourceViewModel(SourceVm, true);

			// Set title of this window.
			WindowTitle = MenuTextEnum.MemberActivities.Text;

			// Must run after SetSourceViewModel: SetupButtons casts SourceVm and calls into it to
			// refresh the grid settings state.
			SetupButtons();

			// Sorting is applied last, once the ViewModel and buttons are in place.
			gvList.SetSort<MemberAttendanceDto>();

			return result;
		}

		/// <summary>
		/// Helper to setup the List/Maint Button Bar.
		/// </summary>
		private void SetupButtons()
		{
			// Unlike the group relationship screen, this bar also offers grid settings, gated by
			// its own security keyword.
			var settings = new ListMaintButtonBarSettingsDto
			{
				AllowAdd = true,
				AllowEdit = true,
				AllowDelete = true,
				AddSecurityKeyword = SecurityKey.MbrActTableAdd,
				EditSecurityKeyword = SecurityKey.MbrActTableEdit,
				DeleteSecurityKeyword = SecurityKey.MbrActTableDelete,
				AllowListSettings = true,
				ListSettingsSecurityKeyword = SecurityKey.NONE,
			};

			// Set visible buttons.
			SetVisibleButtons(settings);

			//Active status for grid settings button 
			((MemberActivityAttendanceParentViewModel)SourceVm).RefreshGridSettingsActiveStatus();
		}

		/// <summary>
		/// User control dispose logic.
		/// </summary>
		/// <param name="disposing">True to dispose managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		}
	}
}
