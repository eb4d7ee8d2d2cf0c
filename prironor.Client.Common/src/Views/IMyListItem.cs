namespace prironor.Client.Common.Views
{
    /// <summary>
    /// Row of the test bed's checked list: an id, the name shown, and whether it is checked.
    /// </summary>
    public interface IMyListItem
    {
        int Id { get; set; }

        string Name { get; set; }

        bool IsSelected { get; set; }
    }
}
