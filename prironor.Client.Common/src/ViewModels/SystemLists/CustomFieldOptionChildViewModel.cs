using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.Globalization;
using System.Linq;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class CustomFieldOptionChildViewModel : MtListMaintChildViewModel<CustomFieldOptionListDto>
    {
        private readonly ColumnDataType _columnDataType;

        private decimal _numberValue;
        private string _textValue;
        private DateTime _dateValue;

        public CustomFieldOptionChildViewModel(VmServicePkg svcPkg, ColumnDataType columnDataType)
            : base(svcPkg)
        {
            _columnDataType = columnDataType;
        }

        #region Public Properties

        // Double is a floating point type which can only represent
        // an approximation of a decimal number.
        // decimal is a floating point type which is designed to be able to exactly
        // represent decimal numbers in a range typical in monetary calculations.

        public decimal NumberValue
        {
            get => _numberValue;
            set
            {
                SetValue(ref _numberValue, value);
                // Written in the invariant culture so that the stored value reads back the same
                // whatever culture the record is reloaded under.
                RecordToEdit.OptionValue = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        public string TextValue
        {
            get => _textValue;
            set
            {
                SetValue(ref _textValue, value);
                RecordToEdit.OptionValue = value;
            }
        }

        public DateTime DateValue
        {
            get => _dateValue;
            set
            {
                SetValue(ref _dateValue, value);
                // Stored as a SQL date string; reloading relies on DateTime.TryParse accepting
                // this format.
                RecordToEdit.OptionValue = value.ToSqlDateString();
            }
        }

        #endregion Public Properties

        #region Event Subscribers & Viewmodel Methods

        //
        // This class is a hybrid MVVM - legacy pattern.
        // It does NOT use a builder and does NOT let the base class construct the DTO.
        // Rather, the constructor above is used when instantiating the type.
        //

        /// <summary>
        /// Override the base class version which attempts to construct a new RecordToEdit DTO. 
        /// </summary>
        /// <param name="args"></param>
        protected override IResult OnInitialize(object[] args)
        {
            // The typed value properties are rebuilt each time the base class swaps the record
            // being edited.
            OnRecordToEditChanged += (b, e) => RecordToEditChanged();
            return new Ok();
        }

        public override bool SaveChanges()
        {
            if (!IsSaveAllowed)
            {
                return false;
            }

            // Perform all validation here rather than in CanSave since it is
            // overhead that gets executed too often.
            if (!CheckForDuplicate())
            {
                return false;
            }

            // Edit mode is left only after the duplicate check passes, so a refused save keeps the
            // user editing.
            IsEditMode = false;
            NotifySaveReady();   

            return true;
        }

        #endregion Event Subscribers & Methods

        #region Private Stuff

        private void RecordToEditChanged()
        {
            // Reset runs before the null check so that clearing the record also clears the
            // previous values.
            Reset();

            if (RecordToEdit is null)    // can happen
            {
                return;
            }

            SetValuePropertyFromRecord();
            // The value setters above write OptionValue, so clearing the dirty flag last keeps a
            // freshly loaded record from looking edited.
            RecordToEdit.SetClean();
        }

        private bool CheckForDuplicate(bool isDupeAllowed = true)
        {
            // Matches on display value but skips the entry with the same PlaceholderGuid, so a
            // record is never counted as a duplicate of itself.
            if ((RecordList.FirstOrDefault(p => p.DisplayValueProperty == RecordToEdit.DisplayValueProperty && p.PlaceholderGuid != RecordToEdit.PlaceholderGuid)) is null)
            {
                return true; // no dupe
            }

            // A bizarre situation, but there may be times it is needed.
            if (isDupeAllowed)
            {
                // The user decides whether the duplicate is kept; returning false leaves the
                // record in edit mode and unsaved.
                return InputSvc.SaveDuplicate();
            }

            // Only reached when a caller passes false; SaveChanges always uses the default.
            Messenger.Default.Send(new NotificationSaveFailureRecordAlreadyExists("record"));
            return false;
        }

        private void SetValuePropertyFromRecord()
        {
            switch (_columnDataType)
            {
                case ColumnDataType.Text:
                {
                        TextValue = RecordToEdit.OptionValue;
                        break;
                    }
                case ColumnDataType.Numeric:
                case ColumnDataType.Currency:
                    {
                        decimal d;
                        // A value that fails to parse leaves NumberValue at whatever Reset left
                        // it, and OptionValue is not rewritten.
                        if (decimal.TryParse(RecordToEdit.OptionValue, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                            || decimal.TryParse(RecordToEdit.OptionValue, out d))
                        {
                            NumberValue = d;
                        }
                        break;
                    }
                case ColumnDataType.WholeNumber:
                    {
                        // Whole numbers are parsed as int, so a stored value with a fractional
                        // part or outside the int range is left unparsed.
                        if (int.TryParse(RecordToEdit.OptionValue, out int d))
                        {
                            NumberValue = d;
                        }
                        break;
                    }
                case ColumnDataType.Date:
                    {
                        {
                            if (DateTime.TryParse(RecordToEdit.OptionValue, out DateTime d))
                            {
                                DateValue = d;
                            }
                            break;
                        }
                    }
                default:
                    {
                        // Any column type other than the five handled here stops loading of the
                        // record.
                        throw new ArgumentException($"{_columnDataType} is not an expected custom field type.");
                    }
            }
        }

        #endregion Private Stuff
    }
}
