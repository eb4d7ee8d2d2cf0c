/*
 * Describes one custom field and its default value, as returned in rows by the stored procedure
 * that takes a record usage id. Raw defaults arrive in four typed columns: text, date, number and
 * decimal. DefaultValue picks one of them by ColumnTypeId and turns it into a string, and
 * HasDefaultValue tests that string. Only the column matching the type is read, so a value held in
 * any other default column is ignored.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Extensions;

namespace prironor.Shared.DTOs.General
{
    [Serializable]
    [StoredProcedureGetMultiple("sp_SYS_GetCustomFieldDefaults", new[] { "pvRecordUsageId" })]
    public class CustomFieldDefaultsDto : DtoBase
    {
        private int _customFieldId;

        private string _columnDisplayName;

        private string _columnName;

        private int _columnTypeId;

        private int _columnDisplayTypeId;

        private long _sequence;

        private string _columnNameProperty;

        private string _columnNameSourceProperty;

        private string _defaultText;

        private DateTime? _defaultDate;

        private int? _defaultNumber;

        private decimal? _defaultDecimal;


        public CustomFieldDefaultsDto()
        { }

        [DbColumn("id", null, nameof(CustomFieldId))]
        public int CustomFieldId
        {
            get => _customFieldId;
            set => SetValue(ref _customFieldId, value, nameof(CustomFieldId));
        }

        [DbColumn("column_label", null, nameof(ColumnDisplayName))]
        public string ColumnDisplayName
        {
            get => _columnDisplayName;
            set => SetValue(ref _columnDisplayName, value, nameof(ColumnDisplayName));
        }

        [DbColumn("column_name", null, nameof(ColumnName))]
        public string ColumnName
        {
            get => _columnName;
            set => SetValue(ref _columnName, value, nameof(ColumnName));
        }

        [DbColumn("column_type_id", null, nameof(ColumnTypeId))]
        public int ColumnTypeId
        {
            get => _columnTypeId;
            set => SetValue(ref _columnTypeId, value, nameof(ColumnTypeId));
        }

        [DbColumn("column_display_type_id", null, nameof(ColumnDisplayTypeId))]
        public int ColumnDisplayTypeId
        {
            get => _columnDisplayTypeId;
            set => SetValue(ref _columnDisplayTypeId, value, nameof(ColumnDisplayTypeId));
        }

        [DbColumn("sequence", null, nameof(Sequence))]
        public long Sequence
        {
            get => _sequence;
            set => SetValue(ref _sequence, value, nameof(Sequence));
        }

        [DbColumn("column_name_property", null, nameof(ColumnNameProperty))]
        public string ColumnNameProperty
        {
            get => _columnNameProperty;
            set => SetValue(ref _columnNameProperty, value, nameof(ColumnNameProperty));
        }

        [DbColumn("column_name_source_property", null, nameof(ColumnNameSourceProperty))]
        public string ColumnNameSourceProperty
        {
            get => _columnNameSourceProperty;
            set => SetValue(ref _columnNameSourceProperty, value, nameof(ColumnNameSourceProperty));
        }

        // This is true only when DefaultValue yields a non-empty string. A column type outside the
        // switch, a null default, or a DefaultText of "" all give false. For example, ColumnTypeId
        // 4 with DefaultNumber 12 gives "12" and so true, while the same type with DefaultNumber
        // null gives false.
        public bool HasDefaultValue => !string.IsNullOrEmpty(DefaultValue);

        [DbColumn("default_text", null, nameof(DefaultText))]
        public string DefaultText
        {
            get => _defaultText;
            set => SetValue(ref _defaultText, value, nameof(DefaultText));
        }

        [DbColumn("default_date", null, nameof(DefaultDate))]
        public DateTime? DefaultDate
        {
            get => _defaultDate;
            set => SetValue(ref _defaultDate, value, nameof(DefaultDate));
        }

        // DbType marks the database value as long, while the property holds it as an int?.
        [DbColumn("default_number", null, nameof(DefaultNumber), DbType = typeof(long))]
        public int? DefaultNumber
        {
            get => _defaultNumber;
            set => SetValue(ref _defaultNumber, value, nameof(DefaultNumber));
        }

        [DbColumn("default_decimal", null, nameof(DefaultDecimal))]
        public decimal? DefaultDecimal
        {
            get => _defaultDecimal;
            set => SetValue(ref _defaultDecimal, value, nameof(DefaultDecimal));
        }

        public string DefaultValue
        {
            get
            {
                // ColumnTypeId selects one default column. Type 1 returns DefaultText as is, and 5
                // and 7 both format DefaultDecimal. Type 3 formats DefaultDate and type 4 formats
                // DefaultNumber. Any other id returns null.
                switch (ColumnTypeId)
                {
                    case 1:
                        return DefaultText;
                    case 5:
                    case 7:
                        // The null-conditional operator turns a missing decimal into null instead
                        // of throwing. ToString uses the current culture, so 2.5 may come out as
                        // "2.5" or "2,5".
                        return DefaultDecimal?.ToString();
                    case 3:
                        // The date goes through the ToSqlDateString extension rather than the
                        // culture-dependent ToString used for the numeric types.
                        return DefaultDate?.ToSqlDateString();
                    case 4:
                        return DefaultNumber?.ToString();
                    default:
                        return null;
                }
            }
        }
    }
}
