using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Email;
using prironor.Client.Common.UserControls.Frame;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.Views.Email
{
    /// <summary>
    /// Displays EmailProfile parent UC and child UC (EmailProfileChildUserControl).
    /// </summary>
    [Export("EmailProfileMaintView", typeof(Form))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public partial class EmailProfileMaintView : ViewListMaintBase
    {
        /// <summary>
        /// List-maintenance dialog for email profiles, with a parent list above a child detail
        /// control.
        /// </summary>
        public EmailProfileMaintView() 
		{
			InitializeComponent();

            // The panel fills most of the client area, so its colour sets the form background.
            mtTableLayoutPanel1.BackColor = CommonColors.FormBkgColor;

            ControlModService.SetResizableDialogView(this);
        }

        #region Protected

        /// <summary>Called by ViewBase during initialize process.</summary>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // This is a list maint view so initialize the child
            var result = ucChild.Initialize(MainButtonBar);

            // The child is initialized first and becomes the export target. Any error stops setup
            // before the parent loads.
            if (result.IsError)
            {
                return result;
            }

            // Set the view's primary UC, used to export UC's datagrid
            SetPrimaryUserControl(ucChild);

            // Initialize the parent
            result = ucParent.Initialize();

            // Both controls must initialize without error before they are linked.
            if (result.IsError)
            {
                return result;
            }

            // link the parent to the child
            result = ListMaintHelper.LinkParentAndChild<EmailProfileDto>(ucParent, ucChild, true);

            // The controls are linked only after both are initialized, so EmailProfileDto
            // selection in the parent drives the child.
            if (result.IsError)
            {
                return result;
            }

            // Set the view's title from the parent UC.
            Text = ucParent.WindowTitle;

            // The title comes from the parent after initialization. The designer placeholder is
            // replaced here.
            LogOpenCloseEvent(EventLogArea.Email, Text);

            return new Ok();
        }

        #endregion Protected
    }
}
