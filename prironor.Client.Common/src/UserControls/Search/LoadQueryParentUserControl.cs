/*
 * Shows saved queries in a list-maintenance grid and lets the user pick one to load.
 * InitializeStart receives a view-data object and a button owned by the host, builds a
 * LoadQueryParentViewModel over them and registers it as the base control's source. Clicking that
 * button or double-clicking a grid cell writes the selected record back into the shared view-data
 * object and closes the parent form with OK. The caller then reads SelectedQuery from the object
 * it passed in.
 */
using prironor.Client.Common.ViewModels.Search;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Search
{
    public class LoadQueryParentUserControl : MtListMaintParentUserControl
    {
        private MtButton _loadQueryButton;
        private ViewDataLoadQueryDto _viewData;


        public LoadQueryParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }


        private IListMaintParentViewModel<SavedQueryDto> SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // If CheckArgs rejects the array for this type pair, an invalid-argument error is
            // returned before any field is set.
            if (!CheckArgs(args, new Type[] { typeof(ViewDataLoadQueryDto), typeof(MtButton) }))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            _viewData = (ViewDataLoadQueryDto)args[0];
            _loadQueryButton = (MtButton)args[1];

            SourceVm = new LoadQueryParentViewModel(VmSvcPkg, _viewData);
            var result = SourceVm.Initialize(this);
            // On a failed view-model start, no source is registered and no click handlers are
            // wired, so the load actions stay inert.
            if (result.IsError)
                return result;

            SetSourceViewModel(SourceVm, true);

            WindowTitle = @"Load Query";
            SetupButtons();

            return result;
        }




        private void LoadQuery_Click(object sender, EventArgs e)
        {
            // With nothing selected, a click or double-click does nothing and the dialog stays
            // open.
            if (SourceVm.SelectedRecord != null)
            {
                // _viewData is the caller's own object, so this assignment is how the choice
                // reaches it.
                _viewData.SelectedQuery = SourceVm.SelectedRecord;
                // The form is read once: setting a modal form's result can take this control off
                // it before Close is called.
                var parentForm = ParentForm;
                if (parentForm != null)
                {
                    parentForm.DialogResult = DialogResult.OK;
                    parentForm.Close();
                }
            }
        }

        private void SetupButtons()
        {
            // Adding is hidden, while editing and deleting remain available.
            var buttonSettings = new ListMaintButtonBarSettingsDto()
            {
                AllowAdd = false,
                AllowEdit = true,
                AllowDelete = true,
            };
            SetVisibleButtons(buttonSettings);


            _loadQueryButton.Click += LoadQuery_Click;
            // Double-clicking a cell takes the same path as the load button.
            gvList.CellDoubleClick += LoadQuery_Click;
        }





        #region Windows controls
        private System.ComponentModel.IContainer components = null;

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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
        #endregion


    }
}
