/*
 * Shows the column list of one view for maintenance, driven by a parent list view model.
 * InitializeStart takes the view, builds and initializes the view model, and only on success
 * attaches it to the base list, sets the title, button bar and grid sort. For a system view the
 * editing buttons are turned off and the note label is shown instead.
 */
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.UserControls.Workspace
{
	public partial class ViewColumnsParentUserControl : MtListMaintParentUserControl
	{
		private ViewDto _parentView;
		private ViewDataTDto<ViewDto> _viewData;

		#region Constructor and Initialization

		public ViewColumnsParentUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
		}

		private IListMaintParentViewModel<ViewColumnDataDto> SourceVm { get; set; }

		protected override IResult InitializeStart(object[] args)
		{
			// Exactly one argument of type ViewDataTDto<ViewDto> is expected; anything else
			// returns an invalid-argument error before any field is set.
			if (CheckArgs(args, new[] { typeof(ViewDataTDto<ViewDto>) }) == false)
			{
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
			}

			_viewData = (ViewDataTDto<ViewDto>)args[0];
			_parentView = _viewData.Value;
			SourceVm = new ViewColumnsParentViewModel(VmSvcPkg, _parentView);
			var initializeResult = SourceVm.Initialize(this);
			// On a failed initialize the error is returned at once, so the view model is never
			// attached and the buttons and sort stay unset.
			if (initializeResult.IsError) { return initializeResult; }

			SetSourceViewModel(SourceVm);
			WindowTitle = $"View Columns: {_parentView.ViewName}";

			SetupButtons();

			gvList.SetSort<ViewColumnDataDto>();
			return initializeResult;
		}

		private void SetupButtons()
		{
			// Every editing action follows the one flag: a system view gets none of move, add,
			// edit, copy or delete, and the note label is shown at the same time.
			var buttonSettings = new ListMaintButtonBarSettingsDto
			{
				AllowMove = !_parentView.IsSystem,
				AllowAdd = !_parentView.IsSystem,
				AllowEdit = !_parentView.IsSystem,
				AllowCopy = !_parentView.IsSystem,
				AllowDelete = !_parentView.IsSystem
			};
			SetVisibleButtons(buttonSettings);
			lblSystemViewNote.Visible = _parentView.IsSystem;
		}

		#endregion
	}
}
