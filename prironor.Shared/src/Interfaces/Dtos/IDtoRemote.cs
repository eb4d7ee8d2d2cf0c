/*
 * DTO with a settable deleted flag and a read-only placeholder Guid.
 */
using System;

namespace prironor.Shared.Interfaces.Dtos
{
    public interface IDtoRemote : IDto
    {
        bool IsDeleted { get; set; }
        Guid PlaceholderGuid { get; }
    }
}
