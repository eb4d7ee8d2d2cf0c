namespace prironor.Shared.Interfaces.Controls
{
    /// <summary>
    /// Marks an attribute that describes how a property's grid column is built; the grid column
    /// factory reads every attribute of this kind from the property.
    /// </summary>
    public interface IGridViewColumnAttribute
    {
    }
}
