/*
 * Builds custom-field data-entry controls from column metadata and lays them out in scrollable
 * panels. The three Create methods walk the metadata, pick a control for each column by its
 * criteria type, and attach an optional change callback; they differ in which columns they take
 * and whether they disable or remap them. DisplayControls then places each control beside a label,
 * stacking rows downward and moving to a second panel once the screen height is nearly used. It
 * can also add a clear toggle for each optional field, collected in ClearButtonList; turning a
 * toggle on disables its field and every change is broadcast through the messenger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using prironor.Client.Common.UserControls.CustomFields;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Services;

namespace prironor.Client.Common.Services
{
    /// <summary>
    /// Exported through MEF under ICustomFieldUserControlFactory, so callers resolve it by that
    /// interface.
    /// </summary>
    [Export(typeof(ICustomFieldUserControlFactory))]
    public class CustomFieldUserControlFactory : MtServiceBase, ICustomFieldUserControlFactory
    {
        /// <summary>
        /// Caps how many activity-search columns CreateFrontDeskControls turns into controls.
        /// </summary>
        public int MaxActivitySearchFields => 2;

        public string ClearDataValue => "CLEAR";

        public int ControlHeightFactor => 28;

        /// <summary>
        /// Holds the clear toggles from the last DisplayControls call that asked for them. It stays
        /// null until such a call, and AddClearFieldToggle appends to it.
        /// </summary>
        public List<Control> ClearButtonList { get; private set; }

        /// <summary>
        /// Prefixed to a field's CustomFieldAlias to name its clear toggle, so alias Age gives
        /// IsClearAge.
        /// </summary>
        public string ClearButtonPrefix => "IsClear";


        /// <summary>
        /// Builds one control per metadata column in list order; when isEnabled is false every
        /// control is created disabled. If GetCustomFieldDataEntryControl throws, for example for a
        /// column whose CriteriaTypeId is 0, the exception leaves the loop and no list is returned.
        /// </summary>
        public List<ICustomFieldUserControl> CreateControls(BindingList<CustomFieldColumnDetailDto> columnMetadataList, Action<object, CustomFieldDataChangedEventArgs> dataChangedEventAction, bool isEnabled = true)
        {
            var customFieldList = new List<ICustomFieldUserControl>();

            foreach (var item in columnMetadataList)
            {
                var field = GetCustomFieldDataEntryControl(item);
                if (!isEnabled) { field.Enabled = false; }
                customFieldList.Add(field);

                if (dataChangedEventAction != null)
                {
                    // The callback is wrapped so each field's change event forwards sender and
                    // args unchanged; with a null callback no handler is attached.
                    field.OnFieldDataChanged += ((sender, args) =>
                        dataChangedEventAction.Invoke(sender, args));
                }
            }

            return customFieldList;
        }


        /// <summary>
        /// Works like CreateControls but never disables controls, and it remaps some columns before
        /// choosing a control.
        /// </summary>
        public List<ICustomFieldUserControl> CreateBulkChangeControls(BindingList<CustomFieldColumnDetailDto> columnMetadataList, Action<object, CustomFieldDataChangedEventArgs> dataChangedEventAction)
        {
            var customFieldList = new List<ICustomFieldUserControl>();

            foreach (var item in columnMetadataList)
            {
                // A SingleNone display column is rewritten on the metadata item itself into a
                // single-date display, a pick-list data type and three-state boolean criteria, so
                // GetNonListUserControl builds a three-state boolean control for it. The caller's
                // item keeps these new values afterwards.
                if (item.ColumnDisplayTypeId == (int)CustomFieldComboTypeEnum.SingleNone)
                {
                    item.ColumnDisplayTypeId = (int)CustomFieldComboTypeEnum.SingleDate;
                    item.ColumnTypeId = (int)CustomFieldDataTypeEnum.PickList;
                    item.CriteriaTypeId = AdvCriteriaType.Boolean3State;
                }

                var field = GetCustomFieldDataEntryControl(item);
                customFieldList.Add(field);

                if (dataChangedEventAction != null)
                {
                    field.OnFieldDataChanged += ((sender, args) =>
                        dataChangedEventAction.Invoke(sender, args));
                }
            }

            return customFieldList;
        }


        /// <summary>
        /// Only columns flagged IsActivitySearch are taken, in list order, and at most
        /// MaxActivitySearchFields of them.
        /// </summary>
        public List<ICustomFieldUserControl> CreateFrontDeskControls(BindingList<CustomFieldColumnDetailDto> columnMetadataList, Action<object, CustomFieldDataChangedEventArgs> dataChangedEventAction)
        {
            var searchCount = 0;
            var customFieldList = new List<ICustomFieldUserControl>();

            foreach (var item in columnMetadataList.Where(p => p.IsActivitySearch))
            {
                // The count rises before the check, so with a cap of 2 the third flagged column
                // gives 3 > 2 and ends the loop before any control is built for it.
                searchCount++;
                if (searchCount > MaxActivitySearchFields) { break; }

                var field = GetCustomFieldDataEntryControl(item);
                customFieldList.Add(field);

                if (dataChangedEventAction != null)
                {
                    field.OnFieldDataChanged += ((sender, args) =>
                        dataChangedEventAction.Invoke(sender, args));
                }
            }

            return customFieldList;
        }


        /// <summary>
        /// Lays controls out top to bottom in leftPanel, then in rightPanel once the column is
        /// full. It returns true in every case; an empty list returns before ClearButtonList is
        /// touched.
        /// </summary>
        public bool DisplayControls(List<ICustomFieldUserControl> controlList, RadScrollablePanel leftPanel, RadScrollablePanel rightPanel, bool useClearButton = false)
        {
            if (!controlList.Any()) { return true; }

            var targetPanel = leftPanel;
            const int topPadding = 5;
            var currentYOffset = topPadding;
            var tabIndex = 0;
            var comboBoxHeightOffset = 0;
            var useTwoColumns = false;

            // Usable column height: 506 on reduced-height screens, otherwise 600.
            var screenHeight = ApplicationService.IsReducedScreenHeight ? 506 : 600;

            if (useClearButton)
            {
                ClearButtonList = new List<Control>();
            }

            foreach (var item in controlList)
            {
                // The switch happens at the start of the item after the one that filled the
                // column. Position, tab order and row height are reset so the right panel starts
                // at the top. Without a rightPanel everything stays in the left panel.
                if (useTwoColumns && rightPanel != null && targetPanel != rightPanel)
                {
                    targetPanel = rightPanel;
                    tabIndex = 0;
                    currentYOffset = topPadding;
                    comboBoxHeightOffset = 0;
                }

                tabIndex += 1;

                // Each row starts 3 below the previous control's bottom: a 28-high control at Y 5
                // puts the next row at 5 + 28 + 3 = 36. The first row of a panel stays at Y 5
                // because the height offset is 0 there.
                if (comboBoxHeightOffset > 0)
                {
                    currentYOffset = currentYOffset + comboBoxHeightOffset + 3;
                }
                var label = CreateFieldLabel(item, topPadding, currentYOffset, targetPanel);

                var control = item as Control;
                if (control != null)
                {
                    // The control sits to the right of its 160-wide label: with zero margins that
                    // is X 5 + 160 = 165.
                    var xLocation = topPadding + label.Width + label.Margin.Right + control.Margin.Left;
                    control.Location = new Point(xLocation, currentYOffset);
                    targetPanel.Controls.Add(control);
                    control.Parent = targetPanel;
                    control.TabIndex = tabIndex;
                    comboBoxHeightOffset = (control).Height;
                }

                // Required fields get no clear toggle; each optional field's toggle takes the tab
                // index after its control.
                if (useClearButton && !item.IsRequired)
                {
                    tabIndex += 1;
                    AddClearFieldToggle(tabIndex, currentYOffset, item, targetPanel);
                }


                // The test adds this row's Y, the control's height and 30 of slack. On a reduced
                // screen, a 28-high control at Y 450 gives 508 >= 506, so the next item opens the
                // right panel. Once set, the flag stays on.
                if (!useTwoColumns && currentYOffset + ((Control)item).Height + 30 >= screenHeight)
                {
                    useTwoColumns = true;
                }
            }


            return true;
        }

        /// <summary>
        /// Places the toggle on the field's row at the panel's right edge. Turning it on disables
        /// the field, and each change is broadcast.
        /// </summary>
        private void AddClearFieldToggle(int tabIndex, int currentYPosition, ICustomFieldUserControl customField, RadScrollablePanel targetPanel)
        {
            var clearButton = new MtToggle
            {
                Name = $"{ClearButtonPrefix}{customField.CustomFieldAlias}",
                Text = string.Empty,
                Value = false,
            };

            var toggleWidth = clearButton.Size.Width + clearButton.Margin.Right;
            var verticalScrollBarWidth = targetPanel.VerticalScrollbar.Width + targetPanel.VerticalScrollbar.Margin.Horizontal;
            // Right-aligns the toggle so it clears the vertical scrollbar: a 400-wide panel, a
            // 50-wide toggle with a right margin of 3 and a 17-wide scrollbar with no margin give
            // X 400 - 53 - 17 = 330.
            var xLocation = targetPanel.Width - toggleWidth - verticalScrollBarWidth;
            clearButton.Location = new Point(xLocation, currentYPosition);
            targetPanel.Controls.Add(clearButton);
            clearButton.Parent = targetPanel;
            clearButton.TabIndex = tabIndex;
            clearButton.ValueChanged += (sender, args) =>
            {
                // The field is enabled again when the toggle turns off. The enabled state changes
                // only when the sender is a RadToggleSwitchElement, while the message below goes
                // out for any sender.
                if (sender is RadToggleSwitchElement toggleSwitch)
                {

                    customField.Enabled = !toggleSwitch.Value;


                }

                // The message carries the toggle's name (prefix plus alias), its window handle and
                // its current value, so listeners can tell which field was cleared.
                Messenger.Default.Send(new Shared.Messages.MemberBulkUpdCustomFieldClearedMessage(
                    sender: clearButton,
                    senderHandle: clearButton.Handle.ToString(),
                    controlName: clearButton.Name,
                    isChecked: clearButton.Value));
            };

            // Relies on ClearButtonList having been created by DisplayControls, which calls this
            // method only when useClearButton is true.
            ClearButtonList.Add(clearButton);
        }

        /// <summary>
        /// Chooses a control in two steps: the criteria type's data-entry display type selects list
        /// or non-list, then the exact criteria type selects the control class.
        /// </summary>
        private static ICustomFieldUserControl GetCustomFieldDataEntryControl(CustomFieldColumnDetailDto columnDetailDto)
        {

            // A criteria type of 0 has no control mapping. It is logged and thrown as a
            // ProgramException, which aborts the Create call in progress.
            if (columnDetailDto.CriteriaTypeId == 0)
            {
                Log.Debug($"Invalid criteria type found for {columnDetailDto.ColumnDisplayName}.  This column should not be available as a custom field.");
                throw new ProgramException($"Unable to display custom field for {columnDetailDto.ColumnDisplayName}.");
            }

            var dataEntryType = AdvCriteriaType.GetDisplayType(columnDetailDto.CriteriaTypeId,
                                CustomFieldEntryTypeEnum.DataEntry);

            ICustomFieldUserControl control = null;

            switch (dataEntryType)
            {
                case AdvCriteriaType.DataEntryType.NonList:
                    control = GetNonListUserControl(columnDetailDto);
                    break;

                case AdvCriteriaType.DataEntryType.List:
                    control = GetStringListViewModel(columnDetailDto);
                    break;

                case AdvCriteriaType.DataEntryType.ExecuteSql:
                    control = null;
                    break;
            }

            // ExecuteSql, any display type outside the three cases, and non-list criteria types
            // with no case in GetNonListUserControl all arrive here as null. A not-implemented
            // notification is sent and a text control is returned as the fallback.
            if (control == null)
            {
                Messenger.Default.Send(new Shared.Notifications.NotificationNotImplemented("The Data Entry control for this custom field is not defined."));
            }

            return control ?? MefService.GetExportedValue<CustomFieldTextUserControl>();
        }

        /// <summary>
        /// Number, Currency and NumberWhole share the double control. Each control is initialized
        /// with the column metadata before it is returned, and an unlisted criteria type returns
        /// null.
        /// </summary>
        private static ICustomFieldUserControl GetNonListUserControl(CustomFieldColumnDetailDto columnDetailDto)
        {
            ICustomFieldUserControl control = null;

            switch (columnDetailDto.CriteriaTypeId)
            {
                case AdvCriteriaType.Text:
                    control = MefService.GetExportedValue<CustomFieldTextUserControl>();
                    control.Initialize(columnDetailDto);
                    break;

                case AdvCriteriaType.Boolean:
                    control = MefService.GetExportedValue<CustomFieldBooleanUserControl>();
                    control.Initialize(columnDetailDto);
                    break;

                case AdvCriteriaType.Boolean3State:
                    control = MefService.GetExportedValue<CustomFieldBoolean3StateUserControl>();
                    control.Initialize(columnDetailDto);
                    break;

                case AdvCriteriaType.Number:
                    control = MefService.GetExportedValue<CustomFieldDoubleUserControl>();
                    control.Initialize(columnDetailDto);
                    break;

                case AdvCriteriaType.Currency:
                    control = MefService.GetExportedValue<CustomFieldDoubleUserControl>();
                    control.Initialize(columnDetailDto);
                    break;

                case AdvCriteriaType.NumberWhole:
                    control = MefService.GetExportedValue<CustomFieldDoubleUserControl>();
                    control.Initialize(columnDetailDto);
                    break;

                case AdvCriteriaType.Date:
                    control = MefService.GetExportedValue<CustomFieldDateUserControl>();
                    control.Initialize(columnDetailDto);
                    break;

            }

            return control;

        }

        /// <summary>
        /// ListSingleSelect gets the editable drop-down; multi-select and every other list criteria
        /// type get the plain drop-down.
        /// </summary>
        private static ICustomFieldUserControl GetStringListViewModel(CustomFieldColumnDetailDto columnDetailDto)
        {
            ICustomFieldUserControl control;

            switch (columnDetailDto.CriteriaTypeId)
            {
                case AdvCriteriaType.ListMultiSelect:
                    control = MefService.GetExportedValue<CustomFieldDropDownUserControl>();
                    control.Initialize(columnDetailDto);
                    break;
                case AdvCriteriaType.ListSingleSelect:
                    control = MefService.GetExportedValue<CustomFieldDropDownEditUserControl>();
                    control.Initialize(columnDetailDto);
                    break;

                default:
                    control = MefService.GetExportedValue<CustomFieldDropDownUserControl>();
                    control.Initialize(columnDetailDto);
                    break;
            }

            return control;

        }

        /// <summary>
        /// Labels are fixed at 160 wide and skipped by tab navigation. DisplayControls uses the
        /// returned width to position the field control.
        /// </summary>
        private static MtLabel CreateFieldLabel(ICustomFieldUserControl field, int locX, int locY, RadScrollablePanel targetPanel)
        {
            var label = new MtLabel
            {
                Text = field.FieldLabelText,
                Width = 160,
                Location = new Point(locX, locY),
                TabStop = false
            };

            targetPanel.Controls.Add(label);
            label.Parent = targetPanel;

            return label;
        }
    }
}
