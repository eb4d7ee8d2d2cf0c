/*
 * Dialog form that shows the copy-group user control for a CopyGroupDto passed in as view data.
 * InitializeForm rejects any other view data. It then initializes the user control with that data
 * and the form's button bar, switches to popup OK/Cancel mode, registers the control as primary,
 * titles the form after the name being copied and logs the open.
 */
using prironor.Client.Groups.Properties;
using prironor.Client.Groups.UserControls;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;

namespace prironor.Client.Groups.Views {
    //--------------------------------------------------------------------------
    [System.ComponentModel.Composition.Export(nameof(CopyGroupView), typeof(System.Windows.Forms.Form))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class CopyGroupView : ViewDialogBase {
        #region Constructor

        public CopyGroupView() {
            this.InitializeComponent();
            ControlModService.SetFixedDialogView(this);
        }

        #endregion

        #region Initialize Form

        override protected IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {
            //some forms require viewDataParm
            if (!(viewDataParm is ViewDataTDto<CopyGroupDto> copyData)) {
                // Null, or any view data other than ViewDataTDto<CopyGroupDto>, stops
                // initialization with an invalid-argument error.
                return new AppErrorInvalidArg(this.GetType().Name,"Invalid parameter.");
            }

            // If the control fails to initialize, the error is returned before the OK/Cancel mode,
            // primary control or title are set.
            var result = this.ucCopyGroup.Initialize(copyData, this.MainButtonBar);
            if (result.IsError) {
                return result;
            }

            SetOkCancelMode(OkCancelMode.PopupDialog);
            base.SetPrimaryUserControl(this.ucCopyGroup);
            // For example, copying a group named Board gives the title "Copying Board".
            this.Text = "Copying " + copyData.Value.NameBeingCopied;
            base.LogOpenCloseEvent(EventLogArea.Interface, this.Text);
            return result;
        }
        #endregion
    }
}
