/*
 * Collects the inputs of a group copy. OldGroupId and NameBeingCopied are plain values set by the
 * caller. The three user choices go through SetValue and carry DirtyCheck. NewGroupName alone is
 * marked required, with "New Group Name" as the label given to that attribute.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Group
{
    /// <summary>
    /// What a group copy makes: the group copied, the new name and what is copied with it.
    /// </summary>
    public class CopyGroupDto : DtoBase
    {
        public int OldGroupId { get; set; }

        public string NameBeingCopied { get; set; }

        private string _newGroupName;
        [DirtyCheck]
        [RequiredProperty("New Group Name")]
        public string NewGroupName
        {
            get => _newGroupName;
            set => SetValue(ref _newGroupName, value, nameof(NewGroupName));
        }

        /// <summary>
        /// Both bool options start false on a new instance and stay so until set.
        /// </summary>
        private bool _isCurrentAddressOnly;
        [DirtyCheck]
        public bool IsCurrentAddressOnly
        {
            get => _isCurrentAddressOnly;
            set => SetValue(ref _isCurrentAddressOnly, value, nameof(IsCurrentAddressOnly));
        }

        private bool _isIncludeRelationships;
        [DirtyCheck]
        public bool IsIncludeRelationships
        {
            get => _isIncludeRelationships;
            set => SetValue(ref _isIncludeRelationships, value, nameof(IsIncludeRelationships));
        }
    }
}
