/*
 * Generic data access for one DTO type T, which must implement IDto and have a parameterless
 * constructor. Reads take their parameters as an object array. Delete, Update and Set take a DTO
 * and return an object. The XML members convert between DTOs, parameters and memory streams.
 */
using System.ComponentModel;
using System.IO;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.Interfaces.Services
{
    public interface IDataAccessService<T> where T : IDto, new()
    {
        IDto Get(object[] parameterValues);
        BindingList<T> GetCollection(object[] parameterValues);
        object Delete(IDto sourceDto);
        object Update(IDto sourceDto);
        IDto SerializeFromXml(object[] parameterValues);
        IDto SerializeFromXmlStream(MemoryStream stream);
        bool DeserializeToXml(object[] parameterValues);
        object Set(IDto sourceDto);
    }
}
