/*
 * Carries one record's custom field values in forty fixed slots. They are loaded by
 * sp_SYS_GetCustomFieldData from a workspace type and record id and saved through
 * sp_SYS_ModifyCustomFieldData. Each slot is a pair of string properties mapped by DbColumn to
 * cf_value_NN and cf_column_NN with the same two-digit number. No slot column is marked
 * IgnoreOnUpdate, so both halves of every slot go into an update. Lookups by property name depend
 * on the exact CustomFieldNN and CustomFieldNNColumn spelling, zero padding included. For example,
 * slot 7 is CustomField07, not CustomField7.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Workspaces
{
    /// <summary>
    /// The custom field values of one record, in numbered slots. Each slot has a value (CustomFieldNN) and
    /// the name of the table column it belongs to (CustomFieldNNColumn); the custom field metadata names
    /// the slot properties (ColumnNameProperty, ColumnNameSourceProperty, ColumnAlias), and the stored
    /// procedures read and write the named columns.
    /// </summary>
    [StoredProcedureGetSingle("sp_SYS_GetCustomFieldData", "pvWorkspace_Type_Id", "pvRecord_Id")]
    [StoredProcedureUpdate("sp_SYS_ModifyCustomFieldData")]
    [CachableCollection(false)]
    public class CustomFieldDataDto : DtoBase
    {
        #region Properties

        /// <summary>
        /// RecordId is marked IsKey and identifies the row that the modify procedure writes.
        /// </summary>
        private int _recordId;
        /// <summary>
        /// The member, group or activity the values belong to.
        /// </summary>
        [DbColumn("record_id", IsKey = true)]
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value);
        }

        /// <summary>
        /// The workspace type is passed along with RecordId, because the same id can occur in more
        /// than one workspace type.
        /// </summary>
        private int _workspaceTypeId;
        [DbColumn("workspace_type_id")]
        public int WorkspaceTypeId
        {
            get => _workspaceTypeId;
            set => SetValue(ref _workspaceTypeId, value);
        }

        /// <summary>
        /// UpdatedDate is a non-nullable DateTime, so it holds DateTime.MinValue until it is loaded
        /// or set.
        /// </summary>
        private DateTime _updatedDate;
        [DbColumn("updated_date")]
        public DateTime UpdatedDate
        {
            get => _updatedDate;
            set => SetValue(ref _updatedDate, value);
        }

        private string _customField01;
        /// <summary>
        /// The value of the field in slot 01, as text.
        /// </summary>
        [DbColumn("cf_value_01")]
        public string CustomField01
        {
            get => _customField01;
            set => SetValue(ref _customField01, value);
        }

        private string _customField01Column;
        /// <summary>
        /// The table column slot 01 is stored in.
        /// </summary>
        [DbColumn("cf_column_01")]
        public string CustomField01Column
        {
            get => _customField01Column;
            set => SetValue(ref _customField01Column, value);
        }

        /// <summary>
        /// Slot 02 maps to cf_value_02 and cf_column_02. Its value and column name come from the
        /// same row.
        /// </summary>
        private string _customField02;
        [DbColumn("cf_value_02")]
        public string CustomField02
        {
            get => _customField02;
            set => SetValue(ref _customField02, value);
        }

        private string _customField02Column;
        [DbColumn("cf_column_02")]
        public string CustomField02Column
        {
            get => _customField02Column;
            set => SetValue(ref _customField02Column, value);
        }

        /// <summary>
        /// Slot 03 follows the same pattern: CustomField03 to cf_value_03 and CustomField03Column
        /// to cf_column_03.
        /// </summary>
        private string _customField03;
        [DbColumn("cf_value_03")]
        public string CustomField03
        {
            get => _customField03;
            set => SetValue(ref _customField03, value);
        }

        private string _customField03Column;
        [DbColumn("cf_column_03")]
        public string CustomField03Column
        {
            get => _customField03Column;
            set => SetValue(ref _customField03Column, value);
        }

        /// <summary>
        /// Slot 04 holds its value as text whatever type the field has elsewhere, so any conversion
        /// happens outside this DTO.
        /// </summary>
        private string _customField04;
        [DbColumn("cf_value_04")]
        public string CustomField04
        {
            get => _customField04;
            set => SetValue(ref _customField04, value);
        }

        private string _customField04Column;
        [DbColumn("cf_column_04")]
        public string CustomField04Column
        {
            get => _customField04Column;
            set => SetValue(ref _customField04Column, value);
        }

        /// <summary>
        /// Slot 05: both properties start null and stay null if the procedure returns no value for
        /// them.
        /// </summary>
        private string _customField05;
        [DbColumn("cf_value_05")]
        public string CustomField05
        {
            get => _customField05;
            set => SetValue(ref _customField05, value);
        }

        private string _customField05Column;
        [DbColumn("cf_column_05")]
        public string CustomField05Column
        {
            get => _customField05Column;
            set => SetValue(ref _customField05Column, value);
        }

        /// <summary>
        /// Slot 06 maps to cf_value_06 and cf_column_06. Keep the number in both the property name
        /// and the column name in step.
        /// </summary>
        private string _customField06;
        [DbColumn("cf_value_06")]
        public string CustomField06
        {
            get => _customField06;
            set => SetValue(ref _customField06, value);
        }

        private string _customField06Column;
        [DbColumn("cf_column_06")]
        public string CustomField06Column
        {
            get => _customField06Column;
            set => SetValue(ref _customField06Column, value);
        }

        /// <summary>
        /// Slot 07 is named CustomField07 with a leading zero, which name-based lookups must
        /// reproduce.
        /// </summary>
        private string _customField07;
        [DbColumn("cf_value_07")]
        public string CustomField07
        {
            get => _customField07;
            set => SetValue(ref _customField07, value);
        }

        private string _customField07Column;
        [DbColumn("cf_column_07")]
        public string CustomField07Column
        {
            get => _customField07Column;
            set => SetValue(ref _customField07Column, value);
        }

        /// <summary>
        /// Slot 08 pairs the value with the column name in CustomField08Column. The two are set
        /// independently through SetValue.
        /// </summary>
        private string _customField08;
        [DbColumn("cf_value_08")]
        public string CustomField08
        {
            get => _customField08;
            set => SetValue(ref _customField08, value);
        }

        private string _customField08Column;
        [DbColumn("cf_column_08")]
        public string CustomField08Column
        {
            get => _customField08Column;
            set => SetValue(ref _customField08Column, value);
        }

        /// <summary>
        /// Slot 09 is the last single-digit slot, padded to 09 in both the property and column
        /// names.
        /// </summary>
        private string _customField09;
        [DbColumn("cf_value_09")]
        public string CustomField09
        {
            get => _customField09;
            set => SetValue(ref _customField09, value);
        }

        private string _customField09Column;
        [DbColumn("cf_column_09")]
        public string CustomField09Column
        {
            get => _customField09Column;
            set => SetValue(ref _customField09Column, value);
        }

        /// <summary>
        /// Slot 10 is the first slot without zero padding; the value maps to cf_value_10 and the
        /// column name to cf_column_10.
        /// </summary>
        private string _customField10;
        [DbColumn("cf_value_10")]
        public string CustomField10
        {
            get => _customField10;
            set => SetValue(ref _customField10, value);
        }

        private string _customField10Column;
        [DbColumn("cf_column_10")]
        public string CustomField10Column
        {
            get => _customField10Column;
            set => SetValue(ref _customField10Column, value);
        }

        /// <summary>
        /// Slot 11 maps to cf_value_11 and cf_column_11 and is written back on update along with
        /// every other slot.
        /// </summary>
        private string _customField11;
        [DbColumn("cf_value_11")]
        public string CustomField11
        {
            get => _customField11;
            set => SetValue(ref _customField11, value);
        }

        private string _customField11Column;
        [DbColumn("cf_column_11")]
        public string CustomField11Column
        {
            get => _customField11Column;
            set => SetValue(ref _customField11Column, value);
        }

        /// <summary>
        /// Slot 12 stores text only. A number or date kept here is written back as the string held
        /// in CustomField12.
        /// </summary>
        private string _customField12;
        [DbColumn("cf_value_12")]
        public string CustomField12
        {
            get => _customField12;
            set => SetValue(ref _customField12, value);
        }

        private string _customField12Column;
        [DbColumn("cf_column_12")]
        public string CustomField12Column
        {
            get => _customField12Column;
            set => SetValue(ref _customField12Column, value);
        }

        /// <summary>
        /// Slot 13: CustomField13Column names the table column the value belongs to, read from
        /// cf_column_13.
        /// </summary>
        private string _customField13;
        [DbColumn("cf_value_13")]
        public string CustomField13
        {
            get => _customField13;
            set => SetValue(ref _customField13, value);
        }

        private string _customField13Column;
        [DbColumn("cf_column_13")]
        public string CustomField13Column
        {
            get => _customField13Column;
            set => SetValue(ref _customField13Column, value);
        }

        /// <summary>
        /// Slot 14 maps to cf_value_14 and cf_column_14. Neither is excluded from updates.
        /// </summary>
        private string _customField14;
        [DbColumn("cf_value_14")]
        public string CustomField14
        {
            get => _customField14;
            set => SetValue(ref _customField14, value);
        }

        private string _customField14Column;
        [DbColumn("cf_column_14")]
        public string CustomField14Column
        {
            get => _customField14Column;
            set => SetValue(ref _customField14Column, value);
        }

        /// <summary>
        /// Slot 15's value and column name each raise their own change notification through
        /// SetValue.
        /// </summary>
        private string _customField15;
        [DbColumn("cf_value_15")]
        public string CustomField15
        {
            get => _customField15;
            set => SetValue(ref _customField15, value);
        }

        private string _customField15Column;
        [DbColumn("cf_column_15")]
        public string CustomField15Column
        {
            get => _customField15Column;
            set => SetValue(ref _customField15Column, value);
        }

        /// <summary>
        /// Slot 16 follows the cf_value_16 and cf_column_16 mapping.
        /// </summary>
        private string _customField16;
        [DbColumn("cf_value_16")]
        public string CustomField16
        {
            get => _customField16;
            set => SetValue(ref _customField16, value);
        }

        private string _customField16Column;
        [DbColumn("cf_column_16")]
        public string CustomField16Column
        {
            get => _customField16Column;
            set => SetValue(ref _customField16Column, value);
        }

        /// <summary>
        /// Slot 17: an unused slot keeps null in both properties.
        /// </summary>
        private string _customField17;
        [DbColumn("cf_value_17")]
        public string CustomField17
        {
            get => _customField17;
            set => SetValue(ref _customField17, value);
        }

        private string _customField17Column;
        [DbColumn("cf_column_17")]
        public string CustomField17Column
        {
            get => _customField17Column;
            set => SetValue(ref _customField17Column, value);
        }

        /// <summary>
        /// Slot 18 maps to cf_value_18. Renaming CustomField18 breaks code that builds the property
        /// name from the slot number.
        /// </summary>
        private string _customField18;
        [DbColumn("cf_value_18")]
        public string CustomField18
        {
            get => _customField18;
            set => SetValue(ref _customField18, value);
        }

        private string _customField18Column;
        [DbColumn("cf_column_18")]
        public string CustomField18Column
        {
            get => _customField18Column;
            set => SetValue(ref _customField18Column, value);
        }

        /// <summary>
        /// Slot 19 pairs CustomField19 with CustomField19Column under the same number.
        /// </summary>
        private string _customField19;
        [DbColumn("cf_value_19")]
        public string CustomField19
        {
            get => _customField19;
            set => SetValue(ref _customField19, value);
        }

        private string _customField19Column;
        [DbColumn("cf_column_19")]
        public string CustomField19Column
        {
            get => _customField19Column;
            set => SetValue(ref _customField19Column, value);
        }

        /// <summary>
        /// Slot 20 marks the halfway point of the forty slots. The mapping is cf_value_20 and
        /// cf_column_20.
        /// </summary>
        private string _customField20;
        [DbColumn("cf_value_20")]
        public string CustomField20
        {
            get => _customField20;
            set => SetValue(ref _customField20, value);
        }

        private string _customField20Column;
        [DbColumn("cf_column_20")]
        public string CustomField20Column
        {
            get => _customField20Column;
            set => SetValue(ref _customField20Column, value);
        }

        /// <summary>
        /// Slot 21 maps to cf_value_21 and cf_column_21. The value is text, as in every slot.
        /// </summary>
        private string _customField21;
        [DbColumn("cf_value_21")]
        public string CustomField21
        {
            get => _customField21;
            set => SetValue(ref _customField21, value);
        }

        private string _customField21Column;
        [DbColumn("cf_column_21")]
        public string CustomField21Column
        {
            get => _customField21Column;
            set => SetValue(ref _customField21Column, value);
        }

        /// <summary>
        /// Slot 22's column name is read from cf_column_22 and sent back on update unchanged unless
        /// it is set.
        /// </summary>
        private string _customField22;
        [DbColumn("cf_value_22")]
        public string CustomField22
        {
            get => _customField22;
            set => SetValue(ref _customField22, value);
        }

        private string _customField22Column;
        [DbColumn("cf_column_22")]
        public string CustomField22Column
        {
            get => _customField22Column;
            set => SetValue(ref _customField22Column, value);
        }

        /// <summary>
        /// Slot 23 follows the same value and column pattern with the number 23.
        /// </summary>
        private string _customField23;
        [DbColumn("cf_value_23")]
        public string CustomField23
        {
            get => _customField23;
            set => SetValue(ref _customField23, value);
        }

        private string _customField23Column;
        [DbColumn("cf_column_23")]
        public string CustomField23Column
        {
            get => _customField23Column;
            set => SetValue(ref _customField23Column, value);
        }

        /// <summary>
        /// Slot 24 maps to cf_value_24 and cf_column_24.
        /// </summary>
        private string _customField24;
        [DbColumn("cf_value_24")]
        public string CustomField24
        {
            get => _customField24;
            set => SetValue(ref _customField24, value);
        }

        private string _customField24Column;
        [DbColumn("cf_column_24")]
        public string CustomField24Column
        {
            get => _customField24Column;
            set => SetValue(ref _customField24Column, value);
        }

        /// <summary>
        /// Slot 25 stores its value in CustomField25. Nothing here checks its length or content.
        /// </summary>
        private string _customField25;
        [DbColumn("cf_value_25")]
        public string CustomField25
        {
            get => _customField25;
            set => SetValue(ref _customField25, value);
        }

        private string _customField25Column;
        [DbColumn("cf_column_25")]
        public string CustomField25Column
        {
            get => _customField25Column;
            set => SetValue(ref _customField25Column, value);
        }

        /// <summary>
        /// Slot 26: CustomField26 and CustomField26Column both take part in the update.
        /// </summary>
        private string _customField26;
        [DbColumn("cf_value_26")]
        public string CustomField26
        {
            get => _customField26;
            set => SetValue(ref _customField26, value);
        }

        private string _customField26Column;
        [DbColumn("cf_column_26")]
        public string CustomField26Column
        {
            get => _customField26Column;
            set => SetValue(ref _customField26Column, value);
        }

        /// <summary>
        /// Slot 27 maps to cf_value_27 and cf_column_27.
        /// </summary>
        private string _customField27;
        [DbColumn("cf_value_27")]
        public string CustomField27
        {
            get => _customField27;
            set => SetValue(ref _customField27, value);
        }

        private string _customField27Column;
        [DbColumn("cf_column_27")]
        public string CustomField27Column
        {
            get => _customField27Column;
            set => SetValue(ref _customField27Column, value);
        }

        /// <summary>
        /// Slot 28 pairs the value in CustomField28 with the column named in CustomField28Column.
        /// </summary>
        private string _customField28;
        [DbColumn("cf_value_28")]
        public string CustomField28
        {
            get => _customField28;
            set => SetValue(ref _customField28, value);
        }

        private string _customField28Column;
        [DbColumn("cf_column_28")]
        public string CustomField28Column
        {
            get => _customField28Column;
            set => SetValue(ref _customField28Column, value);
        }

        /// <summary>
        /// Slot 29 maps to cf_value_29 and cf_column_29. Both start null.
        /// </summary>
        private string _customField29;
        [DbColumn("cf_value_29")]
        public string CustomField29
        {
            get => _customField29;
            set => SetValue(ref _customField29, value);
        }

        private string _customField29Column;
        [DbColumn("cf_column_29")]
        public string CustomField29Column
        {
            get => _customField29Column;
            set => SetValue(ref _customField29Column, value);
        }

        /// <summary>
        /// Slot 30 follows the same mapping, with cf_value_30 and cf_column_30.
        /// </summary>
        private string _customField30;
        [DbColumn("cf_value_30")]
        public string CustomField30
        {
            get => _customField30;
            set => SetValue(ref _customField30, value);
        }

        private string _customField30Column;
        [DbColumn("cf_column_30")]
        public string CustomField30Column
        {
            get => _customField30Column;
            set => SetValue(ref _customField30Column, value);
        }

        /// <summary>
        /// Slot 31 maps to cf_value_31 and cf_column_31.
        /// </summary>
        private string _customField31;
        [DbColumn("cf_value_31")]
        public string CustomField31
        {
            get => _customField31;
            set => SetValue(ref _customField31, value);
        }

        private string _customField31Column;
        [DbColumn("cf_column_31")]
        public string CustomField31Column
        {
            get => _customField31Column;
            set => SetValue(ref _customField31Column, value);
        }

        /// <summary>
        /// Slot 32's value is text and goes back on update as held in CustomField32.
        /// </summary>
        private string _customField32;
        [DbColumn("cf_value_32")]
        public string CustomField32
        {
            get => _customField32;
            set => SetValue(ref _customField32, value);
        }

        private string _customField32Column;
        [DbColumn("cf_column_32")]
        public string CustomField32Column
        {
            get => _customField32Column;
            set => SetValue(ref _customField32Column, value);
        }

        /// <summary>
        /// Slot 33 pairs CustomField33 with CustomField33Column.
        /// </summary>
        private string _customField33;
        [DbColumn("cf_value_33")]
        public string CustomField33
        {
            get => _customField33;
            set => SetValue(ref _customField33, value);
        }

        private string _customField33Column;
        [DbColumn("cf_column_33")]
        public string CustomField33Column
        {
            get => _customField33Column;
            set => SetValue(ref _customField33Column, value);
        }

        /// <summary>
        /// Slot 34 maps to cf_value_34 and cf_column_34.
        /// </summary>
        private string _customField34;
        [DbColumn("cf_value_34")]
        public string CustomField34
        {
            get => _customField34;
            set => SetValue(ref _customField34, value);
        }

        private string _customField34Column;
        [DbColumn("cf_column_34")]
        public string CustomField34Column
        {
            get => _customField34Column;
            set => SetValue(ref _customField34Column, value);
        }

        /// <summary>
        /// Slot 35 keeps the same two-part layout as every other slot.
        /// </summary>
        private string _customField35;
        [DbColumn("cf_value_35")]
        public string CustomField35
        {
            get => _customField35;
            set => SetValue(ref _customField35, value);
        }

        private string _customField35Column;
        [DbColumn("cf_column_35")]
        public string CustomField35Column
        {
            get => _customField35Column;
            set => SetValue(ref _customField35Column, value);
        }

        /// <summary>
        /// Slot 36 maps to cf_value_36 and cf_column_36.
        /// </summary>
        private string _customField36;
        [DbColumn("cf_value_36")]
        public string CustomField36
        {
            get => _customField36;
            set => SetValue(ref _customField36, value);
        }

        private string _customField36Column;
        [DbColumn("cf_column_36")]
        public string CustomField36Column
        {
            get => _customField36Column;
            set => SetValue(ref _customField36Column, value);
        }

        /// <summary>
        /// Slot 37: value in CustomField37, column name in CustomField37Column.
        /// </summary>
        private string _customField37;
        [DbColumn("cf_value_37")]
        public string CustomField37
        {
            get => _customField37;
            set => SetValue(ref _customField37, value);
        }

        private string _customField37Column;
        [DbColumn("cf_column_37")]
        public string CustomField37Column
        {
            get => _customField37Column;
            set => SetValue(ref _customField37Column, value);
        }

        /// <summary>
        /// Slot 38 maps to cf_value_38 and cf_column_38.
        /// </summary>
        private string _customField38;
        [DbColumn("cf_value_38")]
        public string CustomField38
        {
            get => _customField38;
            set => SetValue(ref _customField38, value);
        }

        private string _customField38Column;
        [DbColumn("cf_column_38")]
        public string CustomField38Column
        {
            get => _customField38Column;
            set => SetValue(ref _customField38Column, value);
        }

        /// <summary>
        /// Slot 39 maps to cf_value_39 and cf_column_39.
        /// </summary>
        private string _customField39;
        [DbColumn("cf_value_39")]
        public string CustomField39
        {
            get => _customField39;
            set => SetValue(ref _customField39, value);
        }

        private string _customField39Column;
        [DbColumn("cf_column_39")]
        public string CustomField39Column
        {
            get => _customField39Column;
            set => SetValue(ref _customField39Column, value);
        }

        /// <summary>
        /// Slot 40 is the last slot. A record with a forty-first custom field has no property to
        /// hold it.
        /// </summary>
        private string _customField40;
        [DbColumn("cf_value_40")]
        public string CustomField40
        {
            get => _customField40;
            set => SetValue(ref _customField40, value);
        }

        private string _customField40Column;
        [DbColumn("cf_column_40")]
        public string CustomField40Column
        {
            get => _customField40Column;
            set => SetValue(ref _customField40Column, value);
        }

        #endregion Properties
    }
}
