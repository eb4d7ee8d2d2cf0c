/*
 * Lets the user edit one state record (name, abbreviation and a default flag) as the child panel
 * of a list-maintenance screen. InitializeStart takes the save/close button control from its
 * arguments, creates and initializes a StateChildViewModel, and subscribes to its events. Each
 * time the view model's RecordToEdit changes, the old control bindings are dropped and new two-way
 * bindings are made to the new record, with the Save button's Enabled following the record's
 * IsDirty. The panel as a whole is enabled only in edit mode, and validation requires non-empty
 * name and abbreviation text.
 */
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.SystemLists
{
	#region StateChildUserControl

	/// <summary>
	/// With MEF's NonShared policy, each import gets its own new instance of this control.
	/// </summary>
	[Export]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class StateChildUserControl : MtListMaintChildUserControl
	{
		#region Attributes & Properties

		/// <summary>
		/// Assigned only in InitializeStart, so it is null before that method succeeds.
		/// </summary>
		private StateChildViewModel SourceVm { get; set; }

		/// <summary>
		/// Taken from args[0]; its SaveButton gets an Enabled binding and its cancel text follows
		/// edit mode.
		/// </summary>
		private ISaveCloseButtonControl _saveCloseButtons;

		#endregion


		#region Constructor, Dispose, Initialize
	
		public StateChildUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();

		}

		#endregion


		#region Event Functions

		/// <summary>
		/// Existing bindings are removed first so the controls do not stay attached to the previous
		/// record; if the new record is null, they are left with no binding.
		/// </summary>
		protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
		{
			BindingService.Remove(_saveCloseButtons.SaveButton);
			BindingService.Remove(tbName);
			BindingService.Remove(tgIsDefault);
			BindingService.Remove(tbAbbreviation);

			if (SourceVm.RecordToEdit != null)
			{
				// OnPropertyChanged writes each change into the record as it happens, not only
				// when focus leaves the control.
				BindingService.Set(tbName, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.StateName, DataSourceUpdateMode.OnPropertyChanged);
				BindingService.Set(tbAbbreviation, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.StateAbbr, DataSourceUpdateMode.OnPropertyChanged);
				BindingService.Set(tgIsDefault, "Value", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDefault, DataSourceUpdateMode.OnPropertyChanged);

				// One-way: Save is enabled only while the current record reports IsDirty.
				BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
			}
		}
	
		/// <summary>
		/// The first argument must be an ISaveCloseButtonControl; otherwise an invalid-argument
		/// error is returned before any state is set.
		/// </summary>
		protected override IResult InitializeStart(params object[] args)
		{
			//arg 1 - MtSaveCloseButtonControl to handle visibility
			if (!CheckArgs(args, new[] { typeof(ISaveCloseButtonControl) }))
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
			_saveCloseButtons = (ISaveCloseButtonControl)args[0];

	
			// Clears any bindings left by an earlier initialization before the new view model is
			// attached.
			BindingService.Remove(_saveCloseButtons.SaveButton);
			BindingService.Remove(tbName);
			BindingService.Remove(tgIsDefault);
			BindingService.Remove(tbAbbreviation);


			//set the viewmodel for this usercontrol
			SourceVm = new StateChildViewModel(VmSvcPkg);
			IResult res = SourceVm.Initialize(this);
			// On failure the method returns before subscribing to events, so the record-changed
			// handler is never attached.
			if (res.IsError) return res;

			SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

			SetupButtons();

			return res;
		}

		/// <summary>
		/// Because a disabled WinForms container disables its children, binding this control's
		/// Enabled disables every field outside edit mode.
		/// </summary>
		protected override IResult InitializeDataBindings()
		{
			//set these to readonly if not edit mode
			BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);
	
			return new Ok();
		}

		/// <summary>
		/// The tests read the controls' Text, not the record, and use IsNullOrEmpty, so a value of
		/// " " passes.
		/// </summary>
		protected override IResult InitializeValidation(ref List<ValidationRule> rules)
		{
			var rule = new ValidationRule
			{
				TargetControl = tbName,
				ErrorMessage = "Please enter a value.",
				ValidationTest = () =>
				{
					if (String.IsNullOrEmpty(tbName.Text))
						return false;
					return true;
				}
			};
			rules.Add(rule);

	
			rule = new ValidationRule
			{
				TargetControl = tbAbbreviation,
				ErrorMessage = "Please enter a value.",
				ValidationTest = () =>
				{
					if (String.IsNullOrEmpty(tbAbbreviation.Text))
						return false;
					return true;
				}
			};
			rules.Add(rule);
	

			return new Ok();
		}

		/// <summary>
		/// Returns null if InitializeStart has not yet created the view model.
		/// </summary>
		public override IListMaintChildViewModelBase GetSourceViewModel() => SourceVm;

		#endregion

		private void SetupButtons()
		{
			//used to set text on button if edit mode
			SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
			{
				// The cancel button's text is switched using the IsEditMode flag carried by the
				// event arguments.
				_saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
			};
		}


		#region component designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		private ToolTip toolTip1;
		private MtLabel lblName;
		private MtTextBoxControl tbName;
		private MtToggle tgIsDefault;
		private MtLabel lblDefault;
		private MtLabel lblAbbreviation;
		private MtTextBoxControl tbAbbreviation;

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
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lblName = new prironor.Shared.CustomControls.MtLabel();
			this.tbName = new prironor.Shared.CustomControls.MtTextBoxControl();
			this.tgIsDefault = new prironor.Shared.CustomControls.MtToggle();
			this.lblDefault = new prironor.Shared.CustomControls.MtLabel();
			this.lblAbbreviation = new prironor.Shared.CustomControls.MtLabel();
			this.tbAbbreviation = new prironor.Shared.CustomControls.MtTextBoxControl();
			((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAbbreviation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAbbreviation)).BeginInit();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = false;
			this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblName.ForeColor = System.Drawing.Color.Black;
			this.lblName.Location = new System.Drawing.Point(6, 3);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 20);
			this.lblName.TabIndex = 179;
			this.lblName.Text = "Name";
			this.lblName.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblName.ThemeName = "ControlDefault";
			this.lblName.ToolTipText = null;
			// 
			// tbName
			// 
			this.tbName.IsReadOnlyMt = false;
			this.tbName.Location = new System.Drawing.Point(92, 3);
			this.tbName.MaxLength = 100;
			this.tbName.Name = "tbName";
			this.tbName.ShowNullText = true;
			this.tbName.Size = new System.Drawing.Size(212, 20);
			this.tbName.TabIndex = 0;
			this.tbName.ThemeName = "ControlDefault";
			this.tbName.ToolTipText = null;
			// 
			// tgIsDefault
			// 
			this.tgIsDefault.Location = new System.Drawing.Point(92, 55);
			this.tgIsDefault.Name = "tgIsDefault";
			this.tgIsDefault.OffText = "NO";
			this.tgIsDefault.OnText = "YES";
			this.tgIsDefault.Size = new System.Drawing.Size(50, 20);
			this.tgIsDefault.TabIndex = 2;
			this.tgIsDefault.ThemeName = "ControlDefault";
			this.tgIsDefault.ToolTipText = null;
			// 
			// lblDefault
			// 
			this.lblDefault.AutoSize = false;
			this.lblDefault.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblDefault.ForeColor = System.Drawing.Color.Black;
			this.lblDefault.Location = new System.Drawing.Point(23, 55);
			this.lblDefault.Name = "lblDefault";
			this.lblDefault.Size = new System.Drawing.Size(63, 20);
			this.lblDefault.TabIndex = 183;
			this.lblDefault.Text = "Default";
			this.lblDefault.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDefault.ThemeName = "ControlDefault";
			this.lblDefault.ToolTipText = null;
			// 
			// lblAbbreviation
			// 
			this.lblAbbreviation.AutoSize = false;
			this.lblAbbreviation.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblAbbreviation.ForeColor = System.Drawing.Color.Black;
			this.lblAbbreviation.Location = new System.Drawing.Point(6, 29);
			this.lblAbbreviation.Name = "lblAbbreviation";
			this.lblAbbreviation.Size = new System.Drawing.Size(80, 20);
			this.lblAbbreviation.TabIndex = 185;
			this.lblAbbreviation.Text = "Abbreviation";
			this.lblAbbreviation.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblAbbreviation.ThemeName = "ControlDefault";
			this.lblAbbreviation.ToolTipText = null;
			// 
			// tbAbbreviation
			// 
			this.tbAbbreviation.IsReadOnlyMt = false;
			this.tbAbbreviation.Location = new System.Drawing.Point(92, 29);
			this.tbAbbreviation.MaxLength = 100;
			this.tbAbbreviation.Name = "tbAbbreviation";
			this.tbAbbreviation.ShowNullText = true;
			this.tbAbbreviation.Size = new System.Drawing.Size(50, 20);
			this.tbAbbreviation.TabIndex = 1;
			this.tbAbbreviation.ThemeName = "ControlDefault";
			this.tbAbbreviation.ToolTipText = null;
			// 
			// StateChildUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblAbbreviation);
			this.Controls.Add(this.tbAbbreviation);
			this.Controls.Add(this.lblDefault);
			this.Controls.Add(this.tgIsDefault);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.tbName);
			this.Name = "CountryChildUserControl";
			this.Size = new System.Drawing.Size(329, 85);
			((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tgIsDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAbbreviation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAbbreviation)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

	}


	#endregion

}
