/*
 * Dialog form that collects a date range through an embedded input control, created fresh by MEF
 * under its export name. InitializeForm takes the view data, sets the window title, and hands the
 * button bar and DTO to the control. It then makes the control the primary one, switches to popup
 * OK/Cancel mode and logs open and close when a log area is given.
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
    [Export("InputDateRangeView", typeof(System.Windows.Forms.Form))]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class InputDateRangeView : ViewDialogBase
    {
        private InputDateRangeDto _inputDto;
        private System.ComponentModel.IContainer components;
        private InputDateRangeUserControl ucInput;

        public InputDateRangeView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
            this.HelpButton = false;
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            var viewData = viewDataParm as ViewDataTDto<InputDateRangeDto>;
            // Null view data, or view data of any other type, yields an error result before the
            // form is touched.
            if (viewData == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            _inputDto = viewData.Value;
            this.Text = _inputDto.Title;
            var initResult = ucInput.Initialize(MainButtonBar, _inputDto);
            // A failed control setup returns the control's own error, so no primary control, mode
            // or logging is set.
            if (initResult.IsError) { return initResult; }

            SetPrimaryUserControl(ucInput);
            // Confirming is left to the user control through the button bar.
            SetOkCancelMode(OkCancelMode.PopupDialog);
            if (_inputDto.LogArea != EventLogArea.None)
            {
                // Text here is the DTO title set above.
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
            this.ucInput = new InputDateRangeUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            // MainButtonBar
            //
            this.MainButtonBar.Location = new System.Drawing.Point(9, 109);
            //
            // ucInput
            //
            this.ucInput.Location = new System.Drawing.Point(10, 2);
            this.ucInput.Name = "ucInput";
            this.ucInput.Size = new System.Drawing.Size(229, 101);
            this.ucInput.TabIndex = 1;
            //
            // InputDateRangeView
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(251, 147);
            this.Controls.Add(this.ucInput);
            this.HelpButton = false;
            this.Name = "InputDateRangeView";
            this.Text = "";
            this.Controls.SetChildIndex(this.MainButtonBar, 0);
            this.Controls.SetChildIndex(this.ucInput, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
