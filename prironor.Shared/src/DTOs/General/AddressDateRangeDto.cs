/*
 * Holds one date range of an address. It is read per address and workspace type and saved through
 * its own modify procedure. The range is kept as two day-of-year numbers, and these are the
 * columns not marked IgnoreOnUpdate. The four display strings beside them come from the database
 * already formatted and are all marked IgnoreOnUpdate. IsDeleted and PlaceholderGuid, required by
 * IDtoRemote, have no columns and so are not read from the database. AddressDto keeps a list of
 * these ranges for each address.
 */
using System;
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// A range of days of the year (From..To) in which an address is the one in use.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetAddressDateRanges", "pvAddress_Id", "pvWorkspace_Type_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyAddressDateRange")]
    public class AddressDateRangeDto : DtoBase, IDtoRemote
    {
        private int _addressDateRangeId;
        [DbColumn("id", IsKey = true)]
        public int AddressDateRangeId
        {
            get => _addressDateRangeId;
            set => SetValue(ref _addressDateRangeId, value, nameof(AddressDateRangeId));
        }

        private int _addressId;
        [DbColumn("address_id")]
        public int AddressId
        {
            get => _addressId;
            set => SetValue(ref _addressId, value, nameof(AddressId));
        }

        private int _workspaceTypeId;
        [DbColumn("workspace_type_id")]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value, nameof(WorkspaceTypeId));
        }

        /// <summary>
        /// Stored as a short, like ToDayOfYear; a new instance starts at 0 for both ends until they
        /// are set.
        /// </summary>
        private short _fromDayOfYear;
        [DbColumn("from_day_of_year")]
        public short FromDayOfYear
        {
            get => _fromDayOfYear;
            set => SetValue(ref _fromDayOfYear, value, nameof(FromDayOfYear));
        }

        private short _toDayOfYear;
        [DbColumn("to_day_of_year")]
        public short ToDayOfYear
        {
            get => _toDayOfYear;
            set => SetValue(ref _toDayOfYear, value, nameof(ToDayOfYear));
        }

        private string _fromDisplayValue;
        /// <summary>
        /// Only the From and To strings carry DisplayName, so the abbreviated forms below have no
        /// header of their own.
        /// </summary>
        [DisplayName("From")]
        [DbColumn("from_display_value", IgnoreOnUpdate = true)]
        public string FromDisplayValue
        {
            get => _fromDisplayValue;
            set => SetValue(ref _fromDisplayValue, value, nameof(FromDisplayValue));
        }

        private string _fromDisplayValueAbbr;
        [DbColumn("from_display_value_abbr", IgnoreOnUpdate = true)]
        public string FromDisplayValueAbbr
        {
            get => _fromDisplayValueAbbr;
            set => SetValue(ref _fromDisplayValueAbbr, value, nameof(FromDisplayValueAbbr));
        }

        private string _toDisplayValue;
        [DisplayName("To")]
        [DbColumn("to_display_value", IgnoreOnUpdate = true)]
        public string ToDisplayValue
        {
            get => _toDisplayValue;
            set => SetValue(ref _toDisplayValue, value, nameof(ToDisplayValue));
        }

        private string _toDisplayValueAbbr;
        [DbColumn("to_display_value_abbr", IgnoreOnUpdate = true)]
        public string ToDisplayValueAbbr
        {
            get => _toDisplayValueAbbr;
            set => SetValue(ref _toDisplayValueAbbr, value, nameof(ToDisplayValueAbbr));
        }

        /// <summary>
        /// Plain auto-property: it is not routed through SetValue and not mapped to a column.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Set at construction, so every instance has its own value, including new ranges whose key
        /// is still 0.
        /// </summary>
        public Guid PlaceholderGuid { get; set; } = Guid.NewGuid();
    }
}
