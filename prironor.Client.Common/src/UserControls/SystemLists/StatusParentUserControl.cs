using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.Client.Common.UserControls.SystemLists
{
	#region StatusParentUserControl

	/// <summary>
	/// NonShared: MEF creates a new control for every import, so no two screens share one instance
	/// or its view model.
	/// </summary>
	[Export]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class StatusParentUserControl : MtListMaintParentUserControl
	{
		#region Constructors


		public StatusParentUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Hides the base SourceVm with a typed one. The base class only learns of the view model
		/// through SetSourceViewModel.
		/// </summary>
		private new IListMaintParentViewModel<StatusCodeListDto> SourceVm { get; set; }

		#endregion


		#region Methods

		/// <summary>
		/// Returns early if the view model fails to initialize. The base then never gets that view
		/// model and no buttons are set up.
		/// </summary>
		protected override IResult InitializeStart(params object[] args)
		{
			SourceVm = new StatusParentViewModel(VmSvcPkg);
			IResult res = SourceVm.Initialize(this);
			if (res.IsError) return res;

			//set which viewmodel to use for this usercontrol
			SetSourceViewModel(SourceVm);

			//set up the button bars - add, edit, delete, copy, etc.
			SetupButtons();

			//apply the grid sort
			gvList.SetSort<StatusCodeListDto>();

			return res;
		}



		private void SetupButtons()
		{
			// Copy is gated by the same create permission as Add. Edit is gated by a separate
			// keyword.
			var settings = new ListMaintButtonBarSettingsDto()
			{
				AllowAdd = true,
				AllowEdit = true,
				AllowDelete = true,
				AllowCopy = true,
				AddSecurityKeyword = SecurityKey.ADD_STATUS_CODE,
				EditSecurityKeyword = SecurityKey.CHG_STATUS_CODE,
				DeleteSecurityKeyword = SecurityKey.DEL_STATUS_CODE,
				CopySecurityKeyword = SecurityKey.ADD_STATUS_CODE,
			};

			//enable the buttons based on the settings
			SetVisibleButtons(settings);
		}

		#endregion


		#region component designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		}

		#endregion

	}


	#endregion

}
