/*
 * Sets up a saved-query dialog from a parent list control and a child control. The child is bound
 * to the main button bar and made the primary control. The parent then gets the view data and the
 * Load button, and the two controls are linked over SavedQueryDto items. The window title is taken
 * from the parent control, and the opening is logged for three workspace types.
 */
using System;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Services;
using prironor.Enum;
using System.ComponentModel.Composition;
using prironor.Shared.Results;

namespace prironor.Client.Common.Views.Search
{
    [Export("LoadQueryView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class LoadQueryView : ViewListMaintBase
    {
        public LoadQueryView()
        {
            InitializeComponent();

            mtTableLayoutPanel1.BackColor = CommonColors.FormBkgColor;

            ControlModService.SetResizableDialogView(this);
        }

        protected override Shared.Interfaces.Exceptions.IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            var viewData = viewDataParm as ViewDataLoadQueryDto;

            // A null or differently typed view data stops setup with an invalid-argument error
            // before any control is initialized.
            if (viewData == null)
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var resultChild = ucChild.Initialize(MainButtonBar);
            if (resultChild.IsError)
                return resultChild;

            SetPrimaryUserControl(ucChild);

            var result = ucParent.Initialize(viewData, btnLoadQuery);
            if (result.IsError)
                return result;

            // Linking runs only after both Initialize calls have succeeded, so neither control is
            // linked half set up.
            result = ListMaintHelper.LinkParentAndChild<SavedQueryDto>(ucParent, ucChild, true);

            if (result.IsError)
                return result;

            Text = ucParent.WindowTitle;

            // Any other workspace type opens without an event log entry.
            if (viewData.WorkspaceType == WorkspaceTypeEnum.RestorationWork)
            {
                LogOpenCloseEvent(EventLogArea.OpenRestorationWorkWindow, Text);
            }
            else if (viewData.WorkspaceType == WorkspaceTypeEnum.BillingQueue)
            {
                LogOpenCloseEvent(EventLogArea.OpenBillingQueueWindow, Text);
            }
            else if (viewData.WorkspaceType == WorkspaceTypeEnum.Alumni)
            {
                LogOpenCloseEvent(EventLogArea.OpenAlumniWorkWindow, Text);
            }
            

            return new Ok();
        }
    }
}
