/*
 * Creates custom-field user controls from column metadata and lays them out. Each of the three
 * Create methods takes a metadata binding list and a data-changed callback and returns a list of
 * controls. The three serve standard, bulk-change and front-desk use, and only the standard one
 * takes an isEnabled flag, which defaults to true. DisplayControls places a list of controls into
 * left and right scrollable panels. useClearButton defaults to false. ClearButtonList,
 * ClearButtonPrefix and ClearDataValue expose the clear-button details.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.UserControls;
using Telerik.WinControls.UI;

namespace prironor.Shared.Interfaces.Services
{
    public interface ICustomFieldUserControlFactory
    {
        /// <summary>
        /// Sizing factor and cap on activity search fields, both exposed as ints.
        /// </summary>
        int ControlHeightFactor { get; }
        int MaxActivitySearchFields { get; }
        List<ICustomFieldUserControl> CreateControls(BindingList<CustomFieldColumnDetailDto> columnMetadataList, Action<object, CustomFieldDataChangedEventArgs> dataChangedEventAction, bool isEnabled = true);
        List<ICustomFieldUserControl> CreateBulkChangeControls(BindingList<CustomFieldColumnDetailDto> columnMetadataList, Action<object, CustomFieldDataChangedEventArgs> dataChangedEventAction);
        List<ICustomFieldUserControl> CreateFrontDeskControls(BindingList<CustomFieldColumnDetailDto> columnMetadataList, Action<object, CustomFieldDataChangedEventArgs> dataChangedEventAction);
        bool DisplayControls(List<ICustomFieldUserControl> controlList, RadScrollablePanel leftPanel, RadScrollablePanel rightPanel, bool useClearButton = false);
        List<Control> ClearButtonList { get; }
        string ClearButtonPrefix { get; }
        string ClearDataValue { get; }
    }
}
