/*
 * A WinForms control that lists activity records in a grid and lets the user choose one, writing
 * the choice into a view-data object the caller passes in. InitializeStart stores that view data
 * and a save/close button bar, then creates and initializes the view model. InitializeDataBindings
 * relies on those fields, so it must run afterwards. It binds the grid to the view model's record
 * list, sends selection changes to the view model, and ties the save button's enabled state to it.
 * SaveChanges and CancelChanges set or clear the chosen record.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using prironor.Client.Activities.ViewModels.FrontDesk;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Activities;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

#endregion

namespace prironor.Client.Activities.UserControls.FrontDesk
{
    public class UnattendedChangeActivityUserControl : MtUserControlBase
    {
        private SaveCloseUserControl _buttonBar;
        private ViewDataChooseRecordDto<ActivityDto> _viewData;

        public UnattendedChangeActivityUserControl()
        {
            InitializeComponent();
        }

        private UnattendedChangeActivityViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(params object[] args)
        {
            // The view data must come first and the button bar second. Otherwise an
            // invalid-argument error is returned before any field is set.
            if (!CheckArgs(args, typeof(ViewDataChooseRecordDto<ActivityDto>), typeof(SaveCloseUserControl)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = (ViewDataChooseRecordDto<ActivityDto>)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];

            //assign local objects...
            SourceVm = new UnattendedChangeActivityViewModel(VmSvcPkg);
            // The view model's own initialization result becomes this method's result.
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            //initialize 
            gvMain.MultiSelect = false;
            gvMain.CreateColumns<ActivityDto>();
            
            //make binding connections..
            BindingService.Set(gvMain, nameof(gvMain.DataSource), SourceVm, () => SourceVm.RecordList);

            //events...
            gvMain.CellDoubleClick += (e, p) => { _buttonBar.btnSave.PerformClick(); };
            // Each selection change passes the selected activity DTOs to the view model.
            gvMain.SelectionChanged += delegate
            {
                var selections = gvMain.GetSelectedDtos<ActivityDto>();
                SourceVm.ListSelectionChanged(selections);
            };

            // This one-way binding lets the view model's IsSaveEnabled decide whether the save
            // button is enabled.
            BindingService.SetOneWay(_buttonBar.SaveButton, nameof(_buttonBar.SaveButton.Enabled), SourceVm, () => SourceVm.IsSaveEnabled);

            return new Ok();
        }

        public override void CancelChanges()
        {
            // Cancelling leaves the caller with no selected record.
            _viewData.SelectedRecord = null;
        }

        public override bool SaveChanges()
        {
            // The grid's current row becomes the chosen record, and the method always reports
            // success.
            _viewData.SelectedRecord = (ActivityDto)gvMain.CurrentRowDto;
            return true;
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gvMain = new prironor.Shared.CustomControls.MtGrid();
            this.SuspendLayout();
            // 
            // gvMain
            // 
            this.gvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvMain.Location = new System.Drawing.Point(0, 0);
            this.gvMain.Name = "gvMain";
            this.gvMain.Size = new System.Drawing.Size(278, 283);
            this.gvMain.TabIndex = 1;
            // 
            // LoadQueryUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gvMain);
            this.Name = "LoadQueryUserControl";
            this.Size = new System.Drawing.Size(278, 283);
            this.ResumeLayout(false);

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private IContainer components;
        private Shared.CustomControls.MtGrid gvMain;
    }
}
