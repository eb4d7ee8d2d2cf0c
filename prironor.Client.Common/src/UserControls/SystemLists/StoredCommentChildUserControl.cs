/*
 * Lets the user edit one stored comment's text as the child panel of a list-maintenance screen.
 * InitializeStart takes the save/close button control from its arguments, creates a
 * StoredCommentChildViewModel and subscribes to its record-changed and edit-mode events. When
 * RecordToEdit changes, the comment box is rebound two-way to the new record's CommentText, and
 * Save is enabled only while that record is dirty. Outside edit mode the whole panel is disabled,
 * and a validation rule rejects an empty comment.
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
	#region StoredCommentChildUserControl

	/// <summary>
	/// With MEF's NonShared policy, each import gets its own new instance of this control.
	/// </summary>
	[Export]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class StoredCommentChildUserControl : MtListMaintChildUserControl
	{
		#region Attributes & Properties

		/// <summary>
		/// Null until InitializeStart creates it.
		/// </summary>
		private StoredCommentChildViewModel SourceVm { get; set; }

		/// <summary>
		/// Supplied as args[0]; supplies the Save button and the cancel-text switch.
		/// </summary>
		private ISaveCloseButtonControl _saveCloseButtons;

		#endregion


		#region Constructor, Dispose, Initialize

		public StoredCommentChildUserControl()
		{
			InitializeComponent();
			SetTransparentBackground();
		}

		#endregion


		#region Event Functions

		/// <summary>
		/// Removing the bindings first keeps the box and Save button from staying tied to the
		/// previous record; a null record leaves both unbound.
		/// </summary>
		protected override void SourceVm_OnRecordToEditChanged(object sender, EventArgs e)
		{
			BindingService.Remove(_saveCloseButtons.SaveButton);
			BindingService.Remove(tbComment);

			if (SourceVm.RecordToEdit != null)
			{
				// Each edit is pushed into CommentText as it happens, not only when focus leaves
				// the box.
				BindingService.Set(tbComment, "Text", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.CommentText, DataSourceUpdateMode.OnPropertyChanged);

				BindingService.SetOneWay(_saveCloseButtons.SaveButton, "Enabled", SourceVm.RecordToEdit, () => SourceVm.RecordToEdit.IsDirty);
			}
		}

		/// <summary>
		/// Requires a single ISaveCloseButtonControl argument; anything else returns an
		/// invalid-argument error with no state changed.
		/// </summary>
		protected override IResult InitializeStart(params object[] args)
		{
			//arg 1 - MtSaveCloseButtonControl to handle visibility
			if (!CheckArgs(args, new[] { typeof(ISaveCloseButtonControl) }))
				return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
			_saveCloseButtons = (ISaveCloseButtonControl)args[0];


			BindingService.Remove(_saveCloseButtons.SaveButton);
			BindingService.Remove(tbComment);


			//set the viewmodel for this usercontrol
			SourceVm = new StoredCommentChildViewModel(VmSvcPkg);
			IResult res = SourceVm.Initialize(this);
			// If initialization fails, no event handlers are attached.
			if (res.IsError) return res;

			SourceVm.OnRecordToEditChanged += SourceVm_OnRecordToEditChanged;

			SetupButtons();

			return res;
		}

		/// <summary>
		/// A disabled container disables its children, so the comment box is read-only in effect
		/// unless IsEditMode is true.
		/// </summary>
		protected override IResult InitializeDataBindings()
		{
			//set these to readonly if not edit mode
			BindingService.SetOneWay(this, "Enabled", SourceVm, () => SourceVm.IsEditMode);

			return new Ok();
		}

		/// <summary>
		/// The test reads tbComment.Text rather than the record; whitespace-only text passes
		/// IsNullOrEmpty.
		/// </summary>
		protected override IResult InitializeValidation(ref List<ValidationRule> rules)
		{
			var rule = new ValidationRule
			{
				TargetControl = tbComment,
				ErrorMessage = "Please enter a value.",
				ValidationTest = () =>
				{
					if (String.IsNullOrEmpty(tbComment.Text))
						return false;
					return true;
				}
			};
			rules.Add(rule);

			return new Ok();
		}

		/// <summary>
		/// Returns null if InitializeStart has not yet run successfully.
		/// </summary>
		public override IListMaintChildViewModelBase GetSourceViewModel() => SourceVm;

		#endregion

		private void SetupButtons()
		{
			//used to set text on button if edit mode
			SourceVm.OnChildRecordEditModeChanged += (sender, args) =>
			{
				// The cancel text follows IsEditMode from the event arguments.
				_saveCloseButtons.SetListMaintCancelText(args.IsEditMode);
			};
		}


		#region component designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		private ToolTip toolTip1;
		private MtLabel lblComment;
		/// <summary>
		/// Configured in InitializeComponent as multiline, accepting Enter and limited to 100
		/// characters.
		/// </summary>
		private MtTextBoxControl tbComment;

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
			this.lblComment = new prironor.Shared.CustomControls.MtLabel();
			this.tbComment = new prironor.Shared.CustomControls.MtTextBoxControl();
			((System.ComponentModel.ISupportInitialize)(this.lblComment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbComment)).BeginInit();
			this.SuspendLayout();
			// 
			// lblComment
			// 
			this.lblComment.AutoSize = false;
			this.lblComment.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.lblComment.ForeColor = System.Drawing.Color.Black;
			this.lblComment.Location = new System.Drawing.Point(6, 3);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(80, 20);
			this.lblComment.TabIndex = 179;
			this.lblComment.Text = "Comment";
			this.lblComment.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lblComment.ThemeName = "ControlDefault";
			this.lblComment.ToolTipText = null;
			// 
			// tbComment
			// 
			this.tbComment.AcceptsReturn = true;
			this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tbComment.IsReadOnlyMt = false;
			this.tbComment.Location = new System.Drawing.Point(92, 3);
			this.tbComment.MaxLength = 100;
			this.tbComment.Multiline = true;
			this.tbComment.Name = "tbComment";
			this.tbComment.ShowNullText = true;
			this.tbComment.Size = new System.Drawing.Size(524, 119);
			this.tbComment.TabIndex = 0;
			this.tbComment.ThemeName = "ControlDefault";
			this.tbComment.ToolTipText = null;
			// 
			// StoredCommentChildUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblComment);
			this.Controls.Add(this.tbComment);
			this.Name = "StoredCommentChildUserControl";
			this.Size = new System.Drawing.Size(643, 128);
			((System.ComponentModel.ISupportInitialize)(this.lblComment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbComment)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

	}


	#endregion

}
