/*
 * Identifies what a search view works on by workspace type id, with optional report and document
 * ids that default to 0. The constructor does not set the last criteria list or its type, so they
 * start as null and 0.
 */
namespace prironor.Shared.DTOs.ViewData
{
    using System.ComponentModel;

    using Queries;

    public class ViewDataOpenSearchDto : ViewDataDto
    {
        public ViewDataOpenSearchDto(int workspaceTypeId, int reportId = 0, int documentId = 0)
        {
            this.WorkspaceTypeId = workspaceTypeId;
            this.ReportId = reportId;
            this.DocumentId = documentId;
        }

        public int WorkspaceTypeId { get; }
        public int ReportId { get; }
        public int DocumentId { get; }
        public BindingList<LastCriteriaDto> LastCriteriaList { get; set; }
        public int LastCriteriaType { get; set; }
    }
}
