/*
 * Lists the public properties of any IDto in a PropertyGrid inside a resizable dialog.
 * InitializeForm checks the view data, titles the window with the DTO's runtime type name, binds
 * the grid to the object and leaves only a Close button.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Shared.Views
{
    /// <summary>
    /// Exported by name as a Form; a user control opens it with its debug DTO (Ctrl+double-click) to
    /// list the DTO's property values. Read only, so the dialog offers only Close.
    /// </summary>
    [Export("PropertyView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PropertyView : ViewDialogBase
    {
        private System.ComponentModel.IContainer components;
        private PropertyGrid pgProperties;

        public PropertyView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // Only a ViewDataTDto<IDto> is accepted; anything else returns an invalid-argument
            // error and the dialog does not initialise.
            if (!(viewDataParm is ViewDataTDto<IDto> viewData) || viewData.Value == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // GetType gives the runtime class, so a DTO passed in as IDto is titled with its
            // concrete class name.
            Text = viewData.Value.GetType().Name;
            pgProperties.SelectedObject = viewData.Value;

            SetOkCancelMode(OkCancelMode.CloseOnly);
            LogOpenCloseEvent(EventLogArea.Form, Text);
            return new Ok();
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
            pgProperties = new PropertyGrid();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // MainButtonBar
            // 
            MainButtonBar.Location = new System.Drawing.Point(168, 430);
            // 
            // pgProperties
            // 
            pgProperties.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pgProperties.HelpVisible = false;
            pgProperties.Location = new System.Drawing.Point(4, 4);
            pgProperties.Name = "pgProperties";
            pgProperties.Size = new System.Drawing.Size(394, 420);
            pgProperties.TabIndex = 1;
            pgProperties.ToolbarVisible = false;
            // 
            // PropertyView
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(402, 462);
            Controls.Add(pgProperties);
            MinimumSize = new System.Drawing.Size(300, 250);
            Name = "PropertyView";
            Text = "";
            Controls.SetChildIndex(MainButtonBar, 0);
            Controls.SetChildIndex(pgProperties, 0);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
