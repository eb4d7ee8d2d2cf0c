/*
 * Shows document fields in a grid and passes the clicked field to a view model. InitializeStart
 * reads two enum arguments and builds a FieldListViewModel from them. InitializeDataBindings
 * relies on that view model: it creates grid columns from DocumentFieldDto and binds the grid's
 * DataSource to the view model's Fields. After that, each cell click sends the current row's field
 * to the view model.
 */
using Telerik.WinControls.UI;
using prironor.Client.Common.ViewModels.TextControl;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.TextControl
{
    public partial class FieldListUserControl : MtUserControlBase
    {
        #region Ctors
        public FieldListUserControl()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Vm Initialize

        private WorkspaceTypeEnum _workspaceType;
        private DocumentFieldTypeEnum _fieldType;
        #endregion

        #region Vm Properties

        private FieldListViewModel SourceVm { get; set; }
        #endregion

        #region Vm Initialize

        protected override IResult InitializeStart(object[] args)
        {

            // Expects a workspace type followed by a field type. On a mismatch it returns an error
            // result and leaves SourceVm unset.
            if (!CheckArgs(args, new[] { typeof(WorkspaceTypeEnum), typeof(DocumentFieldTypeEnum) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            this._workspaceType = (WorkspaceTypeEnum)args[0];
            this._fieldType = (DocumentFieldTypeEnum)args[1];

            this.SourceVm = new FieldListViewModel(this.VmSvcPkg, this._workspaceType, this._fieldType);

            // The view model's own initialization result becomes this step's result.
            return this.SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {

            // With single selection, CurrentRowDto refers to exactly one row.
            this.gvMain.MultiSelect = false;
            this.gvMain.CreateColumns<DocumentFieldDto>();


            BindingService.Set(
                control: this.gvMain,
                controlProperty: nameof(this.gvMain.DataSource),
                classDataSource: this.SourceVm,
                classProperty: () => this.SourceVm.Fields,
                updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                allowFormatting: true);


            // Subscribed here, so clicks are handled only after binding.
            this.gvMain.CellClick += GvMain_CellClick;

            return new Ok();
        }

        #endregion


        #region Event Handlers
        private void GvMain_CellClick(object sender, GridViewCellEventArgs e)
        {
            // Clicks made while there is no current row are ignored.
            if (this.gvMain?.CurrentRowDto == null)
            {
                return;
            }

            this.SourceVm.HandleClickedField(((DocumentFieldDto)this.gvMain.CurrentRowDto));
        }
        #endregion
    }
}
