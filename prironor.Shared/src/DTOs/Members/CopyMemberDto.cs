/*
 * Holds the values for a member copy: the source member's id and name, a new display id and new
 * name parts, and three bool options, each set through the inherited SetValue.
 */
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Base;
using prironor.Shared.Attributes;

namespace prironor.Shared.DTOs.Members
{
    public class CopyMemberDto : DtoBase
    {
        #region ----- Private Fileds -----

        /// <summary>
        /// OldMemberId and NameBeingCopied carry neither DirtyCheck nor MaxLength, while every
        /// property after them carries DirtyCheck.
        /// </summary>
        private int _oldMemberId;
        private string _nameBeingCopied;
        private string _newDisplayId;
        private string _newFirstName;
        private string _newMiddleName;
        private string _newLastName;
        private bool _isCurrentAddressOnly;
        private bool _isIncludeRelationships;
        private bool _isIncludeNewRecordPostings;

        #endregion

        #region ----- Public Properties -----

        public int OldMemberId
        {
            get => _oldMemberId;
            set => SetValue(ref _oldMemberId, value);
        }

        public string NameBeingCopied
        {
            get => _nameBeingCopied;
            set => SetValue(ref _nameBeingCopied, value);
        }

        /// <summary>
        /// NewDisplayId allows 25 characters, and the three new name parts allow 30 each.
        /// </summary>
        [MaxLength(25)]
        [DirtyCheck]
        public string NewDisplayId
        {
            get => _newDisplayId;
            set => SetValue(ref _newDisplayId, value);
        }

        [MaxLength(30)]
        [DirtyCheck]
        public string NewFirstName
        {
            get => _newFirstName;
            set => SetValue(ref _newFirstName, value);
        }

        /// <summary>
        /// Unlike BulkChangeGeneralDto.MiddleName, this setter stores a single letter as given,
        /// without adding a period.
        /// </summary>
        [MaxLength(30)]
        [DirtyCheck]
        public string NewMiddleName
        {
            get => _newMiddleName;
            set => SetValue(ref _newMiddleName, value);
        }

        [MaxLength(30)]
        [DirtyCheck]
        public string NewLastName
        {
            get => _newLastName;
            set => SetValue(ref _newLastName, value);
        }

        /// <summary>
        /// The three options are plain bools and stay false until set.
        /// </summary>
        [DirtyCheck]
        public bool IsCurrentAddressOnly
        {
            get => _isCurrentAddressOnly;
            set => SetValue(ref _isCurrentAddressOnly, value);
        }

        [DirtyCheck]
        public bool IsIncludeRelationships
        {
            get => _isIncludeRelationships;
            set => SetValue(ref _isIncludeRelationships, value);
        }

        [DirtyCheck]
        public bool IsIncludeNewRecordPostings
        {
            get => _isIncludeNewRecordPostings;
            set => SetValue(ref _isIncludeNewRecordPostings, value);
        }

        #endregion
    }
}
