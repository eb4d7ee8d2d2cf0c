/*
 * Provides the two list-maintenance screens for association types: a parent control that shows the
 * list and its button bar, and a child control that edits one record. The parent gets a merge
 * service through MEF, builds its view model with it, passes that model to the base with
 * SetSourceViewModel, and then sets up the buttons and the grid sort. The child takes a save/close
 * button control as its first argument and creates its own view model. Whenever that model's
 * record to edit changes, the child rebinds its name field, default toggle and save button. The
 * child's validation requires a non-empty name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Mef;

namespace prironor.Client.Common.UserControls.SystemLists
{
	[Export]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class AssociationTypeParentUserControl : MtListMaintParentUserControl
	{
		private IContainer components;

		public AssociationTypeParentUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
		}

		private IListMaintParentViewModel<prironor.Shared.DTOs.Picklists.AssociationTypeListDto> SourceVm { get; set; }
		
		/// <summary>
		/// The view model is initialized before it is handed to the base. If Initialize reports an
		/// error, the method returns it at once and leaves the buttons and grid sort unset.
		/// </summary>
		protected override IResult InitializeStart(object[] args)
		{
			var mergeService = MefService.GetExportedValue<IMergeService>();
			SourceVm = new AssociationTypeParentViewModel(VmSvcPkg, mergeService);
			var status = SourceVm.Initialize(this);
			if (status.IsError) return status;

			SetSourceViewModel(SourceVm, true);

			SetupButtons();
            gvList.SetSort<prironor.Shared.DTOs.Picklists.AssociationTypeListDto>();
            return status;
		}

		private void SetupButtons()
		{
			// Copy uses the same security key as add, and merge uses the same key as edit, so
			// there are only three distinct keys among the five buttons.
			var buttonSettings = new ListMaintButtonBarSettingsDto
			{
				AllowAdd = true,
				AllowEdit = true,
				AllowDelete = true,
				AllowCopy = true,
				AllowMerge = true,
				AddSecurityKeyword = SecurityKey.ADD_REL_TYPE,
				EditSecurityKeyword = SecurityKey.CHG_REL_TYPE,
				DeleteSecurityKeyword = SecurityKey.DEL_REL_TYPE,
				CopySecurityKeyword = SecurityKey.ADD_REL_TYPE,
				MergeSecurityKeyword = SecurityKey.CHG_REL_TYPE,
			};
			SetVisibleButtons(buttonSettings);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			AutoScaleMode = AutoScaleMode.None;
		}
	}

	[Export]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class AssociationTypeChildUserControl : MtListMaintChildUserControl 
	{
		private ISaveCloseButtonControl _saveCloseButtons;
		private IContainer components;
		private ToolTip toolTip1;
		private MtLabel lblName;
		private MtTextBoxControl tbName;
		private MtToggle tgIsDefault;
		private MtLabel lblDefault;

		public AssociationTypeChildUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
		}

		private AssociationTypeChildViewModel SourceVm { get; set; }

		/// <summary>
		/// Old bindings are removed first so that switching records does not leave controls tied to
		/// the previous record. When RecordToEdit becomes null, the controls stay unbound.
		/// </summary>
		protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
		{
			BindingService.Remove(_saveCloseButtons.SaveButton);
			BindingService.Remove(tbName);
			BindingService.Remove(tgIsDefault);

			if (SourceVm.RecordToEdit != null)
			{
				BindingService.Set(tbName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.AssociationTypeName, DataSourceUpdateMode.OnPropertyChanged, true);
				BindingService.Set(tgIsDefault, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault, DataSourceUpdateMode.OnPropertyChanged, true);
				// The one-way binding to IsDirty keeps Save disabled until the bound record
				// reports a change.
				BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
			}
		}
		
		protected override IResult InitializeStart(object[] args)
		{
			// The first argument must be an ISaveCloseButtonControl. Otherwise an invalid-argument
			// error is returned before any view model is created.
			if (!CheckArgs(args, typeof(ISaveCloseButtonControl))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
			_saveCloseButtons = (ISaveCloseButtonControl)args[0];

			SourceVm = new AssociationTypeChildViewModel(VmSvcPkg);
			var status = SourceVm.Initialize(this);
			if (status.IsError) return status;

			// This handler is attached only after Initialize succeeds, so a failed start never
			// rebinds fields.
			SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

			SetupButtons();
			return status;
		}

		protected override IResult InitializeDataBindings()
		{
			// The whole control, including its child fields, is enabled only while the view model
			// is in edit mode.
			BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);
			return new Ok();
		}

		protected override IResult InitializeValidation(ref List<ValidationRule> rules)
		{
			// Only null or empty text fails this rule, so a name made of spaces passes.
			var rule = new ValidationRule { TargetControl = tbName, ErrorMessage = "Please enter a value.", ValidationTest = () => !string.IsNullOrEmpty(tbName.Text) };
			rules.Add(rule);

			return new Ok();
		}

		public override IListMaintChildViewModelBase GetSourceViewModel()
		{
			return SourceVm;
		}

		private void SetupButtons()
		{
			// Each edit-mode change updates the Cancel button text on the shared save/close
			// buttons.
			SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
			{
				_saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
			};
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			toolTip1 = new ToolTip(components);
			lblName = new MtLabel();
			tbName = new MtTextBoxControl();
			tgIsDefault = new MtToggle();
			lblDefault = new MtLabel();
			((ISupportInitialize)lblName).BeginInit();
			((ISupportInitialize)tbName).BeginInit();
			((ISupportInitialize)tgIsDefault).BeginInit();
			((ISupportInitialize)lblDefault).BeginInit();
			SuspendLayout();
			// 
			// lblName
			// 
			lblName.AutoSize = false;
			lblName.Font = new Font("Segoe UI", 8.25F);
			lblName.ForeColor = Color.Black;
			lblName.Location = new Point(6, 3);
			lblName.Name = "lblName";
			lblName.Size = new Size(65, 20);
			lblName.TabIndex = 179;
			lblName.Text = "Name";
			lblName.TextAlignment = ContentAlignment.MiddleRight;
			lblName.ThemeName = "ControlDefault";
			lblName.ToolTipText = null;
			// 
			// tbName
			// 
			tbName.IsReadOnlyMt = false;
			tbName.Location = new Point(77, 3);
			tbName.MaxLength = 100;
			tbName.Name = "tbName";
			tbName.ShowNullText = true;
			tbName.Size = new Size(212, 20);
			tbName.TabIndex = 0;
			tbName.ThemeName = "ControlDefault";
			tbName.ToolTipText = null;
			// 
			// tgIsDefault
			// 
			tgIsDefault.Location = new Point(77, 29);
			tgIsDefault.Name = "tgIsDefault";
			tgIsDefault.OffText = "NO";
			tgIsDefault.OnText = "YES";
			tgIsDefault.Size = new Size(50, 20);
			tgIsDefault.TabIndex = 1;
			tgIsDefault.ThemeName = "ControlDefault";
			tgIsDefault.ToolTipText = null;
			// 
			// lblDefault
			// 
			lblDefault.AutoSize = false;
			lblDefault.Font = new Font("Segoe UI", 8.25F);
			lblDefault.ForeColor = Color.Black;
			lblDefault.Location = new Point(8, 29);
			lblDefault.Name = "lblDefault";
			lblDefault.Size = new Size(63, 20);
			lblDefault.TabIndex = 183;
			lblDefault.Text = "Default";
			lblDefault.TextAlignment = ContentAlignment.MiddleRight;
			lblDefault.ThemeName = "ControlDefault";
			lblDefault.ToolTipText = null;
			// 
			// AssociationTypeChildUserControl
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(lblDefault);
			Controls.Add(tgIsDefault);
			Controls.Add(lblName);
			Controls.Add(tbName);
			Name = "ActLocTypeChildUserControl";
			Size = new Size(306, 62);
			((ISupportInitialize)lblName).EndInit();
			((ISupportInitialize)tbName).EndInit();
			((ISupportInitialize)tgIsDefault).EndInit();
			((ISupportInitialize)lblDefault).EndInit();
			ResumeLayout(false);
		}
	}
}
