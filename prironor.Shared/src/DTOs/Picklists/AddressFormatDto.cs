/*
 * Describes an address format row read by sp_LST_GetAddressFormats and saved by
 * sp_LST_ModifyAddressFormat: a required name, five hidden line templates and a default flag.
 * SampleAddress stacks the non-blank lines into one preview string. The ISystemListRecordDto
 * members let the same rows fill a list, with the name as text and the id as value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// A named layout of up to five address lines. Not cached, because formats are edited through
    /// sp_LST_ModifyAddressFormat.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetAddressFormats")]
    [StoredProcedureUpdate("sp_LST_ModifyAddressFormat")]
    [CachableCollection(false)]
    public class AddressFormatDto : DtoBase, ISystemListRecordDto
    {
        #region Properties

        private int _addressFormatId;
        /// <summary>
        /// Key column, hidden from grids. DataValueProperty reads and writes this same value.
        /// </summary>
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int AddressFormatId
        {
            get => _addressFormatId;
            set => SetValue(ref _addressFormatId, value);
        }

        private string _formatName;
        /// <summary>
        /// Required through RequiredProperty with the label "Format Name", limited to 50 characters
        /// by MaxLength, and the only visible text column in this class.
        /// </summary>
        [DbColumn("format_name")]
        [RequiredProperty("Format Name")]
        [DisplayName("Name")]
        [MaxLength(50)]
        [GridColumnSort(1)]
        [GridColumnWidthAuto]
        public string FormatName
        {
            get => _formatName;
            set => SetValue(ref _formatName, value);
        }

        /// <summary>
        /// SampleAddress keeps lines in order 1 to 5 without trimming them. For example, Line1 "12
        /// Main St", Line2 null, Line3 " " and Line4 "Springfield" give "12 Main St" and
        /// "Springfield" on two lines. Five blank lines give an empty string.
        /// </summary>
        private string _line1;
        [DbColumn("line1")]
        [Browsable(false)]
        public string Line1
        {
            get => _line1;
            set => SetValue(ref _line1, value);
        }

        private string _line2;
        [DbColumn("line2")]
        [Browsable(false)]
        public string Line2
        {
            get => _line2;
            set => SetValue(ref _line2, value);
        }

        private string _line3;
        [DbColumn("line3")]
        [Browsable(false)]
        public string Line3
        {
            get => _line3;
            set => SetValue(ref _line3, value);
        }

        private string _line4;
        [DbColumn("line4")]
        [Browsable(false)]
        public string Line4
        {
            get => _line4;
            set => SetValue(ref _line4, value);
        }

        private string _line5;
        [DbColumn("line5")]
        [Browsable(false)]
        public string Line5
        {
            get => _line5;
            set => SetValue(ref _line5, value);
        }

        private bool _isDefault;
        /// <summary>
        /// The column is declared with DbType string although the property is a bool, and it is
        /// tagged for a read-only check box column.
        /// </summary>
        [DbColumn("default_ind", DbType = typeof(string))]
        [DisplayName("Default")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.CheckBoxReadOnly)]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }

        #endregion Properties

        /// <summary>
        /// The non-blank lines one under the other, as the format lays an address out.
        /// </summary>
        [Browsable(false)]
        public string SampleAddress =>
            string.Join(Environment.NewLine, new[] { Line1, Line2, Line3, Line4, Line5 }.Where(p => !string.IsNullOrWhiteSpace(p)));

        #region ISystemListRecordDto Members

        [Browsable(false)]
        public string DisplayValueProperty
        {
            get => FormatName;
            set => FormatName = value;
        }

        [Browsable(false)]
        public int DataValueProperty
        {
            get => AddressFormatId;
            set => AddressFormatId = value;
        }

        [Browsable(false)]
        public bool IsDefaultProperty
        {
            // Writes straight through to IsDefault, so a list's default and the Default column are
            // the same flag.
            get => IsDefault;
            set => IsDefault = value;
        }

        #endregion ISystemListRecordDto Members
    }
}
