using System.IO;
using System.Reflection;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Retrieves the content of embedded resources (stream or text) when the filename is known
    /// </summary>
    /// <remarks>
    /// When retrieving resources always use one of the other services to obtain the value to another
    /// service never call this method outside another service to improve testability. This service is only 
    /// unit tested for retrieval of sample data; all other tests are made against the calling service.
    /// </remarks>
    public interface IResourceService
    {
        /// <summary>
        /// Reads the embedded resource at resourcePath in the given assembly and returns it as
        /// text.
        /// </summary>
        string GetResourceText(Assembly assembly, string resourcePath);

        /// <summary>
        /// Reads the same resource as a stream held in memory.
        /// </summary>
        MemoryStream GetResourceStream(Assembly assembly, string resourcePath);

        /// <summary>
        /// Reads the whole stream and returns its contents as text.
        /// </summary>
        string ConvertStreamToText(Stream stream);
    }
}
