/*
 * Carries the single row that sp_MEM_PreviewContactNameAddress returns for one member: the name, a
 * ready-made address, phones, email and website. It names no update procedure and marks no column
 * as key. None of its properties carries Browsable or DisplayName attributes.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Members.Previews
{
    /// <summary>
    /// The name, address and contact details of a member, for the contact preview.
    /// </summary>
    [StoredProcedureGetSingle(name: "sp_MEM_PreviewContactNameAddress", param: "pvMember_ID")]
    public class PreviewMemberContactNameAddressDto : DtoBase
    {
        private string _memberName;
        [DbColumn("member_name")]
        public string MemberName
        {
            get => _memberName;
            set => SetValue(ref _memberName, value, nameof(MemberName));
        }

        private string _formattedAddress;
        /// <summary>
        /// The address arrives already laid out in formatted_address; nothing here builds it from
        /// separate parts.
        /// </summary>
        [DbColumn("formatted_address")]
        public string FormattedAddress
        {
            get => _formattedAddress;
            set => SetValue(ref _formattedAddress, value, nameof(FormattedAddress));
        }

        private string _homePhone;
        /// <summary>
        /// HomePhone reads hmphone while HmPhone reads hmphone_display, so the home number is held
        /// twice. The work and other numbers come only from their _display columns.
        /// </summary>
        [DbColumn("hmphone")]
        public string HomePhone
        {
            get => _homePhone;
            set => SetValue(ref _homePhone, value, nameof(HomePhone));
        }

        private string _hmPhone;
        [DbColumn("hmphone_display")]
        public string HmPhone
        {
            get => _hmPhone;
            set => SetValue(ref _hmPhone, value, nameof(HmPhone));
        }

        private string _wkPhone;
        [DbColumn("wkphone_display")]
        public string WkPhone
        {
            get => _wkPhone;
            set => SetValue(ref _wkPhone, value, nameof(WkPhone));
        }

        private string _othPhone;
        [DbColumn("othphone_display")]
        public string OthPhone
        {
            get => _othPhone;
            set => SetValue(ref _othPhone, value, nameof(OthPhone));
        }

        private string _email;
        [DbColumn("email")]
        public string Email
        {
            get => _email;
            set => SetValue(ref _email, value, nameof(Email));
        }

        private string _website;
        [DbColumn("website")]
        public string Website
        {
            get => _website;
            set => SetValue(ref _website, value, nameof(Website));
        }
    }
}
