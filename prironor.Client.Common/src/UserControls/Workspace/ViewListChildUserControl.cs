/*
 * Edits one view record in the views maintenance screen: its name, the active and default toggles,
 * and the saved query that runs automatically. InitializeStart needs the shared save/close buttons
 * and the view data, builds the child view model and hooks its record-changed event. Each record
 * change then rebinds the editors and the Save button to the new record. The whole control is
 * enabled only while the view model is in edit mode, and the Columns and Preview buttons hand off
 * to the view model.
 */
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace prironor.Client.Common.UserControls.Workspace
{
	public partial class ViewListChildUserControl : MtListMaintChildUserControl
	{
		private ISaveCloseButtonControl _saveCloseButtons;
		private ViewDataViewMaintDto _viewData;
		#region Constructor and Initialization

		public ViewListChildUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
		}

		private ViewListChildViewModel SourceVm { get; set; }

		/// <summary>
		/// Bindings are removed first so the editors and the Save button never stay tied to the
		/// previous record; when the new record is null they remain unbound.
		/// </summary>
		protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
		{
			//clear previous bindings
			BindingService.Remove(_saveCloseButtons.SaveButton);

			BindingService.Remove(tbViewName);
			BindingService.Remove(tgActive);
			BindingService.Remove(tgDefault);

			if (SourceVm.RecordToEdit != null)
			{
				BindingService.Set(tbViewName, nameof(tbViewName.Text), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.ViewName);
				BindingService.Set(tgActive, nameof(tgActive.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsActive);
				BindingService.Set(tgDefault, nameof(tgDefault.Value), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault);
				// One-way binding: Save is enabled only while the record has unsaved changes.
				BindingService.SetOneWay(_saveCloseButtons.SaveButton, nameof(_saveCloseButtons.SaveButton.Enabled), SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
			}
		}

		protected override IResult InitializeStart(object[] args)
		{
			// Argument order matters: the save/close button control first, then the view data.
			if (CheckArgs(args, new[] { typeof(ISaveCloseButtonControl), typeof(ViewDataViewMaintDto) }) == false)
			{
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
			}

			_saveCloseButtons = (ISaveCloseButtonControl)args[0];
			_viewData = (ViewDataViewMaintDto)args[1];
			SourceVm = new ViewListChildViewModel(VmSvcPkg, _viewData);
			var initializeResult = SourceVm.Initialize(this);
			// Only past this check is the record-changed handler hooked, and by then
			// _saveCloseButtons is assigned, which the handler reads.
			if (initializeResult.IsError) { return initializeResult; }

			// hook events
			SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

			// ui stuff
			SetupButtons();
			SetupToolTips();

			return initializeResult;
		}

		protected override IResult InitializeDataBindings()
		{
			// DisplayMember is set before the list is bound so items show by their display value;
			// the selected query binds two-way to the view model.
			ddQueries.DisplayMember = nameof(SavedQueryDto.DisplayValueProperty);
			BindingService.Set(ddQueries, nameof(ddQueries.DataSource), SourceVm, () => SourceVm.SavedQueryList);
			BindingService.Set(ddQueries, nameof(ddQueries.SelectedValue), SourceVm, () => SourceVm.SelectedSavedQuery);
			// The whole control follows IsEditMode one-way, so its editors are disabled outside
			// edit mode.
			BindingService.SetOneWay(this, nameof(this.Enabled), SourceVm, () => SourceVm.IsEditMode);
			return new Ok();
		}

		protected override IResult InitializeValidation(ref List<ValidationRule> rules)
		{
			// The only rule: the view name fails validation when its text is null or empty.
			var viewNameRule = new ValidationRule
			{
				TargetControl = tbViewName,
				ErrorMessage = "Please enter a value.",
				ValidationTest = () => !string.IsNullOrEmpty(tbViewName.Text)
			};
			rules.Add(viewNameRule);

			return new Ok();
		}

		#endregion

		public override IListMaintChildViewModelBase GetSourceViewModel() => SourceVm;

		/// <summary>
		/// Cancel text follows the child edit mode; Columns and Preview delegate to the view model
		/// through ClickSecure.
		/// </summary>
		private void SetupButtons()
		{
			// configure cancel/save buttons on childEditModeChanged
			SourceVm.OnChildRecordEditModeChanged += (sender, args) => _saveCloseButtons.SetListMaintCancelText(args.IsEditMode);

			// configure buttons to load columns and preview
			btnColumns.ClickSecure += (b, e) => SourceVm.OpenColumnList();
			btnPreview.ClickSecure += (b, e) => SourceVm.OpenPreview();
		}

		private void SetupToolTips()
		{
			ddQueries.ToolTipText = "Sets the saved query that will run automatically when the View is first opened.";
		}
	}
}
