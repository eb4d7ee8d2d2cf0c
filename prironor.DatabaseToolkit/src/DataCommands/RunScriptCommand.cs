/*
 * Decrypts a script file with the DTO's key, runs it and returns its first result value as text. A
 * missing file gives Cancel, a decryption error is returned as is, and empty content gives an
 * AppError. A wait cursor covers both the decryption and the execution.
 */
using System.ComponentModel.Composition;
using System.IO;

using prironor.DataAccess.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.DatabaseToolkit.DataCommands
{
	#region RunScriptCommand

	[Export]
	public class RunScriptCommand : DataCommandBase
	{
		#region Class Variables

		private readonly ToolkitScriptDto _scriptData;
		/// <summary>
		/// Created anew on each Execute.
		/// </summary>
		private IEncryptionService _encryptionService;

		#endregion

		#region Constructor(s)

		public RunScriptCommand(ToolkitScriptDto scriptDto)
		{
			_scriptData = scriptDto;
		}

		#endregion

		#region Base Class Overrides

		public override IResult Execute()
		{
			string scriptToRun;
			string scriptOutput;

			// Check that the indicated file exists.
			if (!File.Exists(_scriptData.FilePath))
				return new Cancel($"Invalid script file {_scriptData.FilePath}.");

			// Decrypt the script file contents.
			_encryptionService = new EncryptionService();

			using (new CursorWait())
			{
				// The error check comes first, since scriptToRun is only meaningful when
				// decryption succeeded.
				var result = _encryptionService.GetDecryptedFileContents(_scriptData.ScriptKey, _scriptData.FilePath, out scriptToRun);
				if (result.IsError)
					return result;

				if (string.IsNullOrEmpty(scriptToRun))
					return new AppError("The file is empty.");
			}

			// Now run the script.
			using (new CursorWait())
			{
				// Only the first value is kept; a null result becomes a fixed completion message
				// instead.
				var outputObject = DatabaseSvc.ExecuteStatementFirstValue(scriptToRun, $"Run Script: {Path.GetFileName(_scriptData.FilePath)}");
				if (outputObject != null)
				{
					scriptOutput = outputObject.ToString();
					Log.Info(scriptOutput);
				}
				else
					scriptOutput = "Completed (No Output Message)";
			}

			return new Ok(scriptOutput);
		}

		#endregion
	}

	#endregion
}
