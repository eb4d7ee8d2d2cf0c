/*
 * Holds the eight private text fields and the private comments of one member. The data is read
 * with sp_MEM_GetPrivateFieldData by pvMember_Id and written with sp_MEM_ModifyPrivateFieldData.
 * Every property is a string stored through SetValue, with its column named by DbColumn.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Import
{
    /// <summary>
    /// The private field values of one member (Id is the member id).
    /// </summary>
    [StoredProcedureGetSingle("sp_MEM_GetPrivateFieldData", "pvMember_Id")]
    [StoredProcedureUpdate("sp_MEM_ModifyPrivateFieldData")]
    public class PrivateFieldDataDto : DtoBase
    {
        /// <summary>
        /// This holds the member id rather than an id of its own, and IsKey makes it the key column
        /// for the update.
        /// </summary>
        private int _id;
        [DbColumn("id", IsKey = true)]
        public int Id
        {
            get => _id;
            set => SetValue(ref _id, value, nameof(Id));
        }

        /// <summary>
        /// Fields 01 to 08 all follow one pattern: property PrivateFieldNN maps to column
        /// private_field_NN. Another field therefore needs both a property and a DbColumn with the
        /// matching name.
        /// </summary>
        private string _privateField01;
        [DbColumn("private_field_01")]
        public string PrivateField01
        {
            get => _privateField01;
            set => SetValue(ref _privateField01, value, nameof(PrivateField01));
        }

        private string _privateField02;
        [DbColumn("private_field_02")]
        public string PrivateField02
        {
            get => _privateField02;
            set => SetValue(ref _privateField02, value, nameof(PrivateField02));
        }

        private string _privateField03;
        [DbColumn("private_field_03")]
        public string PrivateField03
        {
            get => _privateField03;
            set => SetValue(ref _privateField03, value, nameof(PrivateField03));
        }

        private string _privateField04;
        [DbColumn("private_field_04")]
        public string PrivateField04
        {
            get => _privateField04;
            set => SetValue(ref _privateField04, value, nameof(PrivateField04));
        }

        private string _privateField05;
        [DbColumn("private_field_05")]
        public string PrivateField05
        {
            get => _privateField05;
            set => SetValue(ref _privateField05, value, nameof(PrivateField05));
        }

        private string _privateField06;
        [DbColumn("private_field_06")]
        public string PrivateField06
        {
            get => _privateField06;
            set => SetValue(ref _privateField06, value, nameof(PrivateField06));
        }

        private string _privateField07;
        [DbColumn("private_field_07")]
        public string PrivateField07
        {
            get => _privateField07;
            set => SetValue(ref _privateField07, value, nameof(PrivateField07));
        }

        private string _privateField08;
        [DbColumn("private_field_08")]
        public string PrivateField08
        {
            get => _privateField08;
            set => SetValue(ref _privateField08, value, nameof(PrivateField08));
        }

        /// <summary>
        /// The property is named Comments but maps to private_comments, which keeps it apart from
        /// the member's own comments column.
        /// </summary>
        private string _comments;
        [DbColumn("private_comments")]
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value, nameof(Comments));
        }
    }
}
