/*
 * Imports delimited text rows into DTOs, leaving column mapping, target objects and saving to
 * subclasses. Initialize or InitializeAsync must run before Import or ImportAsync, because it
 * stores the settings, prepares the log and lookup services, applies the record-limit check and
 * calls InitializeMapper. Import walks ImportFileData and skips rows before the start row, blank
 * rows and rows past a forced limit. Each remaining row is split, prepared by
 * SetupRecordForDataRow, cleaned column by column, written into target DTOs by reflection and
 * saved by SaveDataRow. An ImportException turns the row into a warning and the import continues,
 * while any other exception ends the import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Import;
using prironor.Shared.Exceptions;
using prironor.Shared.Extensions;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.Services.Import
{
	/// <summary>
	/// Subclasses must supply InitializeMapper, SetupRecordForDataRow, ResetForNewDataRow,
	/// SaveDataRow and GetTargetDtoForTable. They may override the row-limit, split-column,
	/// data-type-override and property-lookup hooks.
	/// </summary>
	public abstract class ImportFactoryBase: MtServiceBase, IImportFactory
	{
		// ReSharper disable once InconsistentNaming
		private const string ClearValueFlag = "=CLEAR";
		/// <summary>
		/// Holds column numbers that a subclass has already handled itself, which ProcessDataRow
		/// then skips. Entries are only ever added in this class, so they stay in force for every
		/// later row.
		/// </summary>
		private readonly List<int> _preProcessedColumnNumbers = new List<int>();

		protected ImportFactoryBase(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper importLogHelper, IDataService dataSvc)
		{
			InputSvc = inputSvc;
			LookupSvc = importLookupSvc;
			LogSvc = importLogHelper;
			DataSvc = dataSvc;
		}

		#region Public Members

		/// <summary>
		/// The progress callback is stored before moving to a thread-pool thread. Initialize's
		/// SetProgress calls therefore use it, and they invoke it from that worker thread.
		/// </summary>
		public async Task<IResult> InitializeAsync(ImportGeneralSettingsDto generalSettings, Action<int, string> updateProgressBarAction)
		{
			UpdateProgressBarAction = updateProgressBarAction;

			return await Task.Run(() => Initialize(generalSettings));
		}

		public string LogFile => LogSvc?.LogFile;

		public async Task<bool> ImportAsync(int startingRowId)
		{
			return await Task.Run(() => Import(startingRowId));
		}


		/// <summary>
		/// Progress advances through 1, 25, 50, 75 and 100. The first step that fails returns its
		/// result at once. A failed record-limit check is logged and returned as a Cancel result.
		/// </summary>
		public IResult Initialize(ImportGeneralSettingsDto generalSettings)
		{
			SetProgress(1, "Preparing...");
			GeneralSettings = generalSettings;

			var result = LogSvc.Initialize();
			if (result.IsError)
			{
				return result;
			}

			SetProgress(25, "Preparing...");

			result = LookupSvc.Initialize(GeneralSettings, LogSvc);
			if (result.IsError)
			{
				return result;
			}

			ProcessedRecords = 0;

			SetProgress(50, "Preparing...");

			// Overrides can set ForceRowLimit and ImportRowLimit here, and returning false stops
			// initialization before the mapper is built.
			if (!CheckMaxRecordLimit())
			{
				LogSvc.WriteLog("The system already contains the maximum number of records that can be created without an active license. ");
				return new Cancel("The system already contains the maximum number of records that can be created without an active license. ");
			}

			SetProgress(75, "Preparing...");

			//Set the MasterTargetList BindingList to the entire ImportSourceFieldList.
			//For some import types, this can change.
			MasterTargetList = GeneralSettings.ImportSourceFieldList;

			// InitializeMapper runs after MasterTargetList has been assigned, so a subclass mapper
			// can read it or replace it.
			LogSvc.WriteLog("Initializing mappings.");
			result = InitializeMapper();
			if (result.IsError)
			{
				return result;
			}

			SetProgress(100, "Done");
			return new Ok();
		}

		/// <summary>
		/// Returns false only when a non-import exception ends the run; warnings still give true.
		/// The finally block runs on both paths, including the early return, so the log is always
		/// saved and the user is always offered the log file.
		/// </summary>
		public bool Import(int startingRowId)
		{
			ProcessedRecords = 0;
			SetProgress(1, "Reading file...");

			LogSvc.WriteLog("Reading file " + GeneralSettings.ImportFileName);
			LogSvc.WriteLog($"File contains {GeneralSettings.ImportDataRowCount} records.");
			LogSvc.WriteLog($"Import will start at row: {startingRowId}");

			if (ForceRowLimit)
			{
				LogSvc.WriteLog($"Import is limited to {ImportRowLimit} record{(ImportRowLimit == 1 ? "" : "s")} because the software is not registered.");
			}

			var warnCount = 0;
			var errCount = 0;

			try
			{
				foreach (var dataLine in GeneralSettings.ImportFileData)
				{
					//-----------------------------------------
					//Update Progress Bar
					//-----------------------------------------
					var percent = dataLine.RowId / (decimal)GeneralSettings.ImportDataRowCount * 100.0m;
					// The percentage is computed in decimal to avoid integer division, then
					// truncated. For example, row 3 of 8 gives 37.5, which is reported as 37.
					SetProgress((int)percent, $"Processing Row {dataLine.RowId}");

					//-----------------------------------------
					//Next line for Log File
					//-----------------------------------------
					LogSvc.WriteLogDivider();

					//-----------------------------------------
					//Process Data Line
					//-----------------------------------------
					ActiveImportRowId = dataLine.RowId;
					// Skipped early rows are logged but not counted in ProcessedRecords.
					if (ActiveImportRowId < startingRowId)
					{
						LogSvc.WriteLog("Skipped");
						continue;
					}

					// The limit is tested only after the start-row skip and counts only
					// successfully imported rows. With a limit of 5, the sixth good row halts the
					// loop.
					if (ForceRowLimit && ProcessedRecords >= ImportRowLimit)
					{
						LogSvc.WriteLog("Maximum rows reached. Import halted.");
						break;
					}

					// Whitespace-only lines count as empty and are skipped without touching
					// subclass state.
					if (string.IsNullOrEmpty(dataLine.RowData.Trim()))
					{
						LogSvc.WriteLog("Empty line. Skipped.");
						continue;
					}

					try
					{
						// Subclass state is reset before every processed row, so values from the
						// previous record cannot carry over.
						ResetForNewDataRow();
						ProcessDataRow(dataLine);
					}
					catch (ImportException iex)
					{
						// A failed row is logged as a warning and not counted, and the loop moves
						// on. This catch must precede the general one, which would otherwise take
						// these exceptions.
						const string warningMsg = "[WARNING] ";
						var warningLine = warningMsg + iex.Message;
						LogSvc.WriteLog(warningLine);
						LogSvc.WriteLog("Record Not Imported");
						warnCount++;
						continue;
					}
					catch (Exception ex)
					{
						// errCount is raised before returning so that the finally block's prompt
						// reports the error.
						const string errorMsg = "[ERROR] ";
						var errorLine = errorMsg + ex.Message;
						LogSvc.WriteLog(errorLine);
						LogSvc.WriteLog("Record Not Imported");
						LogSvc.WriteLog("Import Process Terminated");
						errCount++;
						return false;
					}

					// Reached only when ProcessDataRow completed, which includes SaveDataRow.
					ProcessedRecords++;
				}
			}
			finally
			{
				// Clearing ActiveImportRowId stops later log entries from being tied to the last
				// row.
				SetProgress(100, "Done");
				ActiveImportRowId = 0;

				LogSvc.WriteLog($"Total records processed: {ProcessedRecords} ");

				LogSvc.SaveLog();

				// The prompt blocks until the user answers, even when the import ended with an
				// error.
				OpenLogFile(warnCount, errCount);
			}
			return true;
		}

		#endregion

		#region Properties

		private IInputService InputSvc { get; }
		protected IImportLookupService LookupSvc { get; }
		protected IImportLogHelper LogSvc { get; }

		protected IDataService DataSvc { get; }

		/// <summary>
		/// Null until Initialize assigns it; Import and all column processing read it.
		/// </summary>
		protected ImportGeneralSettingsDto GeneralSettings { get; set; }


		public Action<int, string> UpdateProgressBarAction { get; set; }


		//---------------------------------------------
		// Mapper Settings
		//---------------------------------------------
		protected BindingList<ImportSourceColumnDto> MasterTargetList { get; set; }

		/// <summary>
		/// The base class leaves this at 0 and ForceRowLimit false, so no limit applies unless an
		/// override of CheckMaxRecordLimit sets both.
		/// </summary>
		protected int ImportRowLimit { get; set; }
		protected bool ForceRowLimit { get; set; }
		/// <summary>
		/// Counts rows that imported successfully. Both Initialize and Import reset it to zero.
		/// </summary>
		public int ProcessedRecords { get; private set; }
		/// <summary>
		/// The value is kept on the log helper rather than here. It is set for each row in Import
		/// and cleared in its finally block.
		/// </summary>
		public int ActiveImportRowId
		{
			get => LogSvc.ActiveImportRowId;
			set => LogSvc.ActiveImportRowId = value;
		}

		#endregion

		#region Methods required to be overridden

		protected abstract IResult InitializeMapper();

		#endregion

		#region Methods for Data Mapping

		/// <summary>
		/// Searches the full ImportSourceFieldList, not MasterTargetList, and returns the first
		/// source column whose target ColumnId equals the enum value. It returns null when the
		/// column is unmapped or has no target.
		/// </summary>
		protected int? GetMappedColumnNumber(ColumnDetailEnum columnDetail)
		{
			return GeneralSettings.ImportSourceFieldList.FirstOrDefault(p => p.TargetColumnDetailDto?.ColumnId == (int)columnDetail)?.ColumnNumber;
		}

		#endregion

		#region Methods to be overridden

		protected abstract void SetupRecordForDataRow(List<ImportRawColumnDataDto> columnDataList);
		protected abstract void ResetForNewDataRow();
		protected abstract void SaveDataRow();

		#endregion

		#region Methods for Limiting Row Count

		/// <summary>
		/// The default imposes no limit and always allows the import.
		/// </summary>
		protected virtual bool CheckMaxRecordLimit()
		{
			ForceRowLimit = false;
			return true;
		}

		#endregion

		#region Methods to Process Each Line

		/// <summary>
		/// Each target in MasterTargetList takes its raw value by column number, and a column
		/// missing from the row yields null. For example, the row "a,b" gives null for a mapping on
		/// column 2.
		/// </summary>
		protected void ProcessDataRow(ImportDataLineDto dataDto)
		{
			var columnDataList = ParseDataRow(dataDto.RowData);

			SetupRecordForDataRow(columnDataList);

			foreach (var t in MasterTargetList)
			{
				var columnNbr = t.ColumnNumber;
				var columnName = t.ColumnName;

				// Columns already handled by the subclass, for example in SetupRecordForDataRow,
				// are not written a second time.
				if (IsPreMappedColumnNumber(columnNbr))
				{
					LogSvc.WriteDebugLog($"Column number {columnNbr} mapping has already been handled. Skipping.");
					continue;
				}

				var importString = columnDataList.FirstOrDefault(p => p.ColumnNumber == columnNbr)?.ColumnValue;

				ProcessDataRowColumn(t.TargetColumnDetailDto, importString);
			}

			// Saving happens only if no column threw, so a row that fails midway is never saved.
			SaveDataRow();
			LogSvc.WriteLog("Record Imported Successfully");
		}

		/// <summary>
		/// Avoids duplicate entries; repeat calls for the same column have no effect.
		/// </summary>
		protected void SetPreProcessedColumnNumber(int columnNumber)
		{
			if (!IsPreMappedColumnNumber(columnNumber))
			{
				_preProcessedColumnNumbers.Add(columnNumber);
			}
		}

		/// <summary>
		/// The steps run in order: skip a null target, offer the split-column hook, skip NoColumn
		/// targets, clean the value, apply any type override, guard required columns, then write.
		/// The split hook sees the raw string before any cleaning.
		/// </summary>
		protected void ProcessDataRowColumn(ColumnDetailDto targetColumn, string importString)
		{
			if (targetColumn == null)
			{
				return;
			}

			LogSvc.WriteLog($"Processing Field: {targetColumn.ColumnDisplayName} ({targetColumn.ColumnId}) Value: {importString}");
			if (ProcessSplitColumn(targetColumn, importString))
			{
				return;
			}

			if (targetColumn.ColumnId == (int)ColumnDetailEnum.NoColumn)
			{
				//This is a dummy column intended to be skipped
				return;
			}

			var cleanedString = CleanImportData(targetColumn, importString);

			LogSvc.WriteDebugLog($"Cleaned {importString} as: {(cleanedString ?? "<Null>")}");

			string dataTypeOverride = null;
			if (CheckForDataTypeOverride(targetColumn, ref dataTypeOverride, ref cleanedString))
			{
				LogSvc.WriteDebugLog("Datatype Overridden to: " + dataTypeOverride);
			}

			// Empty or "=CLEAR" on a column that disallows null keeps the existing value and logs
			// that the default was used. On a nullable column, an empty value is ignored later by
			// WriteValueToImportDto, while "=CLEAR" sets the property to null.
			if (string.IsNullOrEmpty(cleanedString) || cleanedString.Equals(ClearValueFlag, StringComparison.OrdinalIgnoreCase))
			{
				if (!targetColumn.IsAllowNull)
				{
					LogSvc.WriteRequiredValueDefaultUsedLog(targetColumn.ColumnDisplayName);
					return;
				}
			}

			WriteValueToImportDto(targetColumn, cleanedString, dataTypeOverride);
		}

		/// <summary>
		/// When overriding, return true after filling dataTypeOverride; the override may also
		/// rewrite the cleaned value through the ref parameter.
		/// </summary>
		protected virtual bool CheckForDataTypeOverride(ColumnDetailDto targetColumn, ref string dataTypeOverride, ref string cleanedString)
		{
			return false;
		}

		/// <summary>
		/// Returning true means the override has fully handled the column, so no cleaning or
		/// writing follows.
		/// </summary>
		protected virtual bool ProcessSplitColumn(ColumnDetailDto targetColumn, string importString)
		{
			return false;
		}

		/// <summary>
		/// Splits on the delimiter with no handling of quotes and numbers columns from zero. For
		/// example, "x,,y" gives 0:"x", 1:"" and 2:"y", and a delimiter inside quotes still splits
		/// the field.
		/// </summary>
		protected List<ImportRawColumnDataDto> ParseDataRow(string dataLine)
		{
			var columnDataList = new List<ImportRawColumnDataDto>();

			if (string.IsNullOrEmpty(dataLine))
			{
				//Empty line
				return columnDataList;
			}

			var colDelim = GeneralSettings.Delimiter;
			var lines = dataLine.Split(colDelim);
			var idx = 0;
			foreach (var t in lines)
			{
				var rawDataColumn = new ImportRawColumnDataDto
				{
					ColumnNumber = idx,
					ColumnValue = t
				};
				columnDataList.Add(rawDataColumn);
				idx++;
			}

			return columnDataList;
		}

		#endregion

		#region Methods for Data Type Conversion

		/// <summary>
		/// Blank text becomes null, and "=CLEAR" passes through unchanged. Otherwise quotes, commas
		/// and spaces are trimmed from both ends, so "\"Smith\"," becomes Smith, before
		/// area-specific and data-type cleaning.
		/// </summary>
		protected string CleanImportData(ColumnDetailDto targetColumnDetailDto, string text)
		{
			if (string.IsNullOrWhiteSpace(text))
			{
				return null;
			}

			if (text.Equals(ClearValueFlag, StringComparison.OrdinalIgnoreCase))
			{
				//This is an explicit command to clear the current value
				return text;
			}

			text = text.Trim(new[] { '"', ',', ' ' });

			var areaIdEnum = (AreaEnum)targetColumnDetailDto.AreaId;

			switch (areaIdEnum)
			{
				case AreaEnum.Order:
					break;

				case AreaEnum.Letter:
					break;

				default:
					// The lookup service finds or creates the record, and its Id is returned as
					// text; null results when no record comes back. Order and Letter areas skip
					// this step.
					if (targetColumnDetailDto.CriteriaTypeId >= 100)
					{
						// This is a lookup table. Find or create a lookup record and return its ID
						var lookupRecord = LookupSvc.GetOrCreateLookupRecord(targetColumnDetailDto, text);
						return lookupRecord?.Id.ToString();
					}
					break;
			}

			//Clean data for standard data types
			return CleanData(targetColumnDetailDto, text)?.ToString();
		}

		/// <summary>
		/// An empty value is ignored and never clears a field; only "=CLEAR" becomes null. The
		/// target DTO comes from the column's area, the property from its column name, and the type
		/// from the override or else the property's own type. A value that fails to convert throws
		/// the helper's invalid-value exception.
		/// </summary>
		protected void WriteValueToImportDto(ColumnDetailDto targetColumnDetailDto, object objValue, string dataTypeOverride = null)
		{
			if (string.IsNullOrEmpty(objValue?.ToString()))
			{
				LogSvc.WriteLog("  Ignore Field. No value.");
				return;
			}

			if (objValue.ToString().Equals(ClearValueFlag, StringComparison.InvariantCultureIgnoreCase))
			{
				LogSvc.WriteLog("  Clearing Field Data.");
				objValue = null;
			}

			//Get Input Data and set to its proper data type (i.e, int, string, datetime, decimal, bool, etc.)
			var targetPropertyName = targetColumnDetailDto.ColumnName;

			//Get the Db table that the field should be written to
			var tblEnum = EnumHelper.GetEnumById<ColumnAreaTable>(targetColumnDetailDto.AreaId);

			//Get an object to the appropriate field
			IDto targetObject = GetTargetDtoForTable(tblEnum);


			//Get the field info for this propertyInfo
			 var propInfo = GetFieldDataProperty(targetObject, targetPropertyName);

			//Set the property of targetObject with the dataTypeOverride value
			var datatype = !string.IsNullOrEmpty(dataTypeOverride) ? dataTypeOverride : targetObject.GetPropertyDataType(propInfo);

			//Attempt to write the data to the Dpo
			if (!WritePropertyForDataType(targetObject, propInfo, objValue, datatype))
			{
				var displayName = targetColumnDetailDto.ColumnDisplayName;
				var val = objValue?.ToString() ?? "<Null>";
				throw ImportExceptionHelper.InvalidValue(displayName, val, targetColumnDetailDto.ColumnTypeName);
			}
		}

		protected abstract IDto GetTargetDtoForTable(ColumnAreaTable table);

		#endregion

		#region Private Methods

		/// <summary>
		/// Virtual so that a subclass can resolve column names to different properties.
		/// </summary>
		protected virtual PropertyInfo GetFieldDataProperty(IDto targetObject, string targetColumn)
		{
			var propInfo = targetObject.GetPropertyForDbColumn(targetColumn).PropertyInfo;
			return propInfo;
		}

		private bool IsPreMappedColumnNumber(int columnNumber)
		{
			return _preProcessedColumnNumbers != null && _preProcessedColumnNumbers.Contains(columnNumber);
		}


		/// <summary>
		/// Returns false when the value does not parse into the data type, so that the caller
		/// reports it as invalid. An unsupported type name throws.
		/// </summary>
		private bool WritePropertyForDataType(IDto targetObject, PropertyInfo propInfo, object objValue, string dataType)
		{
			// When the target or property is missing, nothing is written and true is returned, so
			// the caller raises no error.
			if (targetObject != null && propInfo != null)
			{
				// This is the path for "=CLEAR", whose value arrives here as null.
				if (string.IsNullOrEmpty(objValue?.ToString()))
				{
					propInfo.SetValue(targetObject, null);
				}
				else
				{
					//Remove the '?' char if this is a nullable field
					dataType = dataType.ToLower().Replace("?", string.Empty);

					//Set the property of DPO with input data
					switch (dataType)
					{
						// dataType arrives lowercased with any '?' removed, so "Int32?" and "int"
						// both reach the integer branch.
						case "string":
							propInfo.SetValue(targetObject, objValue.ToString());
							break;

						case "int16":
						case "short":
							if (short.TryParse(objValue.ToString(), out var shortVal))
							{
								propInfo.SetValue(targetObject, shortVal);
								break;
							}
							return false;

						case "int32":
						case "int":
							if (int.TryParse(objValue.ToString(), out var intVal))
							{
								propInfo.SetValue(targetObject, intVal);
								break;
							}
							return false;

						case "int64":
						case "long":
							if (long.TryParse(objValue.ToString(), out var longVal))
							{
								propInfo.SetValue(targetObject, longVal);
								break;
							}
							return false;

						case "decimal":
							if (decimal.TryParse(objValue.ToString(), out var decVal))
							{
								propInfo.SetValue(targetObject, decVal);
								break;
							}
							return false;

						case "bool":
						case "boolean":
							// Any text is first mapped to "true" or "false" through the checkbox
							// rules, so this branch always writes a value. For example, "maybe"
							// becomes N and then false.
							objValue = ConvertStringForCheckbox(objValue.ToString()) == "Y" ? "true" : "false";

							if (bool.TryParse(objValue.ToString(), out var boolVal))
							{
								propInfo.SetValue(targetObject, boolVal);
							}
							break;

						case "datetime":
							// DateTime.TryParse uses the current culture, so the same text can
							// parse differently on machines with different regional settings.
							if (DateTime.TryParse(objValue.ToString(), out var datetimeVal))
							{
								propInfo.SetValue(targetObject, datetimeVal);
								break;
							}
							return false;

						case "char":
							if (char.TryParse(objValue.ToString(), out var charVal))
							{
								propInfo.SetValue(targetObject, charVal);
								break;
							}
							return false;

						default:
							// An unsupported type name throws here instead of returning false.
							throw new ApplicationException("WritePropertyForDataType method does not have logic to support the datatype " + dataType + ".");
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The method dispatches on ColumnTypeId and returns a boxed value that CleanImportData
		/// turns back into text. Text columns whose CriteriaTypeId is Checkbox become "Y" or "N",
		/// and unknown type ids throw.
		/// </summary>
		private object CleanData(ColumnDetailDto targetColumnDetailDto, string text)
		{
			text = text?.Trim();

			var dataType = (ColumnDataType)targetColumnDetailDto.ColumnTypeId;
			switch (dataType)
			{
				case ColumnDataType.Text:

					return targetColumnDetailDto.CriteriaTypeId == (int)CustomFieldCriteriaType.Checkbox ? //Special Check for Checkbox Fields
											ConvertStringForCheckbox(text) :
											CleanStringData(targetColumnDetailDto, text);

				case ColumnDataType.Decimal:
				case ColumnDataType.Monetary:
				case ColumnDataType.Currency:
					return CleanDecimalData(targetColumnDetailDto, text);

				case ColumnDataType.Number:
					return CleanNumericData(targetColumnDetailDto, text);

				case ColumnDataType.Date:
					return CleanDateTimeData(targetColumnDetailDto, text, nameof(ColumnDataType.Date));

				case ColumnDataType.DateTime:
					return CleanDateTimeData(targetColumnDetailDto, text, nameof(ColumnDataType.DateTime));


				default:
				{
					throw ImportExceptionHelper.UnknownDataType(targetColumnDetailDto.ColumnDisplayName, targetColumnDetailDto.ColumnTypeId);
				}
			}
		}

		/// <summary>
		/// Over-long text is cut without any warning. For example, with a length of 5, "abcdefg"
		/// becomes "abcde", and a length of zero or less means no limit.
		/// </summary>
		private static string CleanStringData(ColumnDetailDto targetColumnDetailDto, string text)
		{
			var maxLength = targetColumnDetailDto.DbColumnLength;

			if (string.IsNullOrEmpty(text))
			{
				return null;
			}

			//Truncate data length to match target table field
			if (maxLength > 0 && text.Length > maxLength)
			{
				text = text.Substring(0, maxLength);
			}

			return text;
		}

		/// <summary>
		/// Only the digits of the integer part are counted against DbColumnLength, and a minus sign
		/// counts too. For example, 12345.678 has length 5 and throws when the limit is 4, while
		/// -123 has length 4.
		/// </summary>
		private static decimal? CleanDecimalData(ColumnDetailDto targetColumnDetailDto, string text)
		{
			var maxLength = targetColumnDetailDto.DbColumnLength;

			if (string.IsNullOrEmpty(text))
			{
				return null;
			}

			if (decimal.TryParse(text, out var sngVal))
			{
				if (maxLength > 0)
				{
					if (decimal.Truncate(sngVal).ToString(CultureInfo.InvariantCulture).Length > maxLength)
					{
						throw ImportExceptionHelper.TooManyDigitsForDecimalValue(targetColumnDetailDto.ColumnDisplayName, text, maxLength);
					}
				}
				return sngVal;
			}

			throw ImportExceptionHelper.InvalidValue(targetColumnDetailDto.ColumnDisplayName, text, "Decimal");
		}

		/// <summary>
		/// Text outside the int range fails TryParse and is reported as an invalid Number. The
		/// digit limit works as in the decimal check, counting a minus sign as well.
		/// </summary>
		private static int? CleanNumericData(ColumnDetailDto targetColumnDetailDto, string text)
		{
			var maxLength = targetColumnDetailDto.DbColumnLength;

			if (string.IsNullOrEmpty(text))
			{
				return null;
			}

			if (int.TryParse(text, out var intVal))
			{
				if (maxLength > 0 && intVal.ToString(CultureInfo.InvariantCulture).Length > maxLength)
				{
					throw ImportExceptionHelper.TooManyDigitsForNumericValue(targetColumnDetailDto.ColumnDisplayName, text, maxLength);
				}

				return intVal;
			}

			throw ImportExceptionHelper.InvalidValue(targetColumnDetailDto.ColumnDisplayName, text, nameof(ColumnDataType.Number));
		}

		/// <summary>
		/// dataType is used only in the error message, because both Date and DateTime are parsed
		/// the same way.
		/// </summary>
		private static DateTime? CleanDateTimeData(ColumnDetailDto targetColumnDetailDto, string text, string dataType)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}

			if (DateTime.TryParse(text, out var datetimeVal))
			{
				return datetimeVal;
			}

			throw ImportExceptionHelper.InvalidValue(targetColumnDetailDto.ColumnDisplayName, text, dataType);

		}

		/// <summary>
		/// Input is uppercased first, so "y" and "yes" both match. Plain Y or N return before
		/// anything is logged, an empty string gives N, the listed true-like words give Y, and
		/// everything else gives N.
		/// </summary>
		private string ConvertStringForCheckbox(string text)
		{
			text = text.ToUpper();
			if (text == "Y" || text == "N")
			{
				return text;
			}

			LogSvc.WriteDebugLog("Converting '" + text + "' to checkbox value.");
			if (string.IsNullOrEmpty(text))
			{
				return "N";
			}

			switch (text)
			{
				case "YES":
				case "TRUE":
				case "ON":
				case "1":
				case "T":
				case "X":
				case "Y":
					return "Y";

				default:
					return "N";
			}
		}

		/// <summary>
		/// Pluralizes each count, so 1 error and 2 warnings read "1 error and 2 warnings". The log
		/// file is opened in a new process only when the user answers yes.
		/// </summary>
		private void OpenLogFile(int warnCount, int errCount)
		{
			var result = InputSvc.YesNo($"Import finished with {errCount} error{(errCount == 1 ? "" : "s")} and {warnCount} warning{(warnCount == 1 ? "" : "s")} logged." + Environment.NewLine + Environment.NewLine +
			                            "The log file is here:" + Environment.NewLine +
			                            LogSvc.LogFile + Environment.NewLine + Environment.NewLine + "Would you like to open the log file now?", true);
			if (!result)
			{
				return;
			}

			//----------------------------------------------
			using (var process = ProcessHelper.CreateFileOpenProcess(LogSvc.LogFile))
			{
				process.Start();
			}
		}

		/// <summary>
		/// Progress reporting is optional; with no callback set, the call does nothing.
		/// </summary>
		private void SetProgress(int value, string text)
		{
			UpdateProgressBarAction?.Invoke(value, text);
		}

		#endregion
	}
}
