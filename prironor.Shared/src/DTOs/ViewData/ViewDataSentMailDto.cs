/*
 * Identifies the record whose sent mail is shown by its workspace type and record id; the
 * constructor leaves EmailIdToLoad at 0, and it can be set later.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using Enum;

    public class ViewDataSentMailDto : ViewDataDto
    {
        #region Constructors
        public ViewDataSentMailDto(WorkspaceTypeEnum workspaceType, int recordId)
        {
            this.WorkspaceType = workspaceType;
            this.RecordId = recordId;
        }
        #endregion Constructors

        #region Properties
        public WorkspaceTypeEnum WorkspaceType { get; }
        public int RecordId { get; }
        public int EmailIdToLoad { get; set; }
        #endregion Properties
    }
}
