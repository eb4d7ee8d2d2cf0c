/*
 * Holds the fields a front desk search is run with: display id, names, company, home phone, email
 * and two custom key values, plus NewMemberId. Each text property is stored as set but read back
 * through the NullIfEmpty extension, and all properties write through the base SetValue. The two
 * custom key values are hidden from property browsers.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Extensions;
using System.ComponentModel;


namespace prironor.Shared.DTOs.Activities.FrontDesk
{

    public class FrontDeskSearchCriteriaDto : DtoBase
    {
        private int _newMemberId;
        private string _displayId;
        private string _lastName;
        private string _firstName;
        private string _companyName;
        private string _homePhone;
        private string _email;
        private string _customKeyValue1;
        private string _customKeyValue2;


        /// <summary>
        /// The one member with no DbColumn attribute, and the only non-text criterion; as an int it
        /// reads 0 until set.
        /// </summary>
        public int NewMemberId { 
            get { return _newMemberId; } 
            set { SetValue(ref _newMemberId, value, () => NewMemberId);} }

        /// <summary>
        /// Each DbColumn here uses the property's own name for both the column and ActualName,
        /// unlike the snake_case columns of the result records.
        /// </summary>
        [DbColumn("DisplayId", ActualName = "DisplayId")]
        public string DisplayId
        {
            // The raw field is returned through NullIfEmpty rather than directly; the setter
            // stores the value unchanged.
            get { return _displayId.NullIfEmpty(); }
            set { SetValue(ref _displayId, value, () => DisplayId); }
        }

        [DbColumn("LastName", ActualName = "LastName")]
        public string LastName
        {
            get { return _lastName.NullIfEmpty(); }
            set { SetValue(ref _lastName, value, () => LastName); }
        }

        [DbColumn("FirstName", ActualName = "FirstName")]
        public string FirstName
        {
            get { return _firstName.NullIfEmpty(); }
            set { SetValue(ref _firstName, value, () => FirstName); }
        }

        [DbColumn("CompanyName", ActualName = "CompanyName")]
        public string CompanyName
        {
            get { return _companyName.NullIfEmpty(); }
            set { SetValue(ref _companyName, value, () => CompanyName); }
        }

        [DbColumn("HomePhone", ActualName = "HomePhone")]
        public string HomePhone
        {
            get { return _homePhone.NullIfEmpty(); }
            set { SetValue(ref _homePhone, value, () => HomePhone); }
        }

        [DbColumn("Email", ActualName = "Email")]
        public string Email
        {
            get { return _email.NullIfEmpty(); }
            set { SetValue(ref _email, value, () => Email); }
        }

        /// <summary>
        /// Browsable(false) hides both custom key values from property browsers, while the other
        /// criteria stay visible.
        /// </summary>
        [DbColumn("CustomKeyValue1", ActualName = "CustomKeyValue1")]
        [Browsable(false)]
        public string CustomKeyValue1
        {
            get { return _customKeyValue1.NullIfEmpty(); }
            set { SetValue(ref _customKeyValue1, value, () => CustomKeyValue1); }
        }

        [DbColumn("CustomKeyValue2", ActualName = "CustomKeyValue2")]
        [Browsable(false)]
        public string CustomKeyValue2
        {
            get { return _customKeyValue2.NullIfEmpty(); }
            set { SetValue(ref _customKeyValue2, value, () => CustomKeyValue2); }
        }
    }
}
