/*
 * Shows a popup dialog for choosing a report, built around one LoadReportUserControl.
 * InitializeForm accepts only open-report view data, initializes the control with it and the
 * shared button bar, relabels the save button "Use", and wires the Toggle Favorite button to the
 * control. It then sets popup OK/Cancel mode, a fixed title and logs the open.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using ViewBase = prironor.Shared.Base.ViewBase;

namespace prironor.Client.Reports.Views
{
    [Export("LoadReportView", typeof(Form))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class LoadReportView : ViewDialogBase
    {
        #region Private Data Members

        private ViewDataOpenReportDto _viewData;

        #endregion Private Data Members

        #region Constructor(s)

        /// <summary>
        /// constructor
        /// </summary>
        public LoadReportView()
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
            // Any argument that is not a ViewDataOpenReportDto, null included, stops
            // initialization before ucMain is touched.
            var viewData = viewDataParm as ViewDataOpenReportDto;
            if (viewData == null)
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = viewData;

            // An error from the control is returned as is, so the button label, favorite handler
            // and title below are never set for a failed load.
            var result = ucMain.Initialize(_viewData, MainButtonBar);
            if (result.IsError)
            {
                return result;
            }

            MainButtonBar.SaveButton.Text = "Use";
            // The view only forwards the click; which report is toggled and how the favorites list
            // changes are left to ucMain.SetFavorite.
            btnFavorite.ClickSecure += (e, p) =>
            {
                ucMain.SetFavorite();
            };

            SetPrimaryUserControl(ucMain);
            SetOkCancelMode(OkCancelMode.PopupDialog);
            this.Text = "Choose Report";

            LogOpenCloseEvent(EventLogArea.Report, this.Text);

            return new Ok();
        }

        #endregion Initialization Function(s)
    }
}
