using System.ComponentModel;
using prironor.Enum;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Shared helpers for bound drop-down lists. Each method works on the BindingList the combo box
    /// is bound to, so items added or chosen here appear in the control directly.
    /// </summary>
    public interface IDropDownListService
    {
        /// <summary>
        /// Add a new Id item to the record list. To be displayed when the drop down value property is not set.
        /// </summary>
        T AddListItem<T>(BindingList<T> recordList, string displayValue, int dataValue, bool setAsQueryDefault = false, DropdownListPosition position = DropdownListPosition.First ) where T : IComboBoxIntDto, new();

        /// <summary>
        /// Add a new String item to the record list. To be displayed when the drop down value property is not set.
        /// </summary>
        T AddListItem<T>(BindingList<T> recordList, string displayValue, string dataValue, bool setAsQueryDefault = false, DropdownListPosition position = DropdownListPosition.First) where T : IComboBoxStringDto, new();

        /// <summary>
        /// Add a blank Id item (Id 0) at the top of the record list and make it the list default.
        /// </summary>
        T AddListItem<T>(BindingList<T> recordList) where T : IComboBoxIntDto, new();

        /// <summary>
        /// Get the combo box default record from the list
        /// </summary>
        T GetListDefault<T>(BindingList<T> records) where T : class, IComboBoxDto, new();

        /// <summary>
        /// Get the system list default record from the list
        /// </summary>
        T GetSystemListDefault<T>(BindingList<T> records) where T : class, ISystemListRecordDto, new();

        /// <summary>
        /// Retrieve a matching or default system list record for the system list.
        /// Will return null if a custom default Id is available.
        /// </summary>
        T GetSystemListRecordOrDefault<T>(int pkId, BindingList<T> records) where T : class, ISystemListRecordDto, new();

        /// <summary>
        /// Retrieve a matching or specified default system list record for the system list
        /// </summary>
        T GetSystemListRecordOrSpecific<T>(int pkId, BindingList<T> records, int defaultId) where T : class, ISystemListRecordDto, new();

        /// <summary>
        /// Returns the matching system list record or null when not found
        /// </summary>
        T GetSystemListRecordOrNull<T>(int pkId, BindingList<T> records) where T : class, ISystemListRecordDto, new();

        /// <summary>
        /// Retrieve a matching or default string combo box record for the provided list
        /// </summary>
        T GetComboBoxStringListRecordOrDefault<T>(string pkValue, BindingList<T> records) where T : class, IComboBoxStringDto, new();

        /// <summary>
        /// Retrieve a matching or specified default string combo box record for the provided list
        /// </summary>
        T GetComboBoxStringListRecordOrSpecific<T>(string pkId, BindingList<T> records, string defaultId) where T : class, IComboBoxStringDto,
            new();

        /// <summary>
        /// Retrieve a matching or phone type default system list record for the provided list
        /// </summary>
        T GetPhoneTypeRecordOrDefault<T>(int pkId, BindingList<T> records, PhoneTypeEnum type) where T : class, ISystemListRecordDto, new();

        /// <summary>
        /// Check to see if the selectedValue matches any of the "add new" values for the type indicated.
        /// </summary>
        T CheckForNew<T>(DropDownNewItemTypeEnum itemType, int selectedValueId, BindingList<T> recordList) where T : class, IComboBoxIntDto, new();

        /// <summary>
        /// Actions to take when a "new" value is selected by the user. Call CheckForNew first.
        /// </summary>
        bool ProcessNewItemSelected<T>(DropDownNewItemTypeEnum itemType, BindingList<T> records, ref T newItem) where T : class, IComboBoxIntDto, new();

        /// <summary>
        /// Actions to take when a "new" value selected by the user and typed by the user. Call CheckForNew first.
        /// </summary>
        bool ProcessNewItemEntered<T>(DropDownNewItemTypeEnum itemType, BindingList<T> records, ref T newItem, string defaultValue = null) where T : class, IComboBoxIntDto, new();
    }
}
