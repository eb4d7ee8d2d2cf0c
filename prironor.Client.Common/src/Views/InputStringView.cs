/*
 * Dialog form that asks for one string through an embedded input control; MEF builds a new
 * instance for each import of its export name. InitializeForm validates the view data, uses the
 * DTO title as the caption and initializes the control with the button bar and DTO. Only after
 * that succeeds does it set the primary control, the popup OK/Cancel mode and the optional
 * open/close logging.
 */
using System;
using System.ComponentModel.Composition;
using prironor.Client.Common.UserControls;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views
{
    [Export("InputStringView", typeof(System.Windows.Forms.Form))]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class InputStringView : ViewDialogBase
    {
        private InputStringDto _inputDto;
        private System.ComponentModel.IContainer components;
        private InputStringUserControl ucInput;

        public InputStringView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
            this.HelpButton = false;
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            var viewData = viewDataParm as ViewDataTDto<InputStringDto>;
            if (viewData == null)
            {
                // Reached when the view data is null or wraps another DTO type; the error carries
                // the form's type name.
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            _inputDto = viewData.Value;
            this.Text = _inputDto.Title;
            var initResult = ucInput.Initialize(MainButtonBar, _inputDto);
            if (initResult.IsError) { return initResult; }

            SetPrimaryUserControl(ucInput);
            // Confirming is left to the user control through the button bar.
            SetOkCancelMode(OkCancelMode.PopupDialog);
            // With EventLogArea.None nothing is logged; otherwise the log entry uses the window
            // caption, which holds the DTO title.
            if (_inputDto.LogArea != EventLogArea.None)
            {
                LogOpenCloseEvent(_inputDto.LogArea, Text);
            }

            return new Ok();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucInput = new InputStringUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            // MainButtonBar
            //
            this.MainButtonBar.Location = new System.Drawing.Point(170, 61);
            //
            // ucInput
            //
            this.ucInput.Location = new System.Drawing.Point(0, 5);
            this.ucInput.Name = "ucInput";
            this.ucInput.Size = new System.Drawing.Size(412, 47);
            this.ucInput.TabIndex = 1;
            //
            // InputStringView
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(412, 99);
            this.Controls.Add(this.ucInput);
            this.HelpButton = false;
            this.Name = "InputStringView";
            this.Text = "";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucInput, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
