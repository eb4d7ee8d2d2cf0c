/*
 * Wraps a single parent record id, which must be given when the object is created.
 */
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Workspaces
{
    public class RecordInRecordDto : DtoBase
    {
        /// <summary>
        /// This is the only constructor, so every instance starts with a caller-supplied parent id;
        /// the public setter still allows it to be changed later.
        /// </summary>
        public RecordInRecordDto(int parentRecordId)
        {
            ParentRecordId = parentRecordId;
        }

        public int ParentRecordId { get; set; }
    }
}
