using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// What the remove-e-mail-address tool works on: one address or a file of addresses, and whether
    /// removed addresses go to the comments.
    /// </summary>
    public class RemoveEmailAddressSettingsDto : DtoBase
    {
        #region Properties

        private string _emailAddress;
        [DirtyCheck]
        public string EmailAddress
        {
            get => _emailAddress;
            set => SetValue(ref _emailAddress, value);
        }

        private string _emailAddressFile;
        /// <summary>
        /// A text file with one address per line.
        /// </summary>
        [DirtyCheck]
        public string EmailAddressFile
        {
            get => _emailAddressFile;
            set => SetValue(ref _emailAddressFile, value);
        }

        private bool _moveToComments;
        [DirtyCheck]
        public bool MoveToComments
        {
            get => _moveToComments;
            set => SetValue(ref _moveToComments, value);
        }

        private string _additionalCommentText;
        /// <summary>
        /// Text put before a removed address in the comments.
        /// </summary>
        [DirtyCheck]
        public string AdditionalCommentText
        {
            get => _additionalCommentText;
            set => SetValue(ref _additionalCommentText, value);
        }

        #endregion Properties
    }
}
