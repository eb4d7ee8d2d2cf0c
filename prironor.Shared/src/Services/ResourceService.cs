using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Services;

namespace prironor.Shared.Services
{
    /// <summary>
    /// Reads embedded resources by their path inside the assembly ("schema.xml",
    /// "Scripts.Init.sql"): the manifest name is the assembly name followed by the path, or else
    /// the one name ending in ".path" (the project's root namespace may differ from its assembly
    /// name). A resource that is not there throws MissingManifestResourceException.
    /// </summary>
    [Export(typeof(IResourceService))]
    public class ResourceService : MtServiceBase, IResourceService
    {
        public string GetResourceText(Assembly assembly, string resourcePath)
        {
            using (MemoryStream stream = GetResourceStream(assembly, resourcePath))
            {
                return ConvertStreamToText(stream);
            }
        }

        public MemoryStream GetResourceStream(Assembly assembly, string resourcePath)
        {
            string resourceName = FindResourceName(assembly, resourcePath);

            using (Stream source = assembly.GetManifestResourceStream(resourceName))
            {
                var copy = new MemoryStream();
                source.CopyTo(copy);
                copy.Position = 0;
                return copy;
            }
        }

        /// <summary>
        /// Reads from the current position to the end; a byte order mark selects the encoding,
        /// otherwise UTF-8 is assumed.
        /// </summary>
        public string ConvertStreamToText(Stream stream)
        {
            using (var reader = new StreamReader(stream, System.Text.Encoding.UTF8, true, 4096, true))
            {
                return reader.ReadToEnd();
            }
        }

        private static string FindResourceName(Assembly assembly, string resourcePath)
        {
            string[] names = assembly.GetManifestResourceNames();
            string expected = assembly.GetName().Name + "." + resourcePath;

            string name = names.FirstOrDefault(n => string.Equals(n, expected, StringComparison.OrdinalIgnoreCase))
                          ?? names.FirstOrDefault(n => string.Equals(n, resourcePath, StringComparison.OrdinalIgnoreCase))
                          ?? names.FirstOrDefault(n => n.EndsWith("." + resourcePath, StringComparison.OrdinalIgnoreCase));

            if (name == null)
            {
                Log.Error($"Resource {resourcePath} not found in {assembly.GetName().Name}.");
                throw new MissingManifestResourceException($"The resource {resourcePath} is not embedded in {assembly.GetName().Name}.");
            }

            return name;
        }
    }
}
