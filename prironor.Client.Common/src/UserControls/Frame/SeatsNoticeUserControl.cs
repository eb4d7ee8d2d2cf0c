/*
 * Shows a seat-availability notice with a grid of logged-in users and lets the user disconnect
 * one, refresh the list or close. InitializeStart builds the SeatsNoticeViewModel from the
 * exported license, and InitializeDataBindings then binds the title, notice text, grid and
 * Disconnect visibility to it. Button clicks and grid selection are forwarded to the view model.
 * Closing raises OnRequestFormClose with a dialog result that depends on whether seats are
 * available at that moment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Login;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;



namespace prironor.Client.Common.UserControls.Frame
{
    public class SeatsNoticeUserControl : MtUserControlBase
    {
        private string _titleText;

        private IContainer components = null;
        private MtButton btnDisconnect;
        private MtButton btnClose;
        private MtButton btnRefresh;
        private MtGrid gvUserList;
        private MtLabel lblExistingLogins;
        private MtLabel lblNoticeText;

        public delegate void FormCloseRequestHandler(object sender, DialogResultEventArgs e);

        /// <summary>
        /// Called with each non-null value assigned to TitleText, including values pushed in by the
        /// binding to the view model's title.
        /// </summary>
        public Action<string> TitleTextChanged;

        public SeatsNoticeUserControl()
        {
            SetTransparentBackground();
            InitializeComponent();
        }

        public event FormCloseRequestHandler OnRequestFormClose;

        private SeatsNoticeViewModel SourceVm { get; set; }

        public SeatsNoticeViewModel.SeatAvailability Availability { get; private set; }

        #region properties
        public string TitleText
        {
            get => _titleText;
            set
            {
                // The field is updated even for null, but listeners are only notified for non-null
                // titles.
                SetValue(ref _titleText, value);

                if (value != null)
                {
                    TitleTextChanged?.Invoke(value);
                }
            }
        }
        #endregion

        public void OnCloseNotice() => RequestClose();

        #region custom base overrides


        /// <summary>
        /// If the view model fails to initialize, its error is returned before the buttons are
        /// wired and before Availability is set, so Availability keeps its default. Close serves as
        /// both the accept and the cancel button.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            var license = MefService.GetExportedValue<LicenseDto>();


            SourceVm = new SeatsNoticeViewModel(VmSvcPkg, license);

            var initResult = SourceVm.Initialize(this);

            if (initResult.IsError) { return initResult; }

            SetAcceptButton(btnClose);
            SetCancelButton(btnClose);

            Availability = SourceVm.GetAvailability();

            return initResult;
        }


        /// <summary>
        /// Relies on SourceVm having been created in InitializeStart.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(this, nameof(TitleText), SourceVm, () => SourceVm.TitleText);

            //license notice
            BindingService.Set(lblNoticeText, nameof(lblNoticeText.Text), SourceVm, () => SourceVm.NoticeText);

            //add the columns to the grid
            gvUserList.CreateColumns<LoggedInUserDto>();
            // The columns are created from LoggedInUserDto just before this, so they exist when
            // the bound list arrives.
            BindingService.Set(gvUserList, nameof(gvUserList.DataSource), SourceVm, () => SourceVm.LoggedInUsers);

            BindingService.Set(btnDisconnect, nameof(btnDisconnect.Visible), SourceVm, () => SourceVm.IsDisconnectVisible);

            btnClose.Click += (b, e) => OnCloseNotice();

            btnDisconnect.Click += (b, e) => SourceVm.OnDisconnectUser();

            btnRefresh.Click += (b, e) => SourceVm.OnRefresh();

            gvUserList.SelectionChanged += (sender, args) =>
            {
                // The user is null when there is no current row or its bound item is not a
                // LoggedInUserDto, and that null is still passed on.
                var user = (sender as MtGrid)?.CurrentRow?.DataBoundItem as LoggedInUserDto;

                SourceVm.OnUserSelected(user);
            };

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

        #endregion

        /// <summary>
        /// Does nothing when no handler is attached. Availability is checked again here rather than
        /// read from the cached property, so it gives OK when seats are free now and Cancel
        /// otherwise.
        /// </summary>
        private void RequestClose()
        {
            if (OnRequestFormClose != null)
            {
                if (SourceVm.GetAvailability() == SeatsNoticeViewModel.SeatAvailability.Available)
                {
                    OnRequestFormClose(null, new DialogResultEventArgs(DialogResult.OK));
                }
                else
                {
                    OnRequestFormClose(null, new DialogResultEventArgs(DialogResult.Cancel));
                }
            }
        }

        private void InitializeComponent()
        {
            this.btnDisconnect = new MtButton();
            this.btnClose = new MtButton();
            this.btnRefresh = new MtButton();
            this.gvUserList = new MtGrid();
            this.lblExistingLogins = new MtLabel();
            this.lblNoticeText = new MtLabel();
            this.SuspendLayout();
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDisconnect.Location = new Point(15, 296);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new Size(110, 24);
            this.btnDisconnect.TabIndex = 1;
            this.btnDisconnect.Text = "Disconnect User";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(420, 296);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(110, 24);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRefresh.Location = new Point(304, 296);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(110, 24);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            // 
            // gvUserList
            // 
            this.gvUserList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gvUserList.DataSource = null;
            this.gvUserList.Location = new Point(14, 76);
            this.gvUserList.Name = "gvUserList";
            this.gvUserList.Size = new Size(519, 214);
            this.gvUserList.TabIndex = 0;
            // 
            // lblExistingLogins
            // 
            this.lblExistingLogins.ForeColor = Color.Black;
            this.lblExistingLogins.Location = new Point(14, 53);
            this.lblExistingLogins.Margin = new Padding(3, 3, 3, 0);
            this.lblExistingLogins.Name = "lblExistingLogins";
            this.lblExistingLogins.Size = new Size(218, 20);
            this.lblExistingLogins.TabIndex = 4;
            this.lblExistingLogins.Tag = null;
            this.lblExistingLogins.TextAlignment = ContentAlignment.MiddleLeft;
            this.lblExistingLogins.Text = "Active Users";
            this.lblExistingLogins.TextWrap = true;
            // 
            // lblNoticeText
            // 
            this.lblNoticeText.ForeColor = Color.Black;
            this.lblNoticeText.Location = new Point(15, 3);
            this.lblNoticeText.Name = "lblNoticeText";
            this.lblNoticeText.Size = new Size(518, 42);
            this.lblNoticeText.TabIndex = 5;
            this.lblNoticeText.Tag = null;
            this.lblNoticeText.TextAlignment = ContentAlignment.TopLeft;
            this.lblNoticeText.Text = "...notice text...";
            this.lblNoticeText.TextWrap = true;
            // 
            // SeatsNoticeUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lblNoticeText);
            this.Controls.Add(this.lblExistingLogins);
            this.Controls.Add(this.gvUserList);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDisconnect);
            this.Name = "SeatsNoticeUserControl";
            this.Size = new Size(547, 331);
            this.ResumeLayout(false);
        }
    }
}
