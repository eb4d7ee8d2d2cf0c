/*
 * Describes the full database schema that ships as embedded resources. The constructor loads the
 * prironor.Schema assembly and deserializes its schema.xml into SchemaDto, which every other
 * member only reads. The lookup members map an object type to its section of that DTO. From the
 * section they return its files, a script's text, a file count, or whether a named script exists.
 * The total-count methods add up per-section counts: Tables are counted only for a full create,
 * and Triggers are not handled.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Reflection;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Services;

namespace prironor.DataAccess.Services;

[Export(typeof(ISchemaService))]
public class SchemaService : MtServiceBase, ISchemaService
{
    private const string SchemaAssemblyName = "prironor.Schema";
    private const string SchemaXmlFile = "schema.xml";

    [ImportingConstructor]
    public SchemaService(IResourceService resourceService, IDataService dataSvc)
    {
        ResourceService = resourceService;
        SchemaAssembly = Assembly.Load(SchemaAssemblyName);
        MemoryStream stream = ResourceService.GetResourceStream(SchemaAssembly, SchemaXmlFile);
        // A failure to load the assembly, find schema.xml or parse it throws from the constructor,
        // so SchemaDto is set before any other member can run.
        SchemaDto = dataSvc.SerializeFromXmlStream<SchemaDto>(stream);
    }

    #region Properties 

    /// <summary>
    /// Helper service used to extract resources from schema assemlby. 
    /// </summary>
    public IResourceService ResourceService { get; }

    /// <summary>
    /// Parent DTO containing the schema settings, loaded from XML.
    /// </summary>
    public SchemaDto SchemaDto { get; }

    /// <summary>
    /// Represents the DB Schema resource assembly
    /// </summary>
    public Assembly SchemaAssembly { get; }
    #endregion

    public SchemaFile[] GetFiles(SchemaObjectTypeEnum objectType, bool reloadOnly)
    {
        SchemaObject schemaObject;
        switch (objectType)
        {
            case SchemaObjectTypeEnum.Defaults:
                schemaObject = SchemaDto.Defaults;
                break;
            case SchemaObjectTypeEnum.Tables:
                schemaObject = SchemaDto.Tables;
                break;
            case SchemaObjectTypeEnum.Functions:
                schemaObject = SchemaDto.Functions;
                break;
            case SchemaObjectTypeEnum.StoredProcedures:
                schemaObject = SchemaDto.StoredProcedures;
                break;
            case SchemaObjectTypeEnum.Views:
                schemaObject = SchemaDto.Views;
                break;
            // For Triggers, GetFiles returns null. GetFileCount and GetSchemaObjectText have no
            // Triggers case and throw for it instead.
            case SchemaObjectTypeEnum.Triggers:
                // The schema ships no triggers.
                return null;
            default:
                throw new ArgumentException("Invalid schema object type requested for file count.");
        }

        // Files are filtered to those with Reload set only when reloadOnly is true and the section
        // is not marked ReloadAll. Otherwise the section's own array is returned, not a copy.
        return reloadOnly && !schemaObject.ReloadAll ? schemaObject.Files.Where(file => file.Reload).ToArray() : schemaObject.Files;
    }

    public string GetSchemaObjectText(SchemaObjectTypeEnum objectType, string resourceName)
    {
        string rPath;
        switch (objectType)
        {
            case SchemaObjectTypeEnum.Defaults:
                rPath = SchemaDto.Defaults.ResourcePath;
                break;
            case SchemaObjectTypeEnum.Tables:
                rPath = SchemaDto.Tables.ResourcePath;
                break;
            case SchemaObjectTypeEnum.Functions:
                rPath = SchemaDto.Functions.ResourcePath;
                break;
            case SchemaObjectTypeEnum.StoredProcedures:
                rPath = SchemaDto.StoredProcedures.ResourcePath;
                break;
            case SchemaObjectTypeEnum.Views:
                rPath = SchemaDto.Views.ResourcePath;
                break;
            default:
                throw new ArgumentException("Invalid schema object type requested.");
        }
        // The resource name is the section path plus "." plus the given name. For example,
        // "R.Tables" and "t1.sql" give "R.Tables.t1.sql".
        string rName = rPath + "." + resourceName;

        return ResourceService.GetResourceText(SchemaAssembly, rName);
    }

    /// <summary>
    /// Uses the same selection rule as GetFiles but counts instead of building an array. Unlike
    /// GetFiles, it throws for Triggers.
    /// </summary>
    public int GetFileCount(SchemaObjectTypeEnum objectType, bool reloadOnly)
    {
        int cnt;
        SchemaObject schemaObject;
        switch (objectType)
        {
            case SchemaObjectTypeEnum.Defaults:
                schemaObject = SchemaDto.Defaults;
                break;
            case SchemaObjectTypeEnum.Tables:
                schemaObject = SchemaDto.Tables;
                break;
            case SchemaObjectTypeEnum.Functions:
                schemaObject = SchemaDto.Functions;
                break;
            case SchemaObjectTypeEnum.StoredProcedures:
                schemaObject = SchemaDto.StoredProcedures;
                break;
            case SchemaObjectTypeEnum.Views:
                schemaObject = SchemaDto.Views;
                break;
            default:
                throw new ArgumentException("Invalid schema object type requested for file count.");
        }

        // For example, a section with 5 files, 2 of them flagged Reload, gives 2 when reloadOnly
        // is true and ReloadAll is false. It gives 5 when reloadOnly is false or ReloadAll is
        // true.
        if (!reloadOnly || schemaObject.ReloadAll)
        {
            cnt = schemaObject.Files.Length;
        }
        else
        {
            cnt = schemaObject.Files.Count(file => file.Reload);
        }

        return cnt;
    }

    public bool GetSchemaResourceExists(SchemaObjectTypeEnum schemaObjectType, string objectName)
    {
        bool exists = false;
        // The ".sql" suffix is added when it is missing, so "v1" and "v1.sql" both look up
        // "v1.sql". The suffix test and the name match are both case-sensitive.
        if (!objectName.EndsWith(".sql"))
        {
            objectName += ".sql";
        }

        switch (schemaObjectType)
        {
            case SchemaObjectTypeEnum.Tables:
                // Array.Find stops at the first file whose FileName equals the name exactly. The
                // lookup only tells whether a matching file is listed in schema.xml.
                exists = Array.Find(SchemaDto.Tables.Files, f => f.FileName.Equals(objectName)) is not null;
                break;
            case SchemaObjectTypeEnum.Defaults:
                exists = Array.Find(SchemaDto.Defaults.Files, f => f.FileName.Equals(objectName)) is not null;
                break;
            case SchemaObjectTypeEnum.Functions:
                exists = Array.Find(SchemaDto.Functions.Files, f => f.FileName.Equals(objectName)) is not null;
                break;
            case SchemaObjectTypeEnum.StoredProcedures:
                exists = Array.Find(SchemaDto.StoredProcedures.Files, f => f.FileName.Equals(objectName)) is not null;
                break;
            case SchemaObjectTypeEnum.Views:
                exists = Array.Find(SchemaDto.Views.Files, f => f.FileName.Equals(objectName)) is not null;
                break;
        }
        // An object type not listed in the switch, such as Triggers, falls through and reports
        // false instead of throwing.
        return exists;
    }

    public int GetTotalReloadObjectCount()
    {
        // Counts only the files a reload would run, in the four reloadable sections. Tables are
        // not counted here.
        return GetFileCount(SchemaObjectTypeEnum.Functions, true) + GetFileCount(SchemaObjectTypeEnum.StoredProcedures, true) + GetFileCount(SchemaObjectTypeEnum.Views, true) +
               GetFileCount(SchemaObjectTypeEnum.Defaults, true);
    }

    public int GetTotalCreateObjectCount()
    {
        // Counts every file in all five sections, Tables included, ignoring the Reload flags.
        return GetFileCount(SchemaObjectTypeEnum.Tables, false) + GetFileCount(SchemaObjectTypeEnum.Functions, false) + GetFileCount(SchemaObjectTypeEnum.StoredProcedures, false) +
               GetFileCount(SchemaObjectTypeEnum.Views, false) + GetFileCount(SchemaObjectTypeEnum.Defaults, false);
    }
}
