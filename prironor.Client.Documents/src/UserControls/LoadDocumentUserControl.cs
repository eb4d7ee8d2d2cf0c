/*
 * Lists documents in a grid and writes the chosen one back into a shared view-data holder.
 * Initialization takes three arguments in a fixed order, wires the delete button to the grid, then
 * builds the view model. Data bindings fill the grid from the view model's record list and send
 * selection changes back to it. Saving stores the current row's document, and cancelling stores
 * null.
 */
namespace prironor.Client.Documents.UserControls
{
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using prironor.Enum;
    using prironor.Client.Documents.ViewModels;
    using prironor.Shared;
    using prironor.Shared.Base;
    using prironor.Shared.DTOs.Documents;
    using prironor.Shared.DTOs.ViewData;
    using prironor.Shared.Interfaces.Exceptions;
    using prironor.Shared.Results;
    using prironor.Shared.Services;
    using prironor.Shared.UserControls;

    public partial class LoadDocumentUserControl : MtUserControlBase
    {
        private SaveCloseUserControl _buttonBar;
        private ListDeleteButton _deleteButton;
        private ViewDataTDto<DocumentDto> _viewData;

        public LoadDocumentUserControl()
        {
            this.InitializeComponent();
        }

        private LoadDocumentViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // The arguments must be the view data, the button bar and the delete button, in that
            // order; otherwise an error is returned before any field is set.
            if (!this.CheckArgs(args, typeof(ViewDataTDto<DocumentDto>), typeof(SaveCloseUserControl), typeof(ListDeleteButton)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            this._viewData = (ViewDataTDto<DocumentDto>)args[0];
            this._buttonBar = (SaveCloseUserControl)args[1];
            this._deleteButton = (ListDeleteButton)args[2];

            // The delete lambda reads SourceVm only when the button fires, so running this before
            // the view model is created below still works.
            this.SetupButtons();

            this.SourceVm = new LoadDocumentViewModel(VmSvcPkg);
            return this.SourceVm.Initialize(this);
            
        }

        protected override IResult InitializeDataBindings()
        {
            gvMain.MultiSelect = true;

            this.gvMain.CreateColumns<DocumentDto>();

            BindingService.Set(gvMain, "DataSource", SourceVm, () => SourceVm.RecordList);
            // Double-clicking a row presses Save, so SaveChanges stores that row.
            this.gvMain.CellDoubleClick += (e, v) => this._buttonBar.btnSave.PerformClick();
            gvMain.SelectionChanged += (e, v) =>
                                       {
                                           List<DocumentDto> dtos = this.gvMain.GetSelectedDtos<DocumentDto>();
                                           this.SourceVm.ListSelectionChanged(dtos);
                                       };

            // Save is enabled only while exactly one row is selected, even though MultiSelect
            // allows more.
            BindingService.SetOneWay(this._buttonBar.SaveButton, "Enabled", gvMain, () => gvMain.IsOneRowSelected);
            

            return new Ok();
        }

        public override void CancelChanges()
        {
            this._viewData.Value = null;
        }

        public override bool SaveChanges()
        {
            DocumentDto selectedSourceDto = null;

            // If the current row holds no DocumentDto, null is stored, the same result as
            // cancelling.
            if (this.gvMain.CurrentRowDto is DocumentDto dto)
            {
                selectedSourceDto = dto;
            }

            this._viewData.Value = selectedSourceDto;
            return true;
        }
        
        private void SetupButtons()
        {
            this._deleteButton.SetTarget(this.gvMain, () => this.SourceVm.DeleteDocument(), SecurityKey.DocumentSection_DocumentLoadDelete);
        }
    }
}
