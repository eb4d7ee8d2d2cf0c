/******************************************************************************
Module		:	MemberGroupRelChildUserControl.cs
Date		:	8-June-2019
Host Sys	:	Windows 10 Professional x64, Visual Studio 2017 (v15.9)
Description	:	List/Maint Child User Control for module  Members Group Relationship.
******************************************************************************/

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Members;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;

namespace prironor.Client.Members.UserControls
{
	/// <summary>
	/// List/Maint Child User Control for module  Members Group Relationship.
	/// </summary>
	public class MemberGroupRelChildUserControl : MtListMaintChildUserControl
	{
		#region Fields & Properties

		/// <summary>
		/// Host's Save and Close buttons.
		/// </summary>
		private ISaveCloseButtonControl _saveCloseButtons;

		/// <summary>
		/// Designer components container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private MtDateBox dtStartDate;
		private MtLabel lblStartDate;
		private MtComboBox ddGroupName;
		private MtDateBox dtEndDate;
		private MtLabel lblEndDate;
		private MtLabel lblAssociateTo;

		/// <summary>
		/// ViewModel
		/// </summary>
		private MemberGroupRelChildViewModel SourceVm { get; set; }

		#endregion

		#region Construction / Initialize

		/// <summary>
		/// Constructor
		/// </summary>
		public MemberGroupRelChildUserControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// UserControl-specific initialize process, called by parent control.
		/// </summary>
		/// <param name="args">Parameters passed from parent.</param>
		/// <returns>A MtResultBase-derived object.</returns>
		protected override IResult InitializeStart(object[] args)
		{
			// Check parameter count and type.
			if (!CheckArgs(args, typeof(MemberDataContainer), typeof(ISaveCloseButtonControl))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

			// Both casts rely on CheckArgs having confirmed two arguments in this order: member
			// data first, then the host's Save/Close buttons.
			var memberData = (MemberDataContainer)args[0];
			// The Save/Close buttons belong to the host; this control only keeps a reference so it
			// can bind and relabel them.
			_saveCloseButtons = (ISaveCloseButtonControl)args[1];

			// Create new ViewModel.
			SourceVm = new MemberGroupRelChildViewModel(VmSvcPkg, memberData);

			// Initialize ViewModel. 
			var result = SourceVm.Initialize(this);
			// On error the method returns before subscribing to ViewModel events, so a failed
			// initialize leaves no handlers attached.
			if (result.IsError) return result;

			// Subscribe to RecordToEdit changed event.
			SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

			SetupButtons();

			return result;
		}

		/// <summary>
		/// Define data bindings. 
		/// </summary>
		protected override IResult InitializeDataBindings()
		{

			// The DataSource binding comes before DisplayMember and SelectedValue so the list
			// exists when a value is selected from it.
			BindingService.Set(ddGroupName, "DataSource", SourceVm, () => SourceVm.GroupNameList);
			ddGroupName.DisplayMember = nameof(GroupNameListDto.DisplayValueProperty);
			BindingService.Set(ddGroupName, "SelectedValue", SourceVm, () => SourceVm.SelectedGroupName);

			// One-way binding: the whole editor is enabled only while the ViewModel is in edit
			// mode, and the control never writes Enabled back.
			BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

			return new Ok();
		}

		/// <summary>
		/// Handle child ViewModel OnRecordToEditChanged event;
		/// </summary>
		protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
		{
			// Old bindings are removed first because they point at the previous record; keeping
			// them would leave the date boxes and Save button tied to a stale object.
			BindingService.Remove(_saveCloseButtons.SaveButton);
			BindingService.Remove(dtStartDate);
			BindingService.Remove(dtEndDate);

			// With no record to edit, the controls stay unbound after the removals above, and Save
			// is no longer driven by any record's IsDirty.
			if (SourceVm.RecordToEdit != null)
			{
				// Save is enabled only while the current record has unsaved changes.
				BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);

				// The dates bind to NullableValue so an empty start or end date reaches the record
				// as null rather than as a default date.
				BindingService.Set(dtStartDate, "NullableValue", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.RelStartDate);
				BindingService.Set(dtEndDate, "NullableValue", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.RelEndDate);
			}
		}


		/// <summary>
		/// Add validation rules.
		/// </summary>
		/// <param name="rules"></param>
		protected override IResult InitializeValidation(ref List<ValidationRule> rules)
		{
			// A blank combo text fails this rule, so a group must be chosen before the record can
			// pass validation.
			var vr = new ValidationRule
			{
				TargetControl = ddGroupName,
				ErrorMessage = "Please select a value.",
				ValidationTest = () => { if (string.IsNullOrEmpty(ddGroupName.Text)) return false; return true; }
			};
			rules.Add(vr);

			return new Ok();
		}

		/// <summary>
		/// Return a reference to the ViewModel. The returned object can be the base ViewModel type or a null reference.
		/// The caller will cast to a dynamic ViewModel type expected. This mechanism allows the parent to be passed 
		/// back to this user control, allowing access to a List/Maint ChildCollection in a generic fashion.
		/// </summary>
		/// <returns>This ViewModel.</returns>
		public override IListMaintChildViewModelBase GetSourceViewModel()
		{
			// The field is returned as is, so this is null until InitializeStart has created the
			// ViewModel.
			return SourceVm;
		}

		/// <summary>
		/// Helper to setup the List/Maint Button Bar.
		/// </summary>
		private void SetupButtons()
		{
			// A lambda is used, so this handler cannot be detached later; it stays attached for as
			// long as the ViewModel lives.
			SourceVm.OnChildRecordEditModeChanged += ((sender, args) =>
			{
				// The host's cancel button text follows this control's edit mode.
				_saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
			});
		}

		#endregion

		#region Dispose Logic

		/// <summary>
		/// User control dispose logic.
		/// </summary>
		/// <param name="disposing">True to dispose managed resources.</param>
		protected override void Dispose(bool disposing)
		{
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
			this.dtStartDate = new MtDateBox();
			this.lblStartDate = new MtLabel();
			this.ddGroupName = new MtComboBox();
			this.dtEndDate = new MtDateBox();
			this.lblEndDate = new MtLabel();
			this.lblAssociateTo = new MtLabel();
			((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddGroupName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAssociateTo)).BeginInit();
			this.SuspendLayout();
			// 
			// dtStartDate
			// 
			this.dtStartDate.AutoSize = false;
			this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtStartDate.Location = new System.Drawing.Point(93, 29);
			this.dtStartDate.Name = "dtStartDate";
			this.dtStartDate.Size = new System.Drawing.Size(95, 20);
			this.dtStartDate.TabIndex = 1;
			this.dtStartDate.TabStop = false;
			this.dtStartDate.ThemeName = "ControlDefault";
			this.dtStartDate.Value = new System.DateTime(0L);
			// 
			// lblStartDate
			// 
			this.lblStartDate.AutoSize = false;
			this.lblStartDate.Location = new System.Drawing.Point(12, 29);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(75, 20);
			this.lblStartDate.TabIndex = 6;
			this.lblStartDate.Text = "Start Date";
			this.lblStartDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblStartDate.ThemeName = "ControlDefault";
			// 
			// ddGroupName
			// 
			this.ddGroupName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddGroupName.AutoSize = false;
			this.ddGroupName.DefaultItemsCountInDropDown = 20;
			this.ddGroupName.Location = new System.Drawing.Point(93, 3);
			this.ddGroupName.MaxDropDownItems = 20;
			this.ddGroupName.Name = "ddGroupName";
			this.ddGroupName.Size = new System.Drawing.Size(271, 20);
			this.ddGroupName.TabIndex = 0;
			this.ddGroupName.ThemeName = "ControlDefault";
			// 
			// dtEndDate
			// 
			this.dtEndDate.AutoSize = false;
			this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtEndDate.Location = new System.Drawing.Point(93, 55);
			this.dtEndDate.Name = "dtEndDate";
			this.dtEndDate.Size = new System.Drawing.Size(95, 20);
			this.dtEndDate.TabIndex = 2;
			this.dtEndDate.TabStop = false;
			this.dtEndDate.ThemeName = "ControlDefault";
			this.dtEndDate.Value = new System.DateTime(0L);
			// 
			// lblEndDate
			// 
			this.lblEndDate.AutoSize = false;
			this.lblEndDate.Location = new System.Drawing.Point(12, 55);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(75, 20);
			this.lblEndDate.TabIndex = 8;
			this.lblEndDate.Text = "End Date";
			this.lblEndDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblEndDate.ThemeName = "ControlDefault";
			// 
			// lblAssociateTo
			// 
			this.lblAssociateTo.AutoSize = false;
			this.lblAssociateTo.Location = new System.Drawing.Point(12, 3);
			this.lblAssociateTo.Name = "lblAssociateTo";
			this.lblAssociateTo.Size = new System.Drawing.Size(75, 20);
			this.lblAssociateTo.TabIndex = 9;
			this.lblAssociateTo.Text = "Associate To";
			this.lblAssociateTo.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblAssociateTo.ThemeName = "ControlDefault";
			// 
			// MemberGroupRelChildUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblAssociateTo);
			this.Controls.Add(this.dtEndDate);
			this.Controls.Add(this.lblEndDate);
			this.Controls.Add(this.ddGroupName);
			this.Controls.Add(this.dtStartDate);
			this.Controls.Add(this.lblStartDate);
			this.Name = "MemberGroupRelChildUserControl";
			this.Size = new System.Drawing.Size(448, 128);
			((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddGroupName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAssociateTo)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
