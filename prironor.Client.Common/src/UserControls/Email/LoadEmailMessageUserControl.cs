/*
 * Lists saved email messages in a grid and hands the chosen one back through a view-data holder
 * that the host passes in. InitializeStart stores the holder, the button bar and the delete and
 * load-HTML buttons, then builds the view model. InitializeDataBindings uses those fields, so it
 * needs InitializeStart to have run first. It binds the grid to the view model's RecordList,
 * forwards selection and button clicks to the view model, and ties both buttons' Enabled state to
 * one view-model flag. Save puts the current row in the holder, and Cancel clears it. Picking an
 * external HTML file fills the holder and closes the hosting form with OK.
 */
using prironor.Client.Common.ViewModels.Email;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace prironor.Client.Common.UserControls.Email
{
    public partial class LoadEmailMessageUserControl : MtUserControlBase
    {
        private SaveCloseUserControl _buttonBar;
        private MtImageButton _deleteButton;
        private MtImageButton _loadHtmlButton;
        private ViewDataTDto<EmailSavedMessageDto> _viewData;

        public LoadEmailMessageUserControl() : base()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private LoadEmailMessageViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            // The host must pass the holder, the button bar and the two buttons in exactly this
            // order, because the casts below depend on it.
            if (!CheckArgs(args, typeof(ViewDataTDto<EmailSavedMessageDto>),
                            typeof(SaveCloseUserControl),
                            typeof(MtImageButton),
                            typeof(MtImageButton)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            _viewData = (ViewDataTDto<EmailSavedMessageDto>)args[0];
            _buttonBar = (SaveCloseUserControl)args[1];
            _deleteButton = (MtImageButton)args[2];
            _loadHtmlButton = (MtImageButton)args[3];

            var directoryService = MefService.GetExportedValue<IDirectoryService>();
            SourceVm = new LoadEmailMessageViewModel(VmSvcPkg, directoryService);
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            gvMain.MultiSelect = false;
            gvMain.CreateColumns<EmailSavedMessageDto>();

            // First bind the datasource, then the other controls so that the will refresh when the data changes.
            BindingService.Set(gvMain, nameof(gvMain.DataSource), SourceVm, () => SourceVm.RecordList, DataSourceUpdateMode.OnPropertyChanged, true);

            // Double-clicking a row presses the Save button, so it follows the same path as a
            // normal Save.
            gvMain.CellDoubleClick += (s, e) =>
            {
                _buttonBar.btnSave.PerformClick();
            };

            gvMain.SelectionChanged += (s, e) =>
            {
                var selectedDto = gvMain.GetSelectedDtos<EmailSavedMessageDto>();
                // Every selection change is sent to the view model, whose IsSaveEnabled then
                // drives both buttons below.
                SourceVm.ListSelectionChanged(selectedDto);
            };

            BindingService.SetOneWay(_buttonBar.SaveButton, nameof(Control.Enabled), SourceVm, () => SourceVm.IsSaveEnabled);
            // Delete uses the Save flag, so it is enabled exactly when Save is.
            BindingService.SetOneWay(_deleteButton, nameof(Control.Enabled), SourceVm, () => SourceVm.IsSaveEnabled);

            _deleteButton.ClickSecure += (s, e) =>
            {
                SourceVm.DeleteMessage();
            };

            _loadHtmlButton.ClickSecure += (s, e) =>
            {
                SourceVm.LoadExternalHtmlFile();
            };

            SourceVm.OnHtmlFileSelected += SourceVm_OnHtmlFileSelected;

            return new Ok();
        }

        public override void CancelChanges()
        {
            // Cancel always leaves the holder null.
            _viewData.Value = null;
        }

        public override bool SaveChanges()
        {
            // The holder is reset first, so with no current row it ends up null instead of keeping
            // an earlier value. The method returns true either way.
            _viewData.Value = null;

            var dto = gvMain.CurrentRowDto as EmailSavedMessageDto;
            if (dto != null)
            {
                _viewData.Value = dto;
            }

            return true;
        }

        private void SourceVm_OnHtmlFileSelected(object sender, string filePath)
        {
            // Only ExternalHtmlFile is set on this new message.
            var def = new EmailSavedMessageDto
            {
                ExternalHtmlFile = filePath
            };

            _viewData.Value = def;
            // The form is closed here, not through SaveChanges, so no grid row overwrites this
            // value. If the control has no form, the value is set but nothing closes.
            var frm = FindForm();
            if (frm != null)
            {
                frm.DialogResult = DialogResult.OK;
                frm.Close();
            }
        }
    }
}
