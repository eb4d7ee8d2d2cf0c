/*
 * Shows a resizable dialog for an address's date ranges, with a parent control above a child list
 * control. InitializeForm expects the address wrapped in ViewDataTDto, initializes the child first
 * as the primary control, then the parent, links them on AddressDateRangeDto, and logs the opening
 * under an area chosen by the address's workspace type.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Address;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Address {
    [Export("AddressDateRangeMaintView", typeof (System.Windows.Forms.Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AddressDateRangeMaintView : ViewListMaintBase {
        public AddressDateRangeMaintView() {
            InitializeComponent();
            mtTableLayoutPanel1.BackColor = CommonColors.FormBkgColor;
            ControlModService.SetResizableDialogView(this);
        }

        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm) {
            var viewData = viewDataParm as ViewDataTDto<AddressDto>;
            if (viewData == null) {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var result = ucChild.Initialize(MainButtonBar);
            if (result.IsError) {
                return result;
            }

            SetPrimaryUserControl(ucChild);
            // The parent receives the wrapped AddressDto, not the view data object.
            result = ucParent.Initialize(viewData.Value);
            if (result.IsError) {
                return result;
            }

            result = ListMaintHelper.LinkParentAndChild<AddressDateRangeDto>(ucParent, ucChild, true);
            if (result.IsError) {
                return result;
            }

            Text = ucParent.WindowTitle;
            // Membership-list addresses log under MemberMaint and group-list addresses under
            // Billing; any other workspace type still opens and returns Ok but logs nothing.
            if (viewData.Value.WorkspaceTypeId == (int)WorkspaceTypeEnum.MembershipList) {
                LogOpenCloseEvent(EventLogArea.MemberMaint, Text);
            } else if (viewData.Value.WorkspaceTypeId == (int)WorkspaceTypeEnum.GroupList) {
                LogOpenCloseEvent(EventLogArea.Billing, Text);
            }

            return new Ok();
        }
    }
}
