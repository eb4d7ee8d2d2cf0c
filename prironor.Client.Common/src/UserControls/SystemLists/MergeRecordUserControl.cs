/*
 * Shows merge candidates in a single-select grid and reports each selection change to a
 * MergeRecordViewModel built from the ViewDataMergeDto passed in. InitializeStart must run first,
 * because it stores the view data and button bar that InitializeDataBindings later uses.
 * Double-clicking a cell clicks the bar's save button, whose Enabled state follows the view
 * model's IsSaveEnabled.
 */
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;

namespace prironor.Client.Common.UserControls.SystemLists
{
    public partial class MergeRecordUserControl : MtUserControlBase
    {
        private SaveCloseUserControl _buttonBar;

        private ViewDataMergeDto _viewData;

        public MergeRecordUserControl()
        {
            this.InitializeComponent();
        }

        private MergeRecordViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(params object[] args)
        {
            // Arguments must be, in order, the merge view data and the shared save/close bar; any
            // other shape returns an invalid-argument error before the casts below run.
            if (!this.CheckArgs(args, typeof(ViewDataMergeDto), typeof(SaveCloseUserControl)))
            {
                return new AppErrorInvalidArg(this.GetType().Name, "Invalid parameter.");
            }

            this._viewData = (ViewDataMergeDto)args[0];
            this._buttonBar = (SaveCloseUserControl)args[1];

            this.SourceVm = new MergeRecordViewModel(this.VmSvcPkg, this._viewData);

            return this.SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            // With single selection, each selection change hands the view model at most one
            // record, matching the one value to keep.
            this.gvMain.MultiSelect = false;
            this.gvMain.CreateColumns<MergeRecordDto>();

            BindingService.Set(
                this.gvMain,
                nameof(this.gvMain.DataSource),
                this.SourceVm,
                () => this.SourceVm.MergeList,
                DataSourceUpdateMode.OnPropertyChanged,
                true);

            this.gvMain.SelectionChanged += (b, e) =>
                {
                    var selDto = this.gvMain.GetSelectedDtos<ISystemListRecordDto>();
                    this.SourceVm.ListSelectionChanged(selDto);
                };

            this.gvMain.CellDoubleClick += (b, e) =>
                {
                    this._buttonBar.btnSave.PerformClick();
                };

            BindingService.SetOneWay(this._buttonBar.SaveButton, nameof(this._buttonBar.SaveButton.Enabled), this.SourceVm, () => this.SourceVm.IsSaveEnabled);

            return new Ok();
        }

        public override void CancelChanges()
        {
            // Cancelling clears SelectedOption on the shared view data object, so the caller sees
            // no chosen record.
            this._viewData.SelectedOption = null;
        }

        public override bool SaveChanges()
        {
            // This control stores nothing itself; returning true lets the save go ahead.
            return true;
        }
    }
}
