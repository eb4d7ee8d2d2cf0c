/*
 * Holds one email sending profile as a bindable record: the sender identity, SMTP server settings,
 * logging and receipt options, and owner and flag columns. The class attributes name one stored
 * procedure to save a profile and one to list profiles for a single parameter. Every mapped
 * property routes its setter through DtoBase.SetValue. The SSL and STARTTLS setters also rewrite
 * SmtpServerPort, so the order in which those flags are assigned decides the final port. The combo
 * box members at the end point at ProfileName, EmailProfileId and IsDefault.
 */
using prironor.Shared.Attributes;

using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Enum;
using prironor.Shared.Interfaces.Dtos;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace prironor.Shared.DTOs.Email
{
    /// <summary>
    /// The list procedure is declared with exactly one parameter name, pvUser_Sec_id, while the
    /// update procedure is declared with none here.
    /// </summary>
    [StoredProcedureUpdate("sp_LST_ModifyEmailProfile")]
    [StoredProcedureGetMultiple("sp_LST_GetEmailProfiles", new string[] {"pvUser_Sec_id"})]
    public class EmailProfileDto : DtoBase, IComboBoxIntDto
    {
        // Each backing field below belongs to exactly one property and is written only through
        // that property's SetValue call; the port field is also written indirectly by the two TLS
        // setters.
        private string _profileName;
        private string _fromName;
        private string _fromAddress;
        private string _smtpServerAddress;
        private bool _isDefault;
        private bool _isGlobal;
        private int _emailProfileId;
        private int _userSecId;
        private string _smtpUserName;
        private string _smtpPassword;
        private string _replyToName;
        private string _replyToAddress;
        private int _smtpServerPort;
        private string _comments;
        private bool _isSmtpSsl;
        private bool _isSmtpStartTls;
        private int _logTypeId;
        private int _messageLimit;
        private bool _isSaveSentMail;
        private bool _isReadReceipt;
        private string _controlAddress;
        private bool _isDeleted;
        private bool _isSignatureDirty;

        //ProfileName (profile_name)
        [DbColumn("profile_name")]
        [MaxLength(30)]
        [DisplayName("Profile Name")]
        [GridColumnSort(1, false)]
        [GridColumnWidth(80)]
        public string ProfileName
        {
            get => _profileName;
            set => SetValue(ref _profileName, value);
        }

        //FromName (from_name)
        [DbColumn("from_name")]
        [DisplayName("From Name")]
        [GridColumnWidth(150)]
        [MaxLength(255)]
        public string FromName
        {
            get => _fromName;
            set => SetValue(ref _fromName, value);
        }

        //FromAddress (from_address)
        [DbColumn("from_address")]
        [MaxLength(255)]
        [DisplayName("From Address")]
        [GridColumnWidth(150)]
        public string FromAddress
        {
            get => _fromAddress;
            set => SetValue(ref _fromAddress, value);
        }

        //SmtpServerAddress (smtp_srv_address)
        [DbColumn("smtp_srv_address")]
        [DisplayName("Server")]
        [GridColumnWidth(150)]
        [MaxLength(255)]
        public string SmtpServerAddress
        {
            get => _smtpServerAddress;
            set => SetValue(ref _smtpServerAddress, value);
        }

        //IsDefault (default_ind)
        [DbColumn("default_ind", DbType = typeof(string))]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Image)]
        [DisplayName("Default")]
        public bool IsDefault
        {
            get => _isDefault;
            set => SetValue(ref _isDefault, value);
        }

        //IsGlobal (global_ind)
        [DbColumn("global_ind", DbType = typeof(string))]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.Image)]
        [DisplayName("Global")]
        public bool IsGlobal
        {
            get => _isGlobal;
            set => SetValue(ref _isGlobal, value);
        }

        //EmailProfileId (id)
        [DbColumn("id", IsKey = true)]
        [Browsable(false)]
        public int EmailProfileId
        {
            get => _emailProfileId;
            set => SetValue(ref _emailProfileId, value);
        }

        //UserSecId (user_sec_id)
        [DbColumn("user_sec_id")]
        [Browsable(false)]
        public int UserSecId
        {
            get => _userSecId;
            set => SetValue(ref _userSecId, value);
        }

        //SmtpUserName (smtp_username)
        [DbColumn("smtp_username")]
        [Browsable(false)]
        [MaxLength(100)]
        public string SmtpUserName
        {
            get => _smtpUserName;
            set => SetValue(ref _smtpUserName, value);
        }

        //SmtpPassword (smtp_password)
        [DbColumn("smtp_password")]
        [Browsable(false)]
        [MaxLength(100)]
        public string SmtpPassword
        {
            get => _smtpPassword;
            set => SetValue(ref _smtpPassword, value);
        }

        //ReplyToName (reply_to_name)
        [DbColumn("reply_to_name")]
        [Browsable(false)]
        [MaxLength(255)]
        public string ReplyToName
        {
            get => _replyToName;
            set => SetValue(ref _replyToName, value);
        }

        //ReplyToAddress (reply_to_address)
        [DbColumn("reply_to_address")]
        [Browsable(false)]
        [MaxLength(255)]
        public string ReplyToAddress
        {
            get => _replyToAddress;
            set => SetValue(ref _replyToAddress, value);
        }

        //SmtpServerPort (smtp_srv_port)
        [DbColumn("smtp_srv_port")]
        [Browsable(false)]
        public int SmtpServerPort
        {
            get => _smtpServerPort;
            set => SetValue(ref _smtpServerPort, value);
        }

        //Comments (comments)
        [DbColumn("comments")]
        [Browsable(false)]
        [MaxLength(255)]
        public string Comments
        {
            get => _comments;
            set => SetValue(ref _comments, value);
        }

        //IsSmtpSsl (ssl_ind)
        [DbColumn("ssl_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsSmtpSsl
        {
            get => _isSmtpSsl;
            set
            {
                // The flag is stored first, so the check below reads the new value. Setting true
                // while StartTLS is off gives port 465; setting true while StartTLS is on, or
                // setting false, leaves the port unchanged.
                SetValue(ref _isSmtpSsl, value);
                if (_isSmtpSsl && !IsSmtpStartTls)
                {
                    // Assigned through the property rather than the field, so the port change also
                    // passes through SetValue.
                    SmtpServerPort = 465;
                }
            }
        }

        //IsSmtpStartTls (ssl_starttls)
        [DbColumn("ssl_starttls", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsSmtpStartTls
        {
            get => _isSmtpStartTls;
            set
            {
                // Setting true always gives port 587, whatever SSL is. Ssl true then StartTls true
                // ends at 587, and StartTls true then Ssl true also ends at 587 because the SSL
                // setter skips its 465 rule. Setting false leaves the port alone, so a port of 587
                // stays after StartTLS is cleared.
                SetValue(ref _isSmtpStartTls, value);
                if (_isSmtpStartTls)
                {
                    SmtpServerPort = 587;
                }
            }
        }

        //LogTypeId (log_type_id)
        [DbColumn("log_type_id")]
        [Browsable(false)]
        public int LogTypeId
        {
            get => _logTypeId;
            set => SetValue(ref _logTypeId, value);
        }

        //MessageLimit (message_limit)
        [DbColumn("message_limit")]
        [Browsable(false)]
        public int MessageLimit
        {
            get => _messageLimit;
            set => SetValue(ref _messageLimit, value);
        }

        //IsSaveSentMail (sent_mail_ind)
        [DbColumn("sent_mail_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsSaveSentMail
        {
            get => _isSaveSentMail;
            set => SetValue(ref _isSaveSentMail, value);
        }

        //IsReadReceipt (read_receipt_ind)
        [DbColumn("read_receipt_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsReadReceipt
        {
            get => _isReadReceipt;
            set => SetValue(ref _isReadReceipt, value);
        }

        //ControlAddress (control_address)
        [DbColumn("control_address")]
        [Browsable(false)]
        public string ControlAddress
        {
            get => _controlAddress;
            set => SetValue(ref _controlAddress, value);
        }

        //IsDeleted (deleted_ind)
        [DbColumn("deleted_ind", DbType = typeof(string))]
        [Browsable(false)]
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetValue(ref _isDeleted, value);
        }
        
        // Carries no DbColumn attribute, so it is not one of the mapped columns and exists only on
        // the object.
        public bool IsSignatureDirty
        {
            get => _isSignatureDirty;
            set => SetValue(ref _isSignatureDirty, value);
        }

        // Derived on each read from LogTypeId. The LogTypeId setter raises no change for this
        // name, unlike the derived properties in SentMailListDto.
        public bool IsDetailedLogging => LogTypeId == (int)LogTypeEnum.Detailed;

        #region Combobox
        // Combo box adapter: reads and writes pass straight to ProfileName, EmailProfileId and
        // IsDefault, so an assignment through the interface changes the same backing fields.
        public string DisplayValueProperty { get => ProfileName; set => ProfileName = value; }
        public int DataValueProperty { get => EmailProfileId; set => EmailProfileId = value; }
        public bool IsDefaultProperty { get => IsDefault; set => IsDefault = value; }
        #endregion
    }
}
