/*
 * Replaces a stored photo with a link to a file path by calling a stored procedure with the owner
 * record id, blob type, path and current user id. The path must name an existing file first;
 * otherwise an invalid-argument error comes back and the database is not called.
 */
using prironor.Enum;
using System;
using System.ComponentModel.Composition;
using System.IO;
using prironor.Shared.Interfaces.Exceptions;
using prironor.DataAccess.Base;
using prironor.Shared.Results;

namespace prironor.DataAccess.DataCommands.Procs
{
  [Export]
  public class ReplacePhotoWithLinkCommand : DataCommandBase
  {
    private readonly int _recordId;
    private readonly BlobDataType _blobType;
    private readonly string _photoPath;

    public ReplacePhotoWithLinkCommand(int recordId, BlobDataType blobType, string photoPath)
    {
      _recordId = recordId;
      _photoPath = photoPath;
      _blobType = blobType;
    }

    public override IResult Execute()
    {
      // File.Exists also returns false for a null or empty path, so those inputs fail here too.
      if (File.Exists(_photoPath) == false)
      {
        return new AppErrorInvalidArg("Photo file does not exist.", "Invalid parameter."); 
      }

      const string procName = "sp_SYS_ReplacePhotoWithLink";
      string[] paramNames = new string[] { "pvOwnerRecordId", "pvBlobTypeId", "pvPhotoPath", "pvCurrentUserId" };

      object[] paramValues =
        {
          _recordId, (int)_blobType, _photoPath, DataSvc.CurrentUserId
        };

      try
      {
        CallStoredProcedure(procName, paramNames, paramValues);
      }
      catch (Exception ex)
      {
        return new DbError("Conversion failed.", ex); 
      }

      return new Ok();
    }
  }
}
