/*
 * Shows read-only license and session details for the current database, with a link for resetting
 * the license. InitializeStart takes the LicenseDto exported by MefService, wraps it in a
 * LicenseInfoViewModel, initializes that view model with this control, and then wires the Reset
 * link and the tooltips. InitializeDataBindings dereferences SourceVm and its LicenseInfo, so it
 * needs InitializeStart to have run first. Data flows one way only, from the view model to the
 * text boxes and labels.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Mef;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.Frame
{
    public partial class LicenseInfoUserControl : MtUserControlBase
    {
        public LicenseInfoUserControl() : base()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        /// <summary>
        /// Assigned only in InitializeStart. The bindings and the Reset click handler both read it
        /// afterwards.
        /// </summary>
        LicenseInfoViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            var license = MefService.GetExportedValue<LicenseDto>();
            SourceVm = new LicenseInfoViewModel(VmSvcPkg, license);
            // The result of Initialize is returned as-is. SetupButtons and SetupToolTips still run
            // even if that result reports a failure.
            IResult result = SourceVm.Initialize(this);

            SetupButtons();
            SetupToolTips();

            return result;
        }


        protected override IResult InitializeDataBindings()
        {
            //----------------------------------------------------
            // TEXT BINDINGS
            //----------------------------------------------------
            BindingService.SetOneWay(tbLicenseStatus, "Text", SourceVm, () => SourceVm.LicenseStatus);
            BindingService.SetOneWay(tbLicenseStatus, "ToolTipText", SourceVm.LicenseInfo, () => SourceVm.LicenseInfo.LicenseStatusToolTip);
            BindingService.SetOneWay(tbLicenseNumber, "Text", SourceVm, () => SourceVm.LicenseNumber);
            BindingService.SetOneWay(tbLicensee, "Text", SourceVm.LicenseInfo, () => SourceVm.LicenseInfo.Licensee);
            BindingService.SetOneWay(tbExpiryDate, "Text", SourceVm, () => SourceVm.ExpiryDate);
            BindingService.SetOneWay(tbSeats, "Text", SourceVm.LicenseInfo, () => SourceVm.LicenseInfo.SeatsDisplay);
            BindingService.SetOneWay(tbCurrentUser, "Text", SourceVm, () => SourceVm.CurrentUser);
            BindingService.SetOneWay(tbDatabaseName, "Text", SourceVm, () => SourceVm.DbName);
            BindingService.SetOneWay(tbDatabaseFolder, "Text", SourceVm, () => SourceVm.DbFolderName);
            BindingService.SetOneWay(lblCopyright, "Text", SourceVm, () => SourceVm.CopyrightInfo);
            //----------------------------------------------------
            // COMMANDS
            //----------------------------------------------------
            BindingService.SetOneWay(lblReset, "Visible", SourceVm, () => SourceVm.IsResetVisible);

            return new Ok();
        }
        /// <summary>
        /// Every field is read-only and nothing is written back, so this always reports success.
        /// </summary>
        public override bool SaveChanges()
        {
            return true; 
        }
        /// <summary>
        /// tbLicenseStatus gets no tooltip here because its ToolTipText comes from a binding
        /// instead.
        /// </summary>
        void SetupToolTips()
        {
            tbExpiryDate.ToolTipText = "The expiration date of the license.";
            tbSeats.ToolTipText = "The maximum number of users that can be logged in to this database at the same time.";
            tbLicensee.ToolTipText = "The name of the person or organization to which the license is registered.";
            tbLicenseNumber.ToolTipText = "The encoded license corresponding to the licensee name.";
            tbDatabaseName.ToolTipText = "The name of the database as selected on the Login window. Also called the Profile Name.";
            tbDatabaseFolder.ToolTipText = "The name of the folder (directory) on the file system containing the database files.";
            tbCurrentUser.ToolTipText = "The currently logged in username (you).";
        }
        void SetupButtons()
        {
            // The lambda reads SourceVm when the link is clicked, not when the handler is
            // attached.
            lblReset.LinkClicked += (b, e) => SourceVm.ResetLicense();
        }
    }
}
