using prironor.Enum;
using prironor.Shared.DTOs.Database;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Service that provides access to the sql scripts required to create and reload the database schema
    /// </summary>
    public interface ISchemaService
    {
        /// <summary>
        /// Get the list of files to run to create a database schema and the's content settings
        /// </summary>
        SchemaFile[] GetFiles(SchemaObjectTypeEnum objectType, bool reloadOnly);

        /// <summary>
        /// Returns the schema file as a single string
        /// </summary>
        /// <param name="objectType">type of database object, ex: procedure</param>
        /// <param name="resourceName">name of resource to retrieve text for</param>
        string GetSchemaObjectText(SchemaObjectTypeEnum objectType, string resourceName);

        /// <summary>
        /// Return the counts of schema files of the indicated type
        /// </summary>
        int GetFileCount(SchemaObjectTypeEnum objectType, bool reloadOnly);

        /// <summary>
        /// Return the number of files that would be needed to support a full reload of the database
        /// </summary>
        int GetTotalReloadObjectCount();

        /// <summary>
        /// Return the number of files that would be needed to create the database
        /// </summary>
        int GetTotalCreateObjectCount();

        /// <summary>
        /// Return the existence of the specified schema resource object
        /// </summary>
        bool GetSchemaResourceExists(SchemaObjectTypeEnum schemaObjectType, string objectName);
    }
}
