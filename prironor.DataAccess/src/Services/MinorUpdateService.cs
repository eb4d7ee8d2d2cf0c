/*
 * Runs the build-change SQL scripts that ship as embedded resources of the prironor.Schema
 * assembly, then records the required database version. The constructor reads the update list from
 * an XML resource into a DTO once, and Execute, GetFiles and GetSchemaObjectText all read that
 * DTO. Execute walks the object sections in a fixed order. For each section it asks GetFiles for
 * the file list and GetSchemaObjectText for each script body, runs each script through the
 * database service, and stops at the first failing script.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Reflection;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.DataAccess.Services;

[Export(typeof(IBuildReloadService))]
public class MinorUpdateService : MtServiceBase, IBuildReloadService
{
    private const string SchemaAssemblyName = "prironor.Schema";
    private const string SchemaXmlFile = "BuildChanges.MinorUpdates.xml";
    private readonly IDataService _dataSvc;
    private readonly IDatabaseService _databaseSvc;
    private readonly IResourceService _resourceService;
    private readonly MinorUpdatesDto _updateDto;
    private readonly Assembly _schemaAssembly;


    [ImportingConstructor]
    public MinorUpdateService(IResourceService resourceService, IDatabaseService databaseSvc, IDataService dataSvc)
    {
        _resourceService = resourceService;
        _databaseSvc = databaseSvc;
        _dataSvc = dataSvc;

        // Load Schema XML to DTO.
        _schemaAssembly = Assembly.Load(SchemaAssemblyName);
        // The update list is read during construction, so a missing assembly, a missing resource
        // or XML that cannot be parsed throws here, and no instance of the service is created.
        var stream = _resourceService.GetResourceStream(_schemaAssembly, SchemaXmlFile);
        _updateDto = _dataSvc.SerializeFromXmlStream<MinorUpdatesDto>(stream);
    }

    public IResult Execute()
    {
        Log.Info("Installing build changes...");
        List<SchemaObjectTypeEnum> reloadTypes = new()
            {
            SchemaObjectTypeEnum.Scripts,
            SchemaObjectTypeEnum.Defaults,
            SchemaObjectTypeEnum.Functions,
            SchemaObjectTypeEnum.StoredProcedures,
            SchemaObjectTypeEnum.Views
            }; // import order matters

        foreach (var t in reloadTypes)
        {
            Log.Debug($"Loading {t} objects...");
            // Here GetFiles returns the section's file list as loaded from the XML; the true
            // argument filters nothing in this class.
            var files = GetFiles(t, true);
            // A section whose file list is null is skipped and is not treated as an error.
            if (files is null)
            {
                continue;
            }

            foreach (SchemaFile f in files)
            {
                string info = f.ResourcePath;
                // This call is outside the try, so an exception while reading a resource leaves
                // Execute as an exception instead of coming back as an error result.
                var objectText = GetSchemaObjectText(t, info);

                try
                {
                    // A resource with no text is skipped silently, so an empty script file counts
                    // as done.
                    if (!string.IsNullOrEmpty(objectText))
                    {
                        Log.Debug("Executing " + info + "...");
                        // The ";" argument is passed to ExecuteScript as the statement delimiter
                        // for the script text.
                        _databaseSvc.ExecuteScript(objectText, info, ";");
                    }
                }
                catch (Exception ex)
                {
                    // The first failure ends the whole run. Scripts that already ran are not
                    // undone by this method, and the version is not updated.
                    return ex is DatabaseException
                     ? new DbError("An error occurred while processing " + info + ".\n\n" + ex.Message)
                     : new AppError("Unable to process updates.\n\n" + ex.Message);
                }
            }
        }

        // Update software version in DB.
        try
        {
            // The version update runs only after every script in every section succeeded. The
            // required version is flagged dirty and linked to the database before Update, and the
            // last statements are cleared afterwards.
            VersionDto dv = ApplicationService.RequiredDatabaseVersion;
            dv.IsDirty = true;
            dv.IsLinkedToDatabase = true;
            Log.Info("Updating database version...");
            _dataSvc.Update(dv);
            _dataSvc.ClearLastStatements();
        }
        catch (Exception ex2)
        {
            return new DbError("Unable to set database version.", ex2);
        }

        Log.Info("Update completed.");
        return new Ok();
    }

    /// <summary>
    /// Maps the object type to its section of the update DTO. Note that Defaults reads the
    /// DefaultData section. Any type not listed here throws ArgumentException.
    /// </summary>
    public SchemaFile[] GetFiles(SchemaObjectTypeEnum objectType, bool reloadOnly)
    {
        SchemaObject schemaObject;
        switch (objectType)
        {
            case SchemaObjectTypeEnum.Scripts:
                schemaObject = _updateDto.Scripts;
                break;
            case SchemaObjectTypeEnum.Defaults:
                schemaObject = _updateDto.DefaultData;
                break;
            case SchemaObjectTypeEnum.Functions:
                schemaObject = _updateDto.Functions;
                break;
            case SchemaObjectTypeEnum.StoredProcedures:
                schemaObject = _updateDto.StoredProcedures;
                break;
            case SchemaObjectTypeEnum.Views:
                schemaObject = _updateDto.Views;
                break;
            default:
                throw new ArgumentException("Invalid reload object type requested.");
        }

        return schemaObject.Files;
    }

    public string GetSchemaObjectText(SchemaObjectTypeEnum objectType, string resourceName)
    {
        string rPath;
        switch (objectType)
        {
            case SchemaObjectTypeEnum.Scripts:
                rPath = _updateDto.Scripts.ResourcePath;
                break;
            case SchemaObjectTypeEnum.Defaults:
                rPath = _updateDto.DefaultData.ResourcePath;
                break;
            case SchemaObjectTypeEnum.Functions:
                rPath = _updateDto.Functions.ResourcePath;
                break;
            case SchemaObjectTypeEnum.StoredProcedures:
                rPath = _updateDto.StoredProcedures.ResourcePath;
                break;
            case SchemaObjectTypeEnum.Views:
                rPath = _updateDto.Views.ResourcePath;
                break;
            default:
                throw new ArgumentException("Invalid object type requested.");
        }
        // The resource name is the section path and the file's own name joined by a dot. For
        // example, a section path "R.Views" and a file "v1.sql" give "R.Views.v1.sql".
        string rName = rPath + "." + resourceName;

        return _resourceService.GetResourceText(_schemaAssembly, rName);
    }
}
