/*
 * Builds and queries the item lists bound to drop-down controls. Each item carries display text,
 * an int or string value and a default flag. The AddListItem overloads insert an item at the top
 * or bottom of a list. When the item is marked as default, they first clear the flag on every
 * other item, so the new item is the only default afterwards. The lookup methods pick an item by
 * value and then fall back to a given value, the flagged default or the first item, depending on
 * the method. CheckForNew and the ProcessNew methods handle the entry that stands for adding a new
 * item: they prompt for a name, then reuse an existing item with the same text or save a new one
 * through the data service and append it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Mvvm.Messenging;

namespace prironor.Shared.Services
{
    [Export(typeof(IDropDownListService))]
    public class DropDownListService : MtServiceBase, IDropDownListService   // Use for ALL drop down list controls!!
    {
        private readonly IInputService _inputSvc;
        private readonly IDataService _dataSvc;
        private readonly IExceptionService _exceptionSvc;
        
        [ImportingConstructor]
        public DropDownListService(IInputService inputSvc, IDataService dataSvc, IExceptionService exceptionSvc)
        {
            _inputSvc = inputSvc;
            _dataSvc = dataSvc;
            _exceptionSvc = exceptionSvc;
        }

        /// <summary>
        /// A position matched by neither case leaves the item out of the list, but the item is
        /// still returned.
        /// </summary>
        public T AddListItem<T>(BindingList<T> recordList, string displayValue, int dataValue, bool setAsQueryDefault = false, DropdownListPosition position = DropdownListPosition.First) where T : IComboBoxIntDto, new()
        {
            // The old default is cleared before the new item is created, so the new item stays the
            // only one with the flag set.
            if (setAsQueryDefault) ClearExistingDefault(recordList);

            var newItem = CreateDtoItem<T>(displayValue, dataValue, setAsQueryDefault);
            switch (position)
            {
                case DropdownListPosition.First: recordList.Insert(0, newItem); break;
                case DropdownListPosition.Last: recordList.Add(newItem); break;
            }
            return newItem;
        }

        /// <summary>
        /// Same steps as the int overload, for items whose value is a string.
        /// </summary>
        public T AddListItem<T>(BindingList<T> recordList, string displayValue, string dataValue, bool setAsQueryDefault = false, DropdownListPosition position = DropdownListPosition.First) where T : IComboBoxStringDto, new()
        {
            if (setAsQueryDefault) ClearExistingDefault(recordList);

            var newItem = CreateDtoItem<T>(displayValue, dataValue, setAsQueryDefault);
            switch (position)
            {
                case DropdownListPosition.First: recordList.Insert(0, newItem); break;
                case DropdownListPosition.Last: recordList.Add(newItem); break;
            }
            return newItem;
        }

        /// <summary>
        /// Adds the blank entry (empty text, id 0) as the first item and the list default, so a
        /// list starts with nothing chosen.
        /// </summary>
        public T AddListItem<T>(BindingList<T> recordList) where T : IComboBoxIntDto, new()
        {
            return AddListItem(recordList, string.Empty, 0, true, DropdownListPosition.First);
        }

        /// <summary>
        /// Delegates to GetListDefault; the constraint only narrows the call to system-list
        /// records.
        /// </summary>
        public T GetSystemListDefault<T>(BindingList<T> records) where T : class, ISystemListRecordDto, new()
        {
            return GetListDefault(records);
        }

        public T GetListDefault<T>(BindingList<T> records) where T : class, IComboBoxDto, new()
        {
            // For items A, B (default) and C this returns B; with nothing flagged it returns A; an
            // empty list gives null.
            var selection = records.FirstOrDefault(p => p.IsDefaultProperty);

            if (selection == null && records.Count >= 1)
            {
                selection = records[0];  // if no default found, set dropdown selection to first item in list
            }

            return selection;
        }

        public T GetSystemListRecordOrDefault<T>(int pkId, BindingList<T> records) where T : class, ISystemListRecordDto, new()
        {
            T selection = null;
            // Ids of zero or less skip the lookup, so the blank entry (id 0) is never matched by
            // id. The fallback order is the matching id, then the default flag, then the first
            // item, and the result is null only for an empty list.
            if (pkId > 0)
            {
                selection = records.FirstOrDefault(p => p.DataValueProperty == pkId);
            }

            if (selection == null)
            {
                selection = records.FirstOrDefault(p => p.IsDefaultProperty);

                if (selection == null && records.Count >= 1)
                {
                    selection = records[0];  // if no default found, set dropdown selection to first item in list
                }
            }

            return selection;
        }

        public T GetSystemListRecordOrSpecific<T>(int pkId, BindingList<T> records, int defaultId) where T : class, ISystemListRecordDto, new()
        {
            T selection = null;
            if (pkId > 0)
            {
                selection = records.FirstOrDefault(p => p.DataValueProperty == pkId);
            }

            // Falls back to the item whose value equals defaultId, with no first-item fallback, so
            // the result can be null. defaultId is matched even when it is zero or negative.
            if (selection == null)
            {
                selection = records.FirstOrDefault(p => p.DataValueProperty == defaultId);
            }

            return selection;
        }

        /// <summary>
        /// Returns null for ids of zero or less, and for ids not in the list.
        /// </summary>
        public T GetSystemListRecordOrNull<T>(int pkId, BindingList<T> records) where T : class, ISystemListRecordDto, new()
        {
            T selection = null;
            if (pkId > 0)
            {
                selection = records.FirstOrDefault(p => p.DataValueProperty == pkId);
            }

            return selection;
        }


        public T GetPhoneTypeRecordOrDefault<T>(int pkId, BindingList<T> records, PhoneTypeEnum type) where T : class, ISystemListRecordDto, new()
        {
            T selection = null;
            if (pkId > 0)
            {
                selection = records.FirstOrDefault(p => p.DataValueProperty == pkId);
            }

            if (selection == null)   // select the default phone type based (Home, Work, Other) if the value is not currently set
            {
                var list = new List<PhoneTypeListDto>();
                // The per-type default flags exist only on PhoneTypeListDto. For any other item
                // type the cast gives null, the list stays empty and the selection falls to the
                // first item.
                var bindList = records as BindingList<PhoneTypeListDto>;
                if (bindList != null)
                {
                    list.AddRange(bindList.ToList());
                }
                PhoneTypeListDto type1;
                switch (type)
                {
                    case PhoneTypeEnum.Home: type1 = list.FirstOrDefault(p => p.IsDefaultHome); break;
                    case PhoneTypeEnum.Other: type1 = list.FirstOrDefault(p => p.IsDefaultOther); break;
                    case PhoneTypeEnum.Work: type1 = list.FirstOrDefault(p => p.IsDefaultWork); break;
                    // Any other type value has no phone-type default.
                    default: type1 = null; break;
                }
                if (type1 != null)
                {
                    pkId = type1.PhoneTypeId;
                    // The found id goes through GetSystemListRecordOrDefault, which falls back to
                    // the general default flag or the first item if that id is missing.
                    selection = GetSystemListRecordOrDefault(pkId, records);
                }

                if (selection == null && records.Count >= 1)
                {
                    selection = records[0];  // if no default found, set dropdown selection to first item in list
                }
            }
            return selection;
        }

        /// <summary>
        /// A null or empty value skips the lookup. Matching uses string ==, which is ordinal and
        /// case-sensitive.
        /// </summary>
        public T GetComboBoxStringListRecordOrDefault<T>(string pkValue, BindingList<T> records) where T : class, IComboBoxStringDto, new()
        {
            T selection = null;
            if (!string.IsNullOrEmpty(pkValue))
            {
                selection = records.FirstOrDefault(p => p.DataValueProperty == pkValue);
            }

            if (selection == null) 
            {
                selection = records.FirstOrDefault(p => p.IsDefaultProperty);

                if (selection == null && records.Count >= 1)
                {
                    selection = records[0];  // if no default found, set dropdown selection to first item in list
                }
            }

            return selection;
        }


        /// <summary>
        /// Like the int version, this falls back only to defaultId and can return null.
        /// </summary>
        public T GetComboBoxStringListRecordOrSpecific<T>(string pkId, BindingList<T> records, string defaultId) where T : class, IComboBoxStringDto, new()
        {
            T selection = null;
            if (!string.IsNullOrEmpty(pkId))
            {
                selection = records.FirstOrDefault(p => p.DataValueProperty == pkId);
            }

            if (selection == null)
            {
                selection = records.FirstOrDefault(p => p.DataValueProperty == defaultId);
            }

            return selection;
        }

        public T CheckForNew<T>(DropDownNewItemTypeEnum itemType, int selectedValueId, BindingList<T> recordList) where T : class, IComboBoxIntDto, new()
        {
            // The selected id is compared to the enum's numeric value, so a list's add-new entry
            // must use (int)itemType as its value. Any other selection returns null at once.
            if (selectedValueId == (int)itemType)
            {
                // This instance is only a placeholder, because ProcessNewItemEntered replaces it
                // through the ref parameter.
                var newItem = new T();

                if (ProcessNewItemSelected(itemType, recordList, ref newItem))
                {
                    return newItem;
                }
            }

            return null;  // A default value of null means selection did not change and user selected cancel.
        }

        public bool ProcessNewItemSelected<T>(DropDownNewItemTypeEnum itemType, BindingList<T> records, ref T newItem) where T : class, IComboBoxIntDto, new()
        {
            return ProcessNewItemEntered(itemType, records, ref newItem, null);
        }

        public bool ProcessNewItemEntered<T>(DropDownNewItemTypeEnum itemType, BindingList<T> records, ref T newItem, string defaultValue = null) where T : class, IComboBoxIntDto, new()
        {
            // Each type sets the prompt's length limit and label; for example, Status allows 20
            // characters and City 30. An unlisted type throws before any prompt is shown.
            switch (itemType)
            {
                case DropDownNewItemTypeEnum.MemberGroupType: newItem = AddNewItem(records, 50, "Group Type", defaultValue); break;
                case DropDownNewItemTypeEnum.LocationType: newItem = AddNewItem(records, 30, "Location Name", defaultValue); break;
                case DropDownNewItemTypeEnum.ActivityType: newItem = AddNewItem(records, 50, "Activity Type", defaultValue); break;
                case DropDownNewItemTypeEnum.County: newItem = AddNewItem(records, 30, "County", defaultValue); break;
                case DropDownNewItemTypeEnum.Occupation: newItem = AddNewItem(records, 50, "Occupation", defaultValue); break;
                case DropDownNewItemTypeEnum.Referral: newItem = AddNewItem(records, 50, "Reference", defaultValue); break;
                case DropDownNewItemTypeEnum.Status: newItem = AddNewItem(records, 20, "Status", defaultValue); break;
                case DropDownNewItemTypeEnum.City: newItem = AddNewItem(records, 30, "City", defaultValue); break;
                case DropDownNewItemTypeEnum.AddressType: newItem = AddNewItem(records, 25, "Address Type", defaultValue); break;
                default: throw new ArgumentException($"Unknown New item type '{itemType}.'");
            }

            // Null means the prompt was cancelled or left empty, or saving failed; the message is
            // sent in each of these cases.
            if (newItem == null)
            {
                Messenger.Default.Send(new NotificationNewItemNotAddedMessage());  // The intention is for the UI to close the drop-down list.
                return false; // Abort input and return
            }

            return true;
        }

        private T CreateDtoItem<T>(string displayValue, int dataValue, bool setAsQueryDefault = false) where T : IComboBoxIntDto, new()
        {
            var newItem = new T { DataValueProperty = dataValue, DisplayValueProperty = displayValue, IsDefaultProperty = setAsQueryDefault };
            return newItem;
        }

        private T CreateDtoItem<T>(string displayValue, string dataValue, bool setAsQueryDefault = false) where T : IComboBoxStringDto, new()
        {
            var newItem = new T { DataValueProperty = dataValue, DisplayValueProperty = displayValue, IsDefaultProperty = setAsQueryDefault };
            return newItem;
        }

        private void ClearExistingDefault<T>(BindingList<T> recordList) where T : IComboBoxDto
        {
            // A null list is ignored.
            if (recordList == null) return;

            var selection = recordList.FirstOrDefault(p => p.IsDefaultProperty);
            // The search restarts after each flag is cleared, so every flagged item is cleared,
            // not only the first.
            while (selection != null)
            {
                selection.IsDefaultProperty = false;
                selection = recordList.FirstOrDefault(p => p.IsDefaultProperty);
            }
        }

        private T AddNewItem<T>(BindingList<T> records, int maxLength, string name, string defaultValue = null) where T : class, IComboBoxIntDto, new()
        {
            // The prompt gets maxLength as its limit and a title such as "New City", plus an
            // optional prefilled value.
            var newItem = new InputStringDto { FieldLabel = name, Limit = maxLength, Title = "New " + name, DefaultValue = defaultValue};
            var newName = _inputSvc.GetInputString(newItem);
            if (string.IsNullOrEmpty(newName))
            {
                return null;
            }

            // Matching ignores case under the current culture, so entering "north" when "North"
            // exists returns the existing item without saving anything.
            var record = records.FirstOrDefault(p => string.Equals(p.DisplayValueProperty, newName, StringComparison.CurrentCultureIgnoreCase));
            if (record == null)
            {
                // The new item is given only its text and a cleared default flag before it is
                // saved; no data value is set here.
                record = new T {DisplayValueProperty = newName, IsDefaultProperty = false};

                var result = _dataSvc.Update(record);
                if (result.IsError)
                {
                    // On a save error, the exception service handles the result and null is
                    // returned, leaving the list unchanged.
                    _exceptionSvc.HandleErrorResult(result);
                    return null;
                }

                // The item is appended only after a successful save.
                records.Add(record);
            }

            return record;
        }

    }
}
