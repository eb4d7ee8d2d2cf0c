using prironor.Client.Common.UserControls.ToDo;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System;
using System.ComponentModel.Composition;

namespace prironor.Client.Common.Views.ToDo
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// GeneralToDoListView
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared), Export("GeneralToDoListView", typeof(System.Windows.Forms.Form))]
    public partial class GeneralToDoListView : ViewListMaintBase
    {
        //-------------------------------------------------------------------------
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralToDoListView()
        {
            InitializeComponent();
            // Replaces the fixed color set by the designer with the shared form background at
            // runtime.
            mtTableLayoutPanel1.BackColor = prironor.Enum.CommonColors.FormBkgColor;
            ControlModService.SetResizableDialogView(this);
        }

        /// <summary>
        /// Initialize
        /// </summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            //----------------------------------------------------------
            // security check
            if (!SecuritySvc.CheckAllowed(SecurityKey.GeneralToDo))
            {
                // This fails before any control is initialized, so nothing is linked or logged
                // when the permission is missing.
                return new SecurityFail("The preference to open the To Do list on startup is turned on, but your security permissions prevent viewing the window.");
            }

            //----------------------------------------------------------
            var result = ucChild.Initialize(MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            // build the primary UC list
            SetPrimaryUserControl(ucChild);

            // set the parent UC window title.
            result = ucParent.Initialize();
            if (result.IsError)
            {
                return result;
            }

            // Linking runs only after both the child and the parent have initialized without
            // error.
            result = ListMaintHelper.LinkParentAndChild<GeneralToDoDto>(ucParent, ucChild);
            if (result.IsError)
            {
                return result;
            }

            // The title is read from the parent control after its Initialize has run above; the
            // designer value of WindowTitle is only placeholder text.
            this.Text = ucParent.WindowTitle;

            LogOpenCloseEvent(EventLogArea.mtToDo, Text);
            return new Ok();
        }
    }
}
