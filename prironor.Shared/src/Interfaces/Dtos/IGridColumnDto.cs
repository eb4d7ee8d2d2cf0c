/*
 * Read-only description of one grid column: hidden flags, alignment, order, pixel width, alias,
 * display name, optional pre-text and post-text, and sort and search settings.
 */
namespace prironor.Shared.Interfaces.Dtos
{
    public interface IGridColumnDto : IDto
    {
        bool IsHideHeading { get; }
        bool IsHideColumn { get; }
        bool IsDeleted { get; }
        int AlignmentId { get; }
        int ColumnOrder { get; }
        int ColumnWidthPx { get; }
        string ColumnAlias { get; }
        string DisplayName { get; }
        string PreText { get; }
        string PostText { get; }
        bool HasPrePostText { get; }

        /// <summary>
        /// The column id and key id come next, followed by display type and sort settings.
        /// </summary>
        int ColumnId { get; }
        int PkId { get; }
        int ColumnDisplayTypeId { get; }
        int SortLevelId { get; }
        bool IsDescendingSort { get; }
        bool IsSearchable { get; }
    }
}
