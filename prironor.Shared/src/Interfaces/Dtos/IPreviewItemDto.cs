namespace prironor.Shared.Interfaces.Dtos
{
    /// <summary>
    /// A row shown in one of the preview panes of a workspace.
    /// </summary>
    public interface IPreviewItemDto
    {
    }
}
