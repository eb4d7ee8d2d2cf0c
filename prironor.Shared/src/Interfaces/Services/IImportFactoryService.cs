using prironor.Enum;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Service to provide the proper Import Factory for an import type to any interested classes.
    /// </summary>
    public interface IImportFactoryService
    {
        /// <summary>
        /// Returns the factory that handles the given import type; callers must still call
        /// Initialize or InitializeAsync on it before Import or ImportAsync.
        /// </summary>
        IImportFactory GetImportFactory(ImportTypeEnum importType);
    }
}
