/*
 * Carries the input for copying a view: the id of the view to copy and the new name. No stored
 * procedure or column attributes are declared, so it is not mapped to any table here.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using System.ComponentModel.DataAnnotations;

namespace prironor.Shared.DTOs.Workspaces
{
    public class CopyViewDto : DtoBase
    {
        private int _oldViewId;
        private string _newName;

        public int OldViewId
        {
            get => _oldViewId;
            set => SetValue(ref _oldViewId, value);
        }

        /// <summary>
        /// The 30 character limit applies to the new name. NewName is the only property marked
        /// DirtyCheck; OldViewId is not.
        /// </summary>
        [MaxLength(30)]
        [DirtyCheck]
        public string NewName
        {
            get => _newName;
            set => SetValue(ref _newName, value);
        }
    }
}
