/*
 * Holds one row of a member quick search returned by sp_MEM_GetQuickSearch, which takes parameters
 * for first name, last name, company name, city, state, postal code and county. No update
 * procedure is declared, so the class is only read. It implements IQuickSearchResultDto, and its
 * Browsable and DisplayName attributes decide which fields appear as grid columns.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using System.ComponentModel;

namespace prironor.Shared.DTOs.Members
{
    [StoredProcedureGetMultiple("sp_MEM_GetQuickSearch", new string[] { "pvFirstName", "pvLastName", "pvCompanyName", "pvCityId", "pvStateId", "pvPostalCode", "pvCountyId" })]
    public class MemberQuickSearchResultDto : DtoBase, IQuickSearchResultDto
    {
        #region Members

        private int _recordId;
        private string _fullName;
        private string _emailAddress;
        private string _statusName;
        private string _displayName;
        private string _firstName;

        #endregion

        #region Properties

        // The id column is hidden from the grid and, unlike the ids of the DTOs that are saved, is
        // not marked IsKey.
        [DbColumn("id", null, "RecordId")]
        [Browsable(false)]
        public int RecordId
        {
            get { return _recordId; }
            set { SetValue(ref _recordId, value); }
        }

        // Only Name, Email Address and Status are visible, at fixed widths of 140, 150 and 100.
        [DbColumn("fullname", null, "FullName")]
        [DisplayName("Name")]
        [GridColumnWidth(140)]
        public string FullName
        {
            get { return _fullName; }
            set { SetValue(ref _fullName, value); }
        }

        [DbColumn("email", null, "EmailAddress")]
        [DisplayName("Email Address")]
        [GridColumnWidth(150)]
        public string EmailAddress
        {
            get { return _emailAddress; }
            set { SetValue(ref _emailAddress, value); }
        }

        [DbColumn("statusname", null, "StatusName")]
        [DisplayName("Status")]
        [GridColumnWidth(100)]
        public string StatusName
        {
            get { return _statusName; }
            set { SetValue(ref _statusName, value); }
        }

        // DisplayName and FirstName are read with the row but hidden from the grid by
        // Browsable(false).
        [DbColumn("display_name", null, "DisplayName")]
        [Browsable(false)]
        public string DisplayName
        {
            get { return _displayName; }
            set { SetValue(ref _displayName, value); }
        }

        [DbColumn("first_name", null, "FirstName")]
        [Browsable(false)]
        public string FirstName
        {
            get { return _firstName; }
            set { SetValue(ref _firstName, value); }
        }
        #endregion
    }
}
