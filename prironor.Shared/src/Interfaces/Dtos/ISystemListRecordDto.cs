namespace prironor.Shared.Interfaces.Dtos
{
    /// <summary>
    /// A record of a system list (pick list) that can be maintained, merged and shown in a combo
    /// box by its integer value.
    /// </summary>
    public interface ISystemListRecordDto : IComboBoxIntDto
    {
    }
}
