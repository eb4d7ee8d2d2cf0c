/*
 * Lets the user pick a group from a drop-down list and give the assignment an optional start and
 * end date. InitializeStart reads the workspace list and a save/close button bar from its
 * arguments and builds the view model. InitializeDataBindings then ties the combo box and both
 * date boxes to that view model and its GroupRelDto, and enables Save only while the DTO is dirty.
 * SaveChanges checks the date rules before handing the save to the view model. Bindings and rules
 * read SourceVm and _buttonBar, which only InitializeStart sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Members.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

#pragma warning disable 0108

namespace prironor.Client.Members.UserControls
{
    [Export]
    public class ListAssignGroupUserControl: MtUserControlBase
    {
		SaveCloseUserControl _buttonBar;

		public ListAssignGroupUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

		ListAssignGroupViewModel SourceVm { get; set; }

		protected override IResult InitializeStart(params object[] args)
		{
			// Expects the workspace list wrapper first and the button bar second; on a mismatch an
			// invalid-argument error is returned before any field is set.
			if (!CheckArgs(args, typeof(ViewDataTDto<List<WorkspaceListDto>>), typeof(SaveCloseUserControl)))
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

			var vc = (ViewDataTDto<List<WorkspaceListDto>>)args[0];
			_buttonBar = (SaveCloseUserControl)args[1];

			SourceVm = new ListAssignGroupViewModel(VmSvcPkg, vc.Value);
			// Any error from the view model's own setup goes back to the caller unchanged.
			var result = SourceVm.Initialize(this);
			if (result.IsError)
				return result;

			return new Ok();
		}

		protected override IResult InitializeDataBindings()
		{
			BindingService.Set(ddGroup,
							  nameof(ddGroup.DataSource),
							  SourceVm,
							  () => SourceVm.GroupList);

			// The member name is a plain string, so renaming that property on the list items would
			// not be caught at compile time.
			ddGroup.DisplayMember = "DisplayValueProperty";

			BindingService.Set(ddGroup,
							  nameof(ddGroup.SelectedValue),
							  SourceVm,
							  () => SourceVm.SelectedGroup);

			BindingService.Set(dtStartDate,
							  nameof(dtStartDate.NullableValue),
							  SourceVm.GroupRelDto,
							  () => SourceVm.GroupRelDto.RelStartDate);

			BindingService.Set(dtEndDate,
							  nameof(dtEndDate.NullableValue),
							  SourceVm.GroupRelDto,
							  () => SourceVm.GroupRelDto.RelEndDate);

			// One-way binding, so the button's Enabled state follows IsDirty and never writes back
			// to the DTO.
			BindingService.SetOneWay(_buttonBar.SaveButton,
									 nameof(_buttonBar.SaveButton.Enabled),
									 SourceVm.GroupRelDto,
									 () => SourceVm.GroupRelDto.IsDirty);

			return new Ok();
		}

		public override bool SaveChanges()
		{
			// If any child control fails validation, nothing is saved and false is returned.
			if (!ValidateChildren())
				return false;

			return SourceVm.SaveChanges();
		}

		protected override IResult InitializeValidation(ref List<ValidationRule> rules)
		{
			// Moving focus into these date boxes does not trigger validation of the control being
			// left.
			dtStartDate.CausesValidation = false;
			dtEndDate.CausesValidation = false;

			var rule = new ValidationRule()
			{
				TargetControl = dtStartDate,
				ErrorMessage = "The start date must precede the end date.",
				ValidationTest = () =>
				{
					// Fails only when both dates are set and start is later, e.g. start on the
					// 10th with end on the 5th; a missing date passes.
					if (SourceVm.GroupRelDto.RelStartDate.HasValue && SourceVm.GroupRelDto.RelEndDate.HasValue &&
						(SourceVm.GroupRelDto.RelStartDate > SourceVm.GroupRelDto.RelEndDate))
					{
						return false;
					}

					return true;
				},
			};
			rules.Add(rule);

			rule = new ValidationRule()
			{
				TargetControl = dtStartDate,
				ErrorMessage = "A start date is required when the end date is set.",
				ValidationTest = () =>
				{
					// An end date without a start date fails, while a start date alone or no dates
					// at all pass; both rules report on the start date box.
					if (SourceVm.GroupRelDto.RelStartDate == null && SourceVm.GroupRelDto.RelEndDate != null)
					{
						return false;
					}

					return true;
				},
			};
			rules.Add(rule);
			return new Ok();
		}

		protected override void Dispose(bool disposing)
		{
			// components owns toolTip1, so disposing it releases the tooltip too.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
			this.lblGroup = new prironor.Shared.CustomControls.MtLabel();
			this.lblStartDate = new prironor.Shared.CustomControls.MtLabel();
			this.lblEndDate = new prironor.Shared.CustomControls.MtLabel();
			this.ddGroup = new prironor.Shared.CustomControls.MtComboBox();
			this.dtEndDate = new prironor.Shared.CustomControls.MtDateBox();
			this.dtStartDate = new prironor.Shared.CustomControls.MtDateBox();
			((System.ComponentModel.ISupportInitialize)(this.lblGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).BeginInit();
			this.SuspendLayout();
			// 
			// lblGroup
			// 
			this.lblGroup.AutoSize = false;
			this.lblGroup.Location = new System.Drawing.Point( 4, 6 );
			this.lblGroup.Name = "lblGroup";
			this.lblGroup.Size = new System.Drawing.Size( 52, 20 );
			this.lblGroup.TabIndex = 12;
			this.lblGroup.Text = "Group";
			this.lblGroup.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblGroup.ThemeName = "ControlDefault";
			this.lblGroup.ToolTipText = null;
			// 
			// lblStartDate
			// 
			this.lblStartDate.AutoSize = false;
			this.lblStartDate.Location = new System.Drawing.Point( 5, 32 );
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size( 52, 20 );
			this.lblStartDate.TabIndex = 13;
			this.lblStartDate.Text = "Start";
			this.lblStartDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblStartDate.ThemeName = "ControlDefault";
			this.lblStartDate.ToolTipText = null;
			// 
			// lblEndDate
			// 
			this.lblEndDate.AutoSize = false;
			this.lblEndDate.Location = new System.Drawing.Point( 5, 59 );
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size( 52, 20 );
			this.lblEndDate.TabIndex = 13;
			this.lblEndDate.Text = "End";
			this.lblEndDate.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblEndDate.ThemeName = "ControlDefault";
			this.lblEndDate.ToolTipText = null;
			// 
			// ddGroup
			// 
			this.ddGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ddGroup.AutoSize = false;
			this.ddGroup.DefaultItemsCountInDropDown = 20;
			this.ddGroup.Location = new System.Drawing.Point( 63, 6 );
			this.ddGroup.MaxDropDownItems = 20;
			this.ddGroup.Name = "ddGroup";
			this.ddGroup.Size = new System.Drawing.Size( 267, 20 );
			this.ddGroup.TabIndex = 0;
			this.ddGroup.ThemeName = "ControlDefault";
			this.ddGroup.ToolTipText = null;
			// 
			// dtEndDate
			// 
			this.dtEndDate.AutoSize = false;
			this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtEndDate.Location = new System.Drawing.Point( 63, 59 );
			this.dtEndDate.Name = "dtEndDate";
			this.dtEndDate.Size = new System.Drawing.Size( 95, 20 );
			this.dtEndDate.TabIndex = 2;
			this.dtEndDate.TabStop = false;
			this.dtEndDate.ThemeName = "ControlDefault";
			this.dtEndDate.ToolTipText = null;
			this.dtEndDate.Value = new System.DateTime( 0L );
			// 
			// dtStartDate
			// 
			this.dtStartDate.AutoSize = false;
			this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtStartDate.Location = new System.Drawing.Point( 63, 32 );
			this.dtStartDate.Name = "dtStartDate";
			this.dtStartDate.Size = new System.Drawing.Size( 95, 20 );
			this.dtStartDate.TabIndex = 1;
			this.dtStartDate.TabStop = false;
			this.dtStartDate.ThemeName = "ControlDefault";
			this.dtStartDate.ToolTipText = null;
			this.dtStartDate.Value = new System.DateTime( 0L );
			// 
			// ListAssignGroupUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.lblGroup );
			this.Controls.Add( this.lblStartDate );
			this.Controls.Add( this.ddGroup );
			this.Controls.Add( this.lblEndDate );
			this.Controls.Add( this.dtStartDate );
			this.Controls.Add( this.dtEndDate );
			this.Name = "ListAssignGroupUserControl";
			this.Size = new System.Drawing.Size( 365, 86 );
			((System.ComponentModel.ISupportInitialize)(this.lblGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEndDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEndDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtStartDate)).EndInit();
			this.ResumeLayout( false );

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private Shared.CustomControls.MtLabel lblGroup;
        private Shared.CustomControls.MtLabel lblStartDate;
        private Shared.CustomControls.MtLabel lblEndDate;
        private Shared.CustomControls.MtComboBox ddGroup;
        private Shared.CustomControls.MtDateBox dtEndDate;
        private Shared.CustomControls.MtDateBox dtStartDate;
	}
}
