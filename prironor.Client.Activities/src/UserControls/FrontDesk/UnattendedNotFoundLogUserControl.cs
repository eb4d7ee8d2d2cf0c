/*
 * Displays the unattended front desk's not-found log in a multi-select grid bound to a view
 * model's LogList, and lets the user delete entries from it. InitializeStart builds and
 * initializes the view model, then sets up the grid columns and the delete button.
 * InitializeDataBindings uses that view model, so it must run afterwards: it binds the list and
 * forwards every grid selection change to the view model as selected DTOs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.ViewModels.FrontDesk;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Activities.FrontDesk;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Activities.UserControls.FrontDesk
{
    /// <summary>
    /// Shows the not-found log of the unattended front desk, with a button to delete entries.
    /// </summary>
    public class UnattendedNotFoundLogUserControl : MtUserControlBase
    {
        public UnattendedNotFoundLogUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private UnattendedNotFoundLogViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            SourceVm = new UnattendedNotFoundLogViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(this);
            // If the view model fails to initialize, its error is returned before the grid or
            // button is set up.
            if (result.IsError)
                return result;

            gvLog.MultiSelect = true;
            gvLog.CreateColumns<UnattendedNotFoundLogDto>();
            // The delete button is given the grid and the view model's DeleteRecord, and is tied
            // to the DEL_ACT_NFLOG security key.
            btnDelete.SetTarget(gvLog, SourceVm.DeleteRecord, SecurityKey.DEL_ACT_NFLOG);
            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(gvLog, "DataSource", SourceVm, () => SourceVm.LogList);
            gvLog.SelectionChanged += (s, e) => SourceVm.ListSelectionChanged(gvLog.GetSelectedDtos<UnattendedNotFoundLogDto>());
            return new Ok();
        }

        public override bool SaveChanges()
        {
            // Nothing is saved here, because log entries change only through the delete button's
            // target, so this always reports success.
            return true;
        }

        #region Component Designer generated code

        private IContainer components;
        private MtGrid gvLog;
        private ListDeleteButton btnDelete;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            gvLog = new MtGrid();
            btnDelete = new ListDeleteButton();
            SuspendLayout();
            gvLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gvLog.Location = new Point(3, 3);
            gvLog.Name = "gvLog";
            gvLog.Size = new Size(633, 163);
            gvLog.TabIndex = 0;
            btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnDelete.Location = new Point(3, 170);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(29, 29);
            btnDelete.TabIndex = 1;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(gvLog);
            Controls.Add(btnDelete);
            Name = "UnattendedNotFoundLogUserControl";
            Size = new Size(639, 202);
            ResumeLayout(false);
        }

        #endregion
    }
}
