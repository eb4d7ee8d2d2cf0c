/*
 * Shows a preview grid of a view's columns and lets the user resize them, passing each new width
 * to a view model that saves later. InitializeStart takes the view data and a save/close button
 * bar, builds sample columns, hooks width changes, initializes the view model and then adds a
 * sample row. InitializeDataBindings ties the Save button's Enabled state to the view model's
 * dirty flag, and SaveChanges hands off to the view model. Columns cannot be reordered or sorted.
 */
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace prironor.Client.Common.UserControls.Workspace
{
    public partial class ViewListPreviewUserControl : MtUserControlBase
    {
        private ViewDataTDto<ViewDto> _viewData;
        private SaveCloseUserControl _buttonBar;

        public ViewListPreviewUserControl() : base()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private ViewListPreviewViewModel SourceVm { get; set; }

        #region Initialize

        protected override IResult InitializeStart(params object[] args)
        {
            // The arguments must be these two types in this order; otherwise an invalid-argument
            // error is returned and nothing is set up.
            if (!CheckArgs(args, typeof(ViewDataTDto<ViewDto>), typeof(SaveCloseUserControl)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = (ViewDataTDto<ViewDto>)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];

            // Copies the column list into a list of the grid column interface type that both
            // sample-building calls take.
            var gridColumns = new List<Shared.Interfaces.Dtos.IGridColumnDto>(_viewData.Value.ColumnList.ToList());
            gvMain.CreateSampleColumnsFromColumnList(gridColumns);
            gvMain.ColumnWidthChanged += GvMain_ColumnWidthChanged;
            gvMain.AllowColumnReorder = false;
            gvMain.EnableSorting = false;

            SourceVm = new ViewListPreviewViewModel(VmSvcPkg, _viewData);
            var rs = SourceVm.Initialize(this);
            if (rs.IsError)
            {
                return rs;
            }

            // The sample row is added only when view model initialization succeeded.
            gvMain.CreateSampleDataRow(gridColumns);
            return rs;
        }

        protected override IResult InitializeDataBindings()
        {
            // me = source
            BindingService.Set(_buttonBar.btnSave, "Enabled", SourceVm, () => SourceVm.IsSomethingDirty, DataSourceUpdateMode.OnPropertyChanged, true);
            return new Ok();
        }

        public override bool SaveChanges()
        {
            return SourceVm.SaveData();
        }

        private void GvMain_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            var wid = gvMain.Columns[e.ColumnIndex].Width;
            // The column's Tag holds an XElement whose value is cast to an int as the column
            // order; the explicit conversion throws if that value is not an integer.
            var ordern = (int)(XElement)gvMain.Columns[e.ColumnIndex].Tag;
            SourceVm.ColumnWidthChanged(ordern, wid);
        }
        #endregion Initialize
    }
}
