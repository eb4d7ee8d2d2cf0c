/*
 * Holds one email recipient: name, address, linked record id, flag id and an error state shown as
 * an icon. It also serves as a quick-search result: the IQuickSearchResultDto members map onto the
 * name and address, and the rest return empty values. Name, address and error state are marked
 * DirtyCheck.
 */
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using prironor.Resources;

namespace prironor.Shared.DTOs.Email
{
    public class EmailRecipientDto : DtoBase, IQuickSearchResultDto
    {
        #region Fields
        private string _toName;
        private string _toAddress;
        private int _recordId;           
        private int _emailFlagId;
        private bool _isError;

        #endregion

        #region Properties

        [DirtyCheck]
        [DisplayName("Name")]
        [GridColumnWidth(140)]
        [MaxLength(100)]
        public string ToName
        {
            get { return _toName; }
            set { SetValue(ref _toName, value, "ToName"); }
        }

        [DirtyCheck]
        [DisplayName("Email")]
        [GridColumnWidth(150)]
        [MaxLength(250)]
        public string ToAddress
        {
            get { return _toAddress; }
            set { SetValue(ref _toAddress, value, "ToAddress"); }
        }

		/// <summary>
		/// Unlike EmailFlagId, RecordId carries no DbColumn attribute.
		/// </summary>
		[Browsable(false)]
        public int RecordId
        {
            get { return _recordId; }
            set { SetValue(ref _recordId, value, "RecordId"); }
        }

        [DbColumn("email_flag_id", null, "EmailFlagId")]
        [Browsable(false)]
        public int EmailFlagId
		{
            get { return _emailFlagId; }
            set { SetValue(ref _emailFlagId, value, "EmailFlagId"); }
        }

        /// <summary>
        /// The setter raises a second change notice for ErrorImage only when SetValue returns true.
        /// ErrorImage has no field and is recomputed from IsError, so without this notice bound
        /// cells would keep showing the old icon.
        /// </summary>
        [DirtyCheck]
		[Browsable(false)]
        public bool IsError
		{
			get => _isError;
			set
			{
				if (SetValue(ref _isError, value, "IsError"))
				{
					RaisePropertyChanged("ErrorImage");
				}
			}
		}

        /// <summary>
        /// Shown as a 25-pixel image column with an empty header: IconFailure16 when IsError is
        /// true, IconSuccess16 otherwise.
        /// </summary>
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Image)]
        [GridColumnWidth(25)]
        [DisplayName("")]
        public Image ErrorImage
        {
            get
            {
	            return IsError ? Images.IconFailure16 : Images.IconSuccess16;
            }
        }

        #region IQuickSearchResultDto Properties

        /// <summary>
        /// FullName is the only read-write member here and writes through to ToName. The other
        /// name-like members return string.Empty, and Age returns null.
        /// </summary>
        public string FullName { get { return ToName; } set { ToName = value; } }
        public string EmailAddress { get { return ToAddress; } }
        public string DisplayName { get { return ToName; } }
        public string CompanyName { get { return string.Empty; } }
        public string StatusName { get { return string.Empty; } }
        public string FirstName { get { return string.Empty; } }
        public string DisplayId { get { return string.Empty; } }
        public int? Age { get { return null; } }

        #endregion

        #endregion
    }
}
