/*
 * Edits one gender record in a list-maintenance screen, using name and abbreviation text boxes and
 * a default toggle. InitializeStart takes a save/close button control as its first argument,
 * creates and initializes the view model, and then subscribes to its record-changed and edit-mode
 * events. Each time the record to edit changes, the field bindings and the save button binding are
 * dropped. If a record is present, the fields are rebound two-way to it. Validation requires both
 * text fields to be non-empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.SystemLists
{
	[Export]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class GenderChildUserControl : MtListMaintChildUserControl 
	{
		private ISaveCloseButtonControl _saveCloseButtons;
		private IContainer components;
		private ToolTip toolTip1;
		private MtLabel lblName;
		private MtTextBoxControl tbName;
		private MtToggle tgIsDefault;
		private MtLabel lblDefault;
		private MtLabel lblAbbreviation;
		private MtTextBoxControl tbAbbreviation;

		public GenderChildUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
		}

		private GenderChildViewModel SourceVm { get; set; }

		/// <summary>
		/// All four bindings are removed before rebinding, so a new record never shares controls
		/// with the old one. If RecordToEdit is null, the fields and Save stay unbound.
		/// </summary>
		protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
		{
			BindingService.Remove(_saveCloseButtons.SaveButton);
			BindingService.Remove(tbName);
			BindingService.Remove(tgIsDefault);
			BindingService.Remove(tbAbbreviation);

			if (SourceVm.RecordToEdit != null)
			{
				BindingService.Set(tbName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.GenderName, DataSourceUpdateMode.OnPropertyChanged, true);
				BindingService.Set(tbAbbreviation, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.GenderAbbr, DataSourceUpdateMode.OnPropertyChanged, true);
				BindingService.Set(tgIsDefault, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault, DataSourceUpdateMode.OnPropertyChanged, true);
				// Save is enabled only while the record's IsDirty is true. For example, a freshly
				// loaded record leaves Save disabled until the user edits a field.
				BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
			}
		}
		
		protected override IResult InitializeStart(object[] args)
		{
			// A wrong or missing first argument returns an invalid-argument error before any state
			// is set.
			if (!CheckArgs(args, typeof(ISaveCloseButtonControl))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
			_saveCloseButtons = (ISaveCloseButtonControl)args[0];

			SourceVm = new GenderChildViewModel(VmSvcPkg);
			var status = SourceVm.Initialize(this);
			if (status.IsError) return status;

			// The subscription happens only after Initialize succeeds, so a failed start never
			// reaches the rebinding handler.
			SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

			SetupButtons();
			return status;
		}

		protected override IResult InitializeDataBindings()
		{
			// Disabling the control outside edit mode blocks typing into the bound fields.
			BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);
			return new Ok();
		}

		protected override IResult InitializeValidation(ref List<ValidationRule> rules)
		{
			// The name and abbreviation each get their own rule, and each rule tests only for null
			// or empty text.
			var rule = new ValidationRule { TargetControl = tbName, ErrorMessage = "Please enter a value.", ValidationTest = () => !string.IsNullOrEmpty(tbName.Text) };
			rules.Add(rule);
			
			rule = new ValidationRule { TargetControl = tbAbbreviation, ErrorMessage = "Please enter a value.", ValidationTest = () => !string.IsNullOrEmpty(tbAbbreviation.Text) };
			rules.Add(rule);

			return new Ok();
		}

		public override IListMaintChildViewModelBase GetSourceViewModel()
		{
			return SourceVm;
		}

		private void SetupButtons()
		{
			// The Cancel text switches along with the child record's edit mode.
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
			lblAbbreviation = new MtLabel();
			tbAbbreviation = new MtTextBoxControl();
			((ISupportInitialize)lblName).BeginInit();
			((ISupportInitialize)tbName).BeginInit();
			((ISupportInitialize)tgIsDefault).BeginInit();
			((ISupportInitialize)lblDefault).BeginInit();
			((ISupportInitialize)lblAbbreviation).BeginInit();
			((ISupportInitialize)tbAbbreviation).BeginInit();
			SuspendLayout();
			// 
			// lblName
			// 
			lblName.AutoSize = false;
			lblName.Font = new Font("Segoe UI", 8.25F);
			lblName.ForeColor = Color.Black;
			lblName.Location = new Point(6, 3);
			lblName.Name = "lblName";
			lblName.Size = new Size(80, 20);
			lblName.TabIndex = 179;
			lblName.Text = "Name";
			lblName.TextAlignment = ContentAlignment.MiddleRight;
			lblName.ThemeName = "ControlDefault";
			lblName.ToolTipText = null;
			// 
			// tbName
			// 
			tbName.IsReadOnlyMt = false;
			tbName.Location = new Point(92, 3);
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
			tgIsDefault.Location = new Point(92, 55);
			tgIsDefault.Name = "tgIsDefault";
			tgIsDefault.OffText = "NO";
			tgIsDefault.OnText = "YES";
			tgIsDefault.Size = new Size(50, 20);
			tgIsDefault.TabIndex = 2;
			tgIsDefault.ThemeName = "ControlDefault";
			tgIsDefault.ToolTipText = null;
			// 
			// lblDefault
			// 
			lblDefault.AutoSize = false;
			lblDefault.Font = new Font("Segoe UI", 8.25F);
			lblDefault.ForeColor = Color.Black;
			lblDefault.Location = new Point(23, 55);
			lblDefault.Name = "lblDefault";
			lblDefault.Size = new Size(63, 20);
			lblDefault.TabIndex = 183;
			lblDefault.Text = "Default";
			lblDefault.TextAlignment = ContentAlignment.MiddleRight;
			lblDefault.ThemeName = "ControlDefault";
			lblDefault.ToolTipText = null;
			// 
			// lblAbbreviation
			// 
			lblAbbreviation.AutoSize = false;
			lblAbbreviation.Font = new Font("Segoe UI", 8.25F);
			lblAbbreviation.ForeColor = Color.Black;
			lblAbbreviation.Location = new Point(6, 29);
			lblAbbreviation.Name = "lblAbbreviation";
			lblAbbreviation.Size = new Size(80, 20);
			lblAbbreviation.TabIndex = 185;
			lblAbbreviation.Text = "Abbreviation";
			lblAbbreviation.TextAlignment = ContentAlignment.MiddleRight;
			lblAbbreviation.ThemeName = "ControlDefault";
			lblAbbreviation.ToolTipText = null;
			// 
			// tbAbbreviation
			// 
			tbAbbreviation.IsReadOnlyMt = false;
			tbAbbreviation.Location = new Point(92, 29);
			tbAbbreviation.MaxLength = 100;
			tbAbbreviation.Name = "tbAbbreviation";
			tbAbbreviation.ShowNullText = true;
			tbAbbreviation.Size = new Size(50, 20);
			tbAbbreviation.TabIndex = 1;
			tbAbbreviation.ThemeName = "ControlDefault";
			tbAbbreviation.ToolTipText = null;
			// 
			// GenderChildUserControl
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(lblAbbreviation);
			Controls.Add(tbAbbreviation);
			Controls.Add(lblDefault);
			Controls.Add(tgIsDefault);
			Controls.Add(lblName);
			Controls.Add(tbName);
			Name = "CountryChildUserControl";
			Size = new Size(329, 85);
			((ISupportInitialize)lblName).EndInit();
			((ISupportInitialize)tbName).EndInit();
			((ISupportInitialize)tgIsDefault).EndInit();
			((ISupportInitialize)lblDefault).EndInit();
			((ISupportInitialize)lblAbbreviation).EndInit();
			((ISupportInitialize)tbAbbreviation).EndInit();
			ResumeLayout(false);
		}
	}
}
