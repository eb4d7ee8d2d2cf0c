/*
 * Builds personalized documents from a text-control template and hands each one to the package's
 * output function. The template's embedded fields and the recipient list are first saved as a
 * merge view. The merged rows are then fetched back as a DataTable and consumed in batches that
 * the text control merges into documents. With preview on, batches of 25 show each document in a
 * viewer until the viewer returns something other than Send, and any remaining rows go in batches
 * of 50 without preview. Initialize must run first to set ServicePkg, and the progress fields
 * carry counts from GeneratePersonalizedDocumentAsync through CreateDocumentsAsync to the
 * callback.
 */
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Shared;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Documents;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using ErrorOrOk = prironor.Shared.Interfaces.Exceptions.IResult;
using IgnoreErrorsOrOk = prironor.Shared.Interfaces.Exceptions.IResult;

namespace prironor.Client.Common.Services
{
  [Export]
  public class TextControlDocumentService : MtServiceBase
  {
    #region Constructors

    [ImportingConstructor]
    protected TextControlDocumentService(
      IExceptionService exceptionSvc,
      IDataService dataSvc)
    {
      ExceptionSvc = exceptionSvc;
      DataSvc = dataSvc;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the exceptionSvc.
    /// </summary>
    protected IExceptionService ExceptionSvc { get; }

    private IDataService DataSvc { get; }

    protected bool IsTestMode { get; private set; }

    protected TextControlServicePackageDto ServicePkg { get; private set; }

    #endregion

    #region Public Methods

    /// <summary>
    /// Must be called before GeneratePersonalizedDocumentAsync, because every later step reads
    /// ServicePkg; it always returns Ok.
    /// </summary>
    public IResult Initialize(TextControlServicePackageDto servicePkg, bool isTestMode = false)
    {
      ServicePkg = servicePkg;

      SetTestMode(isTestMode);

      return new Ok();
    }

    public void SetTestMode(bool isTestMode)
    {
      IsTestMode = isTestMode;
    }

    public async Task<ErrorOrOk> GeneratePersonalizedDocumentAsync(
      Action<int, int, bool> updateProgressBarAction,
      bool isPreview)
    {
      // The callback is kept in a field so CreateDocumentsAsync can report progress after each
      // batch.
      _updateProgressBarAction = updateProgressBarAction;
      var columnList = await ServicePkg.TextControlObj.GetEmbeddedFieldListAsync().ConfigureAwait(false);

      var mergeViewId = SaveMergeData(columnList);

      // Zero is SaveMergeData's failure value, and the cause has already been passed to
      // ExceptionSvc.
      if (mergeViewId == 0)
      {
        return new AppError("Unable to create data for merging.");
      }

      // On a failed query this is an empty table, so both loops below find no rows and the method
      // ends with Ok.
      var mergedData = await GetMergeResultsAsync(mergeViewId).ConfigureAwait(false);

      // The total is taken before batching, because GetPartialDataTable removes rows from
      // mergedData and Rows.Count shrinks with every batch.
      _progressBarMax = mergedData.Rows.Count;

      try
      {
        if (isPreview)
        {
          // Process Preview documents in smaller batches in which the
          // user can view individually - abort if any error or no more work to be done.
          var batchResult = await ProcessBatchesAsync(
              mergedData,
              true,
              25)
            .ConfigureAwait(false);

          if (batchResult is Ok)
          {
            // The run finishes here only when the preview loop reached ProcessComplete with no
            // rows left; an Ok carrying another action, such as SendAll picked in the viewer,
            // falls through to the non-preview pass below.
            if ((TextControlOutputAction) batchResult.OkReturnValue == TextControlOutputAction.ProcessComplete &&
                mergedData.Rows.Count == 0)
            {
              return new Ok();
            }
          }
          else
          {
            // Any non-Ok result from the preview batches, including errors, is returned unchanged.
            return batchResult;
          }
        }

        // Now that the preview has been handled, 
        // if there are still documents to be processed, 
        // complete the remainder with no preview enabled.
        if (mergedData.Rows.Count > 0)
        {
          return await ProcessBatchesAsync(
              mergedData,
              false,
              50)
            .ConfigureAwait(false);
        }
      }
      finally
      {
        // Disposed in finally so the table is released even when a batch throws.
        mergedData.Dispose();
      }

      return new Ok();
    }

    /// <summary>
    /// Saves a merge view row, then one source row per recipient, then each embedded field stamped
    /// with the view id, and returns that id. It returns 0 at the first failed save after reporting
    /// it; for example, 3 recipients and 2 fields make 6 Update calls in total.
    /// </summary>
    private int SaveMergeData(List<MergeColumnDto> columnList)
    {
      var mergeViewDto = new MergeViewDto
      {
        UserSecId = DataSvc.CurrentUserId,
        WorkspaceTypeId = (int) ServicePkg.WorkspaceType,
        CreatedDate = DateTime.Now,
        MergeTypeId = (int) ServicePkg.MergeType
      };

      var result = DataSvc.Update(mergeViewDto);

      if (result.IsError)
      {
        ExceptionSvc.HandleErrorResult(result);
        return 0;
      }

      // The id is read back from the DTO after Update, and every source and field row below is
      // linked to it.
      var viewId = mergeViewDto.MergeViewId;

      // save email records
      if (ServicePkg.RecipientList.Any())
      {
        foreach (var quickDto in ServicePkg.RecipientList)
        {
          var dto = new MergeSourceDto
          {
            MergeViewId = viewId,
            RecordId = quickDto.RecordId,
            RecordName = quickDto.DisplayName,
            EmailAddress = quickDto.EmailAddress
          };

          result = DataSvc.Update(dto);

          if (result.IsError)
          {
            ExceptionSvc.HandleErrorResult(result);
            return 0;
          }
        }
      }

      // save embedded field record
      if (columnList.Any())
      {
        foreach (var columnDto in columnList)
        {
          // This sets the id on the caller's own field DTOs.
          columnDto.MergeViewId = viewId;

          result = DataSvc.Update(columnDto);

          if (result.IsError)
          {
            ExceptionSvc.HandleErrorResult(result);
            return 0;
          }
        }
      }

      return viewId;
    }

    /// <summary>
    /// Runs the merge query for the view; on error it reports the failure and returns an empty
    /// table rather than null, so callers can test Rows.Count.
    /// </summary>
    public async Task<DataTable> GetMergeResultsAsync(int mergeViewId)
    {
      var command =
        new GetMergeDataTableCommand(mergeViewId);

      var results = await DataSvc.CommandAsync(command).ConfigureAwait(false);

      if (results.IsError)
      {
        ExceptionSvc.HandleErrorResult(results);
        return new DataTable();
      }

      return (DataTable) results.OkReturnValue;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Loops while each batch reports the action it started with: Send when previewing, SendAll
    /// otherwise. Any other action, such as SendAll chosen from the viewer, ends the loop
    /// and is passed back to the caller.
    /// </summary>
    private async Task<ErrorOrOk> ProcessBatchesAsync(DataTable mainData, bool isPreviewActive, int batchCount)
    {
      var expectedResult = isPreviewActive
        ? TextControlOutputAction.Send
        : TextControlOutputAction.SendAll;

      var nextAction = expectedResult;

      while (nextAction == expectedResult)
      {
        // Each batch clone is disposed once its documents are created.
        using (var dt = GetPartialDataTable(mainData, batchCount))
        {
          // An empty batch means the source table is used up, which ends the loop with
          // ProcessComplete; for example, 60 rows at 25 per batch give batches of 25, 25 and 10,
          // then an empty one, as long as the viewer keeps returning Send.
          if (dt?.Rows.Count > 0)
          {
            var result = await CreateDocumentsAsync(dt, isPreviewActive)
              .ConfigureAwait(false);

            if (result.IsError)
            {
              return result;
            }

            nextAction = (TextControlOutputAction) result.OkReturnValue;
          }
          else
          {
            nextAction = TextControlOutputAction.ProcessComplete;
          }
        }
      }

      return new Ok(nextAction);
    }

    /// <summary>
    /// Moves the first recordCount rows of the source into a schema-only clone and deletes them
    /// from the source. For example, 60 rows with a count of 25 leave a 25-row batch and 35 rows
    /// behind.
    /// </summary>
    private static DataTable GetPartialDataTable(DataTable sourceDataTable, int recordCount)
    {
      // The count is clamped so the loop never indexes past the last row.
      if (recordCount >= sourceDataTable.Rows.Count)
      {
        recordCount = sourceDataTable.Rows.Count;
      }

      var clone = sourceDataTable.Clone();

      for (var i = 0; i < recordCount; i++)
      {
        var dr = sourceDataTable.Rows[i];
        clone.ImportRow(dr);
        sourceDataTable.Rows[i].Delete();
      }

      // AcceptChanges commits the deletions so that later batches start at the next unprocessed
      // row.
      sourceDataTable.AcceptChanges();
      return clone;
    }

    /// <summary>
    /// Merges one batch into the text control and walks the generated documents, sending each one
    /// through OutputFunc under Send or SendAll. Cancelled stops the batch with a Cancel result.
    /// Any other action skips output for the rest of the batch.
    /// </summary>
    private async Task<ErrorOrOk> CreateDocumentsAsync(DataTable dataTable, bool isPreviewActive = false)
    {
      // An empty or null batch is returned as an error.
      if (dataTable == null || dataTable.Rows.Count == 0)
      {
        return new AppError("No email recipients found.");
      }

      var nextAction = isPreviewActive
        ? TextControlOutputAction.Send
        : TextControlOutputAction.SendAll;

      var rowCount = await ServicePkg.TextControlObj.MergeEmbeddedFieldDataAsync(dataTable);

      // A merge that yields no rows returns ProcessComplete, which stops the batch loop in
      // ProcessBatchesAsync.
      if (rowCount == 0)
      {
        nextAction = TextControlOutputAction.ProcessComplete;
        _progressBarVisible = false;
      }
      else
      {
        foreach (var tempDataRow in ServicePkg.TextControlObj.GetDocumentList())
        {
          // Once the viewer returns an action other than Send, the rest of this batch
          // skips the viewer and is handled under that action.
          if (isPreviewActive && nextAction == TextControlOutputAction.Send)
          {
            nextAction = ServicePkg
              .TextControlObj
              .ShowPreview(tempDataRow, ServicePkg.ControlMode);
          }

          // Actions other than the three listed, such as ProcessComplete, produce no output for
          // this document.
          switch (nextAction)
          {
            case TextControlOutputAction.Send:
            case TextControlOutputAction.SendAll:
              // Force progress bar to display after at least one successful Preview is ready
              _progressBarVisible = true;

              var result = ServicePkg.OutputFunc.Invoke(tempDataRow);

              if (result.IsError)
              {
                return result;
              }

              break;

            case TextControlOutputAction.Cancelled:
              _progressBarVisible = false;
              return new Cancel("Cancelled");
          }
        }
      }

      // Progress advances by the row count the text control reports for the merge, not by the
      // batch size.
      _progressBarCurrent += rowCount;

      UpdateProgressBar(_progressBarMax,
        _progressBarCurrent,
        _progressBarVisible);

      return new Ok(nextAction);
    }

    /// <summary>
    /// Progress state is shared across all batches of a run and pushed to the callback after each
    /// batch.
    /// </summary>
    private Action<int, int, bool> _updateProgressBarAction;
    private int _progressBarMax;
    private int _progressBarCurrent;
    private bool _progressBarVisible;

    private void UpdateProgressBar(int maxValue, int currentValue, bool isVisible)
    {
      // With no callback set, progress updates are ignored.
      _updateProgressBarAction?.Invoke(maxValue, currentValue, isVisible);
    }

    #endregion
  }
}
