/*
 * Shows a "Report Spy" popup dialog around one ReportSpyUserControl. InitializeForm accepts only
 * view data wrapping a ReportSpyDto, initializes the control with it, relabels the save button
 * "Use", makes the control primary and sets a fixed title.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using ViewBase = prironor.Shared.Base.ViewBase;

namespace prironor.Client.Reports.Views
{
    [Export("ReportSpyView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ReportSpyView : ViewDialogBase
    {
        #region Private Data Members

        private ViewDataTDto<ReportSpyDto> _viewData;

        #endregion Private Data Members

        #region Constructor(s)

        /// <summary>
        /// constructor
        /// </summary>
        public ReportSpyView()
        {
            InitializeComponent();
            ControlModService.SetResizableDialogView(this);
        }

        #endregion Constructor(s)

        #region Initialization Function(s)

        /// <summary>
        /// initialization
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        /// <param name="viewDataParm"></param>
        protected override IResult InitializeForm(object sender, EventArgs eventArgs, ViewDataDto viewDataParm)
        {
            // The argument must be exactly a ViewDataTDto of ReportSpyDto; null or any other view
            // data type is returned as an invalid-argument error.
            var viewData = viewDataParm as ViewDataTDto<ReportSpyDto>;
            if (viewData == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = viewData;

            // Unlike the settings and report-choice dialogs, the control gets only the view data,
            // not the button bar; an error from it stops initialization before the label or title
            // is set.
            var result = ucMain.Initialize(_viewData);
            if (result.IsError)
            {
                return result;
            }

            MainButtonBar.SaveButton.Text = "Use";

            SetPrimaryUserControl(ucMain);
            // This view uses PopupDialog, as the settings and report-choice dialogs do.
            SetOkCancelMode(OkCancelMode.PopupDialog);
            // The title is fixed rather than built from the view data, so it reads the same for
            // every report.
            this.Text = "Report Spy";

            return new Ok();
        }

        #endregion Initialization Function(s)
    }
}
