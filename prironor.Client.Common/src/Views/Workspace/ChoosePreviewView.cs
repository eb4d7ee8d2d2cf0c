/*
 * Opens a dialog for choosing previews for a given workspace type, after checking that the user
 * holds the update permission. The workspace type arrives as typed view data and, together with
 * the base class's main button bar, is handed to the preview user control. That control is then
 * registered as the primary control and the form is put into popup OK/Cancel mode.
 */
using System;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Client.Common.UserControls.Workspace;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using prironor.Enum;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Workspace
{
    [System.ComponentModel.Composition.Export("ChoosePreviewView", typeof(Form))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class ChoosePreviewView : ViewDialogBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors

        #region ChoosePreviewView

        public ChoosePreviewView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        #endregion

        #region InitializeForm

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Sets up form event handlers and initializes data.  
        /// </summary>
        /// --------------------------------------------------------------------------------
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, 
            ViewDataDto viewDataParm)
        {
            // Make sure the current user has access to this form.  Note: Routine will
            // close this form if user is not authorized.
            if (!SecuritySvc.CheckAllowed(SecurityKey.WorkspaceChoosePreviewUpdate, true))
            {
                // Fails before the view data is read, so an unauthorized user never reaches the
                // user control's initialization.
                return new SecurityFail(null);
            }

            // Null or differently typed view data yields null here and leads to an
            // invalid-argument error.
            var workspaceType = (viewDataParm as ViewDataTDto<WorkspaceTypeEnum>);
            if (workspaceType == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            WorkspaceTypeEnum workspace = workspaceType.Value;

            // MainButtonBar is inherited from the dialog base class rather than declared here; the
            // control receives it along with the workspace type.
            var result = ucChoosePreview.Initialize(workspace, MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            // Tell the base class which user control is the primary one so it can
            // position related controls correctly.
            SetPrimaryUserControl(ucChoosePreview);

            // Sets the base class's OK/Cancel mode to PopupDialog only after the primary control
            // has been registered.
            SetOkCancelMode(OkCancelMode.PopupDialog);

            // Logged under the maintain-previews area with the caption "Choose Previews" set by
            // the designer.
            LogOpenCloseEvent(EventLogArea.MaintainPreviews, Text);

            // Returns the control's own initialization result, which cannot be an error at this
            // point, rather than a new Ok.
            return result;
        }

        #endregion

        #endregion

        #region Dispose

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; 
        /// otherwise, false.</param>
        /// --------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer-Generated Code

        /// <summary>
        /// The single content control; the designer anchors it on all four sides so it grows with
        /// the resizable dialog.
        /// </summary>
        private ChoosePreviewUserControl ucChoosePreview;

        /// --------------------------------------------------------------------------------
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// --------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.ucChoosePreview = new prironor.Client.Common.UserControls.Workspace.ChoosePreviewUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // MainButtonBar
            // 
            this.MainButtonBar.Location = new System.Drawing.Point(428, 367);
            // 
            // ucChoosePreview
            // 
            this.ucChoosePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucChoosePreview.Location = new System.Drawing.Point(-1, 4);
            this.ucChoosePreview.Name = "ucChoosePreview";
            this.ucChoosePreview.Size = new System.Drawing.Size(665, 357);
            this.ucChoosePreview.TabIndex = 1;
            // 
            // ChoosePreviewView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(670, 405);
            this.Controls.Add(this.ucChoosePreview);
            this.MinimumSize = new System.Drawing.Size(674, 290);
            this.Name = "ChoosePreviewView";
            this.Text = "Choose Previews";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucChoosePreview, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
