/*
 * Edits custom field values for a bulk update of the workspace lists it receives. InitializeStart
 * builds a ListBulkUpdCustomViewModel with a custom-field control factory, and the factory then
 * creates bulk-change controls from the field metadata and lays them out in the scrollable panel.
 * SaveChanges copies each control's value onto the settings DTO property whose name matches the
 * field alias. Disabled controls write the factory's clear marker instead. The view model then
 * saves. Cleared-field messages from the messenger are routed into the same change handler that
 * the controls call.
 */
using prironor.Mef;
using prironor.Shared.Interfaces.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using prironor.Client.Members.ViewModels;
using prironor.Shared.Base;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Messages;
using prironor.Shared.Results;

namespace prironor.Client.Members.UserControls
{
    [System.ComponentModel.Composition.Export]
    public partial class ListBulkUpdCustomUserControl : MtUserControlBase
    {
        private List<ICustomFieldUserControl> _customFieldControlList;
        private ICustomFieldUserControlFactory _factory;

        public ListBulkUpdCustomUserControl()
        {
            InitializeComponent();
            // Setting opacity to zero hides the scrollable panel's border.
            pnlColumn1.PanelElement.Border.Opacity = 0;
            // Registration starts at construction, but the handler uses SourceVm, so it depends on
            // InitializeStart having run.
            Mvvm.Messenging.Messenger.Default.Register<MemberBulkUpdCustomFieldClearedMessage>(this, ProcessMemberBulkUpdCustomFieldClearedMessage);
        }

        private ListBulkUpdCustomViewModel SourceVm { get; set; }

        protected override IResult InitializeStart(object[] args)
        {
            if (CheckArgs(args, new[] { typeof(ViewDataTDto<List<WorkspaceListDto>>) }) == false)
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var viewData = (ViewDataTDto<List<WorkspaceListDto>>)args[0];

            // The same factory instance is kept for creating controls here and for ClearDataValue
            // in SaveChanges.
            _factory = MefService.GetExportedValue<ICustomFieldUserControlFactory>();
            SourceVm = new ListBulkUpdCustomViewModel(VmSvcPkg, viewData.Value, _factory);

            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;

            // A false result from the display step becomes a generic AppError, and Text is set
            // only on success.
            if (CreateAndDisplayControls() == false)
                return new AppError("Unable to create custom fields.");

            Text = "Custom Field Data";
            return new Ok();
        }

        public override bool SaveChanges()
        {
            // If any child fails validation, the save stops before the settings DTO is touched.
            if (this.ValidateChildren() == false)
                return false;

            // Controls are visited in FieldSortOrder, so the settings are written in field order.
            foreach (var control in _customFieldControlList.OrderBy(p => p.FieldSortOrder))
            {
                var value = string.Empty;

                // A disabled control marks its field for clearing. An enabled control with empty
                // text yields null, which keeps "no entry" apart from the clear marker.
                if (control.Enabled == false)
                    value = _factory.ClearDataValue;
                else
                {
                    value = control.SourceVm.DataValue;
                    if (string.IsNullOrEmpty(value))
                        value = null;
                }

                var alias = control.CustomFieldAlias;
                // The alias must equal a property name on the settings DTO; an alias with no match
                // is skipped without an error.
                var info = SourceVm.SettingsDto.Properties.FirstOrDefault(p => p.Name == alias);

                if (info != null)
                    info.SetValue(SourceVm.SettingsDto, value);
            }
            
            return SourceVm.SaveChanges();
        }

        private bool CreateAndDisplayControls()
        {
            // The view model's CustomFieldDataChanged is passed as the callback, so edits in the
            // created controls report back to it.
            _customFieldControlList = _factory.CreateBulkChangeControls(SourceVm.CustomFieldMetadataList, SourceVm.CustomFieldDataChanged);

            if (_factory.DisplayControls(_customFieldControlList, pnlColumn1, null, true) == false)
                return false;

            // If the stacked controls are taller than the panel, the panel will scroll, so the
            // Clear label moves left by the scrollbar width plus its horizontal margin. For
            // example, 12 controls with a factor of 40 give 480, which exceeds the 401 panel
            // height, so the label moves.
            if (_customFieldControlList.Count * _factory.ControlHeightFactor > pnlColumn1.Size.Height)
            {
                var xOffset = pnlColumn1.VerticalScrollbar.Width + pnlColumn1.VerticalScrollbar.Margin.Horizontal;
                var x = lblClear.Location.X - xOffset;
                var y = lblClear.Location.Y;
                lblClear.Location = new System.Drawing.Point(x, y);
            }

            return true;
        }

        private void ProcessMemberBulkUpdCustomFieldClearedMessage(MemberBulkUpdCustomFieldClearedMessage msg)
        {
            // A cleared toggle is replayed as a data-changed event with an empty value, and IsOn
            // is passed through.
            SourceVm.CustomFieldDataChanged(msg.Sender, new Shared.Interfaces.Args.CustomFieldDataChangedEventArgs(msg.Handle, msg.ToggleName, string.Empty, msg.IsOn));
        }
    }
}
