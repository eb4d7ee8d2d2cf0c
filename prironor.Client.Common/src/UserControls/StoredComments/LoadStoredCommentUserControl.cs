/*
 * Shows stored comments in a grid and returns the chosen comment's text to the caller through a
 * shared string holder. InitializeStart runs first: it takes the holder and the save/close button
 * bar from its arguments and builds and initializes the view model. InitializeDataBindings then
 * binds the grid to the view model's record list, passes selection changes to it, and lets it
 * drive the Save button. SaveChanges stores the current row's text and CancelChanges stores null.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Shared.Base;
using Telerik.WinControls.UI;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using prironor.Client.Common.ViewModels.StoredComments;
using prironor.Shared.CustomControls;

namespace prironor.Client.Common.UserControls.StoredComments
{
    public class LoadStoredCommentUserControl : MtUserControlBase
    {
        #region Constructors and Destructors

        public LoadStoredCommentUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods and Operators

        public override void CancelChanges()
        {
            // Null marks a cancel, so the caller can tell it apart from a save with no current
            // row, which stores an empty string.
            _viewData.Value = null;
        }

        public override bool SaveChanges()
        {
            string chosenComment = "";

            // This reads the grid's current row, not the selection passed to the view model; a row
            // that is not a StoredCommentListDto leaves the empty string.
            var commentDto = gvMain.CurrentRowDto as StoredCommentListDto;
            if (commentDto != null)
            {
                chosenComment = commentDto.CommentText;
            }

            _viewData.Value = chosenComment;
            return true;
        }

        #endregion

        #region Methods

        protected override IResult InitializeDataBindings()
        {
            gvMain.MultiSelect = false;
            gvMain.CreateColumns<StoredCommentListDto>();

            BindingService.Set(gvMain, "DataSource", SourceVm, () => SourceVm.RecordList, DataSourceUpdateMode.OnPropertyChanged);

            // A double-click goes through the Save button, so it follows the same save path as a
            // normal click.
            gvMain.CellDoubleClick += (b, e) =>
            {
                // simulate OK button click to leave the form
                _buttonBar.btnSave.PerformClick();
            };

            gvMain.SelectionChanged += (b, e) =>
            {
                var getItems = gvMain.GetSelectedDtos<StoredCommentListDto>();
                SourceVm.ListSelectionChanged(getItems);
            };

            // This binding is one way: the view model's IsSaveEnabled sets the button's state, and
            // the button never writes back.
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", SourceVm, () => SourceVm.IsSaveEnabled);

            return new Ok();
        }

        protected override IResult InitializeStart(object[] args)
        {
            // The arguments are cast by position below, so the holder must come first and the
            // button bar second.
            if (!CheckArgs(
                args,
                typeof(ViewDataTDto<string>),
                typeof(SaveCloseUserControl)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = (ViewDataTDto<string>)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];

            SourceVm = new LoadStoredCommentViewModel(VmSvcPkg);
            // The view model's initialization result becomes this method's result, so a failure
            // there reaches the caller.
            return SourceVm.Initialize(this);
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

        #region Fields

        private SaveCloseUserControl _buttonBar;
        private ViewDataTDto<string> _viewData;

        #endregion

        #region Properties

        /// <summary>
        /// This is null until InitializeStart creates it, and the bindings depend on it.
        /// </summary>
        private LoadStoredCommentViewModel SourceVm { get; set; }

        #endregion

        #region InitializeComponent

        private System.ComponentModel.IContainer components;
        private MtGrid gvMain;

        private void InitializeComponent()
        {
            this.gvMain = new MtGrid();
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
    }
}
