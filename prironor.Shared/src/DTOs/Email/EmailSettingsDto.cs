/*
 * Groups six email options: logging on or off, dating the log file name, validating address lists,
 * a message count limit, keeping sent mail and asking for read receipts. Every property is marked
 * DirtyCheck. None is mapped to a column or procedure by attributes in this class.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Email
{
    public class EmailSettingsDto : DtoBase
    {
        #region Fields

        private bool _isLogEnabled;
        private bool _includeDateInLogFileName;
        private bool _validateAddressList;
        private int _limitMessageCount;
        private bool _saveSentMail;
        private bool _readReceipt;

        #endregion

        #region Properties

        [DirtyCheck]
        public bool IsLogEnabled
        {
            get { return _isLogEnabled; }
            set { SetValue(ref _isLogEnabled, value, "IsLogEnabled"); }
        }

        [DirtyCheck]
        public bool IncludeDateInLogFileName
        {
            get { return _includeDateInLogFileName; }
            set { SetValue(ref _includeDateInLogFileName, value, "IncludeDateInLogFileName"); }
        }

        [DirtyCheck]
        public bool ValidateAddressList
        {
            get { return _validateAddressList; }
            set { SetValue(ref _validateAddressList, value, "ValidateAddressList"); }
        }

        /// <summary>
        /// A plain int with no range enforced here, so zero or negative values are accepted as set.
        /// </summary>
        [DirtyCheck]
        public int LimitMessageCount
        {
            get { return _limitMessageCount; }
            set { SetValue(ref _limitMessageCount, value, "LimitMessageCount"); }
        }

        [DirtyCheck]
        public bool SaveSentMail
        {
            get { return _saveSentMail; }
            set { SetValue(ref _saveSentMail, value, "SaveSentMail"); }
        }

        [DirtyCheck]
        public bool ReadReceipt
        {
            get { return _readReceipt; }
            set { SetValue(ref _readReceipt, value, "ReadReceipt"); }
        }


        #endregion
    }
}
