/*
 * String-keyed cache of DTO binding lists, with get, set and remove calls. isStaticCollection is
 * optional and defaults to false.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.Interfaces.Services
{
    public interface ICachingService
    {
        BindingList<IDto> GetCachedCollection(string key, bool isStaticCollection = false);
        void SetCachedCollection(string key, BindingList<IDto> data);
        void RemoveCollectionFromCache(string key);
    }
}
