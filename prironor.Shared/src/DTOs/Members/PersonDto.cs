/*
 * Rows are loaded per member, and each property setter goes through SetValue, which stores the
 * value and raises the change notification that the grid binds to. The attributes split the
 * properties into two groups: name-style columns marked IgnoreOnUpdate only come in with the load,
 * while the ids and raw name parts are what the modify procedure receives. Browsable(false) keeps
 * the editing-only properties out of the visible columns. BirthDateAge is the one derived value,
 * and the BirthDate setter keeps it in step.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Dtos;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

namespace prironor.Shared.DTOs.Members
{
    /// <summary>
    /// Loads every person attached to one member through pvMember_Id and saves each row through the
    /// modify procedure, with property attributes controlling both the column mapping and the grid
    /// layout.
    /// </summary>
    [StoredProcedureGetMultiple("sp_MEM_GetPersons", new string[] { "pvMember_Id" })]
    [StoredProcedureUpdate("sp_MEM_ModifyPerson")]
    public class PersonDto : DtoBase, IFormattableNameDto
    {
        #region Members

        private int _personId;
        private string _fullName;
        private string _genderName;
        // This is the only backing field whose setter does more than store, because a change here
        // also has to refresh the age.
        private DateTime? _birthDate;
        private string _relationshipTypeName;
        private string _iceContact;
        private string _icePhone;
        private string _workPhone;
        private string _email;
        private string _lastName;
        private string _firstName;
        private string _nameSuffix;
        private int _memberId;
        private string _namePrefix;
        private string _middleName;
        private string _comments;
        private bool _isCheckinAllowed;
        private string _displayId;
        private string _photo;
        // A zero photo id is treated as null when written, so zero stands for no stored photo
        // record.
        private int _photoId;
        private int _relationshipTypeId;
        private int _genderId;

        #endregion

        #region Properties

        [DbColumn("id", null, "PersonId", IsKey = true)]
        public int PersonId
        {
            get { return _personId; }
            set { SetValue(ref _personId, value); }
        }

        // The full name is sorted first in the grid and is ignored on update, so the modify
        // procedure receives the name parts below rather than this combined value.
        [DisplayName("Name")]
        [GridColumnWidth(150)]
        [GridColumnSort(1, false)]
        [DbColumn("full_name", null, "FullName", IgnoreOnUpdate = true)]
        public string FullName
        {
            get { return _fullName; }
            set { SetValue(ref _fullName, value); }
        }

        // GenderName is display-only and never sent on save, so changing just the name does not
        // change the stored gender; the save uses GenderId instead.
        [DisplayName("Gender")]
        [GridColumnWidth(90)]
        [DbColumn("gender_name", null, "GenderName", IgnoreOnUpdate = true)]
        public string GenderName
        {
            get { return _genderName; }
            set { SetValue(ref _genderName, value); }
        }

        // The Date display type makes the grid show this value as a date, while the property
        // itself still holds a full DateTime.
        [DisplayName("Birthdate")]
        [GridColumnDisplayType(Enum.ColumnDisplayTypeEnum.Date)]
        [DbColumn("dob", null, "BirthDate")]
        public DateTime? BirthDate
        {
            get { return _birthDate; }
            set
            {
                // The age notification is raised only when SetValue reports a real change, so
                // assigning the same birth date again does not refresh the Age column.
                if (!(SetValue(ref _birthDate, value)))
                    return;

                // BirthDateAge has no setter or backing field, so the grid learns that the
                // computed age changed only through this notification.
                RaisePropertyChanged<int?>(() => BirthDateAge);
            }
        }

        // Age is not mapped to a database column and is recomputed from BirthDate on every read,
        // so it never goes stale after a load.
        [DisplayName("Age")]
        [GridColumnWidth(50)]
        public int? BirthDateAge
        {
            // A null birth date yields a null age, which leaves the grid cell blank instead of
            // showing zero.
            get { return BirthDate == null ? null : ((DateTime)BirthDate).Age(); }
        }

        // Like GenderName, this label is not saved; RelationshipTypeId carries the relationship to
        // the modify procedure.
        [GridColumnWidth(150)]
        [DisplayName("Relationship")]
        [DbColumn("relationship_type_name", null, "RelationshipTypeName", IgnoreOnUpdate = true)]
        public string RelationshipTypeName
        {
            get { return _relationshipTypeName; }
            set { SetValue(ref _relationshipTypeName, value); }
        }

        // The display names pair this with IcePhone as "Contact Name" and "Contact Phone". The
        // MaxLength values (50 here, 20 for the phone) cap what the editor accepts.
        [GridColumnWidth(140)]
        [DisplayName("Contact Name")]
        [MaxLength(50)]
        [DbColumn("ice_contact", null, "IceContact")]
        public string IceContact
        {
            get { return _iceContact; }
            set { SetValue(ref _iceContact, value); }
        }

        [GridColumnWidth(100)]
        [DisplayName("Contact Phone")]
        [MaxLength(20)]
        [DbColumn("ice_phone", null, "IcePhone")]
        public string IcePhone
        {
            get { return _icePhone; }
            set { SetValue(ref _icePhone, value); }
        }

        [GridColumnWidth(100)]
        [DisplayName("Work Phone")]
        [MaxLength(20)]
        [DbColumn("work_phone", null, "WorkPhone")]
        public string WorkPhone
        {
            get { return _workPhone; }
            set { SetValue(ref _workPhone, value); }
        }

        [GridColumnWidth(150)]
        [DisplayName("Email")]
        [MaxLength(250)]
        [DbColumn("email", null, "Email")]
        public string Email
        {
            get { return _email; }
            set { SetValue(ref _email, value); }
        }

        // LastName and FirstName are hidden from the grid but required for a save. Setting them
        // raises no notification for FullName, and FullName is only loaded, so the grid's Name
        // column keeps its old text until the rows are read again.
        [Browsable(false)]
        [MaxLength(30)]
        [DbColumn("lname", null, "LastName")]
        [RequiredProperty("Last Name")]
        public string LastName
        {
            get { return _lastName; }
            set { SetValue(ref _lastName, value); }
        }

        [Browsable(false)]
        [MaxLength(30)]
        [DbColumn("fname", null, "FirstName")]
        [RequiredProperty("First Name")]
        public string FirstName
        {
            get { return _firstName; }
            set { SetValue(ref _firstName, value); }
        }

        // The name parts here and below (suffix, prefix, middle name) are optional, but each has
        // its own MaxLength: 25 for the suffix and prefix, 30 for the middle name.
        [Browsable(false)]
        [MaxLength(25)]
        [DbColumn("name_suffix", null, "NameSuffix")]
        public string NameSuffix
        {
            get { return _nameSuffix; }
            set { SetValue(ref _nameSuffix, value); }
        }

        // MemberId is required and should match the pvMember_Id the rows were loaded with, so that
        // a saved person stays attached to the same member.
        [Browsable(false)]
        [DbColumn("member_id", null, "MemberId")]
        [RequiredProperty("Member")]
        public int MemberId
        {
            get { return _memberId; }
            set { SetValue(ref _memberId, value); }
        }

        [Browsable(false)]
        [MaxLength(25)]
        [DbColumn("name_prefix", null, "NamePrefix")]
        public string NamePrefix
        {
            get { return _namePrefix; }
            set { SetValue(ref _namePrefix, value); }
        }

        [Browsable(false)]
        [MaxLength(30)]
        [DbColumn("mi", null, "MiddleName")]
        public string MiddleName
        {
            get { return _middleName; }
            set { SetValue(ref _middleName, value); }
        }

        // Comments are hidden from the grid and capped at 200 characters.
        [MaxLength(200)]
        [DbColumn("comments", null, "Comments")]
        [Browsable(false)]
        public string Comments
        {
            get { return _comments; }
            set { SetValue(ref _comments, value); }
        }

        // The bool is mapped to a string-typed column (search_ind) through DbType, so the mapping
        // converts the value between bool and string on load and on save.
        [Browsable(false)]
        [DbColumn("search_ind", null, "IsCheckinAllowed", DbType = typeof(string))]
        [RequiredProperty("Allow Checkin")]
        public bool IsCheckinAllowed
        {
            get { return _isCheckinAllowed; }
            set { SetValue(ref _isCheckinAllowed, value); }
        }

        // The required-property message calls this "Member ID", even though the property is
        // DisplayId, so validation errors name it that way.
        [Browsable(false)]
        [DbColumn("display_id", null, "DisplayId")]
        [MaxLength(25)]
        [RequiredProperty("Member ID")]
        public string DisplayId
        {
            get { return _displayId; }
            set { SetValue(ref _displayId, value); }
        }

        // Photo is the saved string value, up to 255 characters. PhotoId below is only read from
        // the load.
        [MaxLength(255)]
        [Browsable(false)]
        [DbColumn("photo", null, "Photo")]
        public string Photo
        {
            get { return _photo; }
            set { SetValue(ref _photo, value); }
        }

        // PhotoId is skipped on update, so its ZeroIntIsNull flag affects only how the column is
        // treated when it is mapped, not what the modify procedure receives.
        [Browsable(false)]
        [DbColumn("person_photo_id", null, "PhotoId", IgnoreOnUpdate = true, ZeroIntIsNull = true)]
        public int PhotoId
        {
            get { return _photoId; }
            set { SetValue(ref _photoId, value); }
        }

        // Unlike GenderId, this id carries neither RequiredProperty nor ZeroIntIsNull, so a person
        // can be saved without a relationship type being chosen.
        [Browsable(false)]
        [DbColumn("rel_type_id", null, "RelationshipTypeId")]
        public int RelationshipTypeId
        {
            get { return _relationshipTypeId; }
            set { SetValue(ref _relationshipTypeId, value); }
        }

        // GenderId is required, and it is the value the save sends in place of the display-only
        // GenderName.
        [Browsable(false)]
        [DbColumn("gender_id", null, "GenderId")]
        [RequiredProperty("Gender")]
        public int GenderId
        {
            get { return _genderId; }
            set { SetValue(ref _genderId, value); }
        }

        // Always returns null, because a person record never carries a company name for
        // IFormattableNameDto.
        public string CompanyName
        {
            get { return null; }
        }

        #endregion
    }
}
