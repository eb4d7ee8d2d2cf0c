/*
 * Exports the rows of a grid to a file the user picks, as PDF, xlsx, txt or csv, and reports
 * progress and the outcome through callbacks. Initialize has to run first, since it stores the
 * list name, workspace type and both callbacks that the rest of the class reads. ExportWorkspace
 * asks for a save path and can narrow the grid to the selected rows. It then picks a Telerik
 * exporter from the file's extension, starts it asynchronously and puts the grid's data source
 * back. The chosen path is held in _exportFilePath, and the progress handler, completion handler
 * and event log entry all read it from there.
 */
using prironor.Client.Common.Helpers;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Services;
using prironor.Mvvm.Messenging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.Export;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.Services
{
    /// <summary>
    /// Registered with MEF as the IGridExportService implementation, so callers get it by import
    /// rather than by constructing it.
    /// </summary>
    [Export(typeof(IGridExportService))]
    public class GridExportService : MtServiceBase, IGridExportService
    {
        private readonly IDirectoryService _directorySvc;

        [ImportingConstructor]
        public GridExportService(IDirectoryService directorySvc, IDataService dataSvc)
        {
            _directorySvc = directorySvc;
            DataSvc = dataSvc;
        }
        private IDataService DataSvc { get; }

        /// <summary>
        /// These fields keep their values from one export to the next. The callbacks may be null;
        /// every call to them uses ?., so a missing callback is skipped and nothing fails.
        /// </summary>
        private string _listName;
        private string _exportFilePath;
        private WorkspaceTypeEnum _workspaceType;
        private Action<bool, string> _exportCompletedAction;
        private Action<int, string> _exportProgressUpdateAction;

        /// <summary>
        /// Must be called before ExportWorkspace. A second call replaces all four values, so later
        /// exports use the newest callbacks.
        /// </summary>
        public void Initialize(WorkspaceTypeEnum workspaceType, string listName, Action<bool, string> exportCompletedAction, Action<int, string> exportProgressUpdateAction)
        {
            _listName = listName;
            _workspaceType = workspaceType;
            _exportCompletedAction = exportCompletedAction;
            _exportProgressUpdateAction = exportProgressUpdateAction;
        }

        /// <summary>
        /// Runs to completion only when the dialog returns a path. The exporters run
        /// asynchronously, so this method returns once the export has started, not once the file is
        /// written.
        /// </summary>
        public void ExportWorkspace(IMtGrid grid, ViewDto view, ExportGridDto exportSettings)
        {
            _exportProgressUpdateAction?.Invoke(0, "Preparing...");
            // An empty or null path means the user cancelled the dialog. The completed callback
            // then gets true and a null path, so no file is opened.
            if (!GetExportFile(exportSettings.SelectedExportFormat.ExportFormat))
            {
                _exportCompletedAction?.Invoke(true, null);
                return;
            }
            _exportProgressUpdateAction?.Invoke(0, "Exporting...");
            
            var exportSelectedRowsOnly = exportSettings.SelectedExportRows.IsSelectedRowsOnly;

            //get all data and selected data
            var dataSource = grid.DataSource;
            // When every row is exported, selectedDtos is just allDtos and is never used, because
            // the grid keeps its current data source.
            var allDtos = grid.GetAllDtos<WorkspaceListDto>();
            var selectedDtos = allDtos;
            if (exportSelectedRowsOnly)
            {
                selectedDtos = grid.GetSelectedDtos<WorkspaceListDto>();
            }

            //add columns to grid
            grid.CreateViewColumnsForExport(view);

            //add selected data to grid
            if (exportSelectedRowsOnly)
            {
                // The grid's DataSource is bound both ways to the list's rows, so the rows it is
                // given go back to the view model: a plain list would reach it as no list at all.
                grid.DataSource = new BindingList<WorkspaceListDto>(selectedDtos);
            }

            // Reads _exportFilePath, which GetExportFile set just above. That is why the file must
            // be chosen before this call.
            Export(grid);

            //if selected only, put all dtos back in grid
            if (exportSelectedRowsOnly)
            {
                // Restores the list the grid was showing before it was narrowed. Without this
                // the workspace would keep showing only the selected rows after the export.
                grid.DataSource = dataSource;
            }
        }

        /// <summary>
        /// Stores the chosen path in _exportFilePath for Export, the completion handler and the
        /// event log, and returns whether a path was chosen.
        /// </summary>
        private bool GetExportFile(GridExportFormat exportFormat)
        {
            _exportFilePath = GetExportFilePath(exportFormat);
            if (string.IsNullOrEmpty(_exportFilePath))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Picks the export from the extension of the chosen file, not from the requested format.
        /// The string match is exact, so an extension such as ".PDF" takes the default branch.
        /// </summary>
        private void Export(IMtGrid grid)
        {
            string ext = Path.GetExtension(_exportFilePath);
            switch (ext)
            {
                case ".xlsx":
                    ExportToExcel(grid, SpreadExportFormat.Xlsx);
                    break;
                case ".txt":
                    ExportToExcel(grid, SpreadExportFormat.Txt);
                    break;
                case ".csv":
                    ExportToExcel(grid, SpreadExportFormat.Csv);
                    break;
                case ".pdf":
                    ExportToPdf(grid);
                    break;
                default:
                    // Returns before the event log entry, and neither callback is invoked on this
                    // path.
                    Messenger.Default.Send(new NotificationOkMessage("Unknown file format. Only .pdf, .xlsx, .txt, and .csv are supported."));
                    return;
            }

            // Event Log
            WriteEventLog(grid.RowCount);
        }

        /// <summary>
        /// Opens the dialog in the last export directory, or in the application's My Documents
        /// directory when that one no longer exists. It returns the chosen path, or null or empty
        /// on cancel.
        /// </summary>
        private string GetExportFilePath(GridExportFormat exportFormat)
        {
            string startPath = _directorySvc.GetLastExportDirectory();
            if (!Directory.Exists(startPath))
            {
                startPath = ApplicationService.MyDocumentsAppDirectory;
            }

            //build the filter
            var filterList = GetFilterForFormat(exportFormat);

            //build save dialog
            string exportPath = _directorySvc.BrowseForFileSave("Choose File", filterList, startPath, defaultFileName: string.Empty);
            if (!string.IsNullOrEmpty(exportPath))
            {
                // Only a chosen path is stored, so cancelling keeps the previous start directory.
                // The full file path is what gets passed to the directory service.
                _directorySvc.SetLastExportDirectory(Path.GetFullPath(exportPath));
            }
            return exportPath;
        }

        /// <summary>
        /// Builds the PDF header and title from the list name. For example, a list name of
        /// "Deposits" gives "Deposits Export". The author is the current user.
        /// </summary>
        private void ExportToPdf(IMtGrid grid)
        {
            GridViewPdfExport pdfExporter = GetPdfExporter(grid as MtGrid);
            pdfExporter.LeftHeader = $"{_listName} Export";
            pdfExporter.ExportSettings.Author = DataSvc.CurrentUserName;
            pdfExporter.ExportSettings.Title = pdfExporter.LeftHeader;

            try
            {
                // The handlers are attached before RunExportAsync so that no progress or
                // completion event is missed. A new exporter is built on every call, so handlers
                // never pile up on one object.
                pdfExporter.AsyncExportCompleted += Exporter_AsyncExportCompleted;
                pdfExporter.CellFormatting += Exporter_PdfCellFormatting;
                pdfExporter.AsyncExportProgressChanged += Exporter_AsyncExportProgressChanged;
                pdfExporter.RunExportAsync($"{_exportFilePath}", new PdfExportRenderer());
            }
            catch (Exception ex)
            {
                // ReSharper disable once LocalizableElement
                Console.WriteLine(ex);
                // Writes the exception to the console and rethrows it with its stack kept, so the
                // caller still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Serves xlsx, txt and csv; only exportFormat differs between them. Unlike the PDF path,
        /// no cell formatting handler is attached.
        /// </summary>
        private void ExportToExcel(IMtGrid grid, SpreadExportFormat exportFormat)
        {
            var spreadsheetExporter = GetSpreadsheetExporter(grid as MtGrid, exportFormat);

            try
            {
                var renderer = new SpreadExportRenderer();
                spreadsheetExporter.AsyncExportCompleted += Exporter_AsyncExportCompleted;
                spreadsheetExporter.AsyncExportProgressChanged += Exporter_AsyncExportProgressChanged;
                spreadsheetExporter.RunExportAsync($"{_exportFilePath}", renderer);
            }
            catch (Exception ex)
            {
                // ReSharper disable once LocalizableElement
                Console.WriteLine(ex);
                throw;
            }
        }

        private void Exporter_AsyncExportProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Passes only the percentage. The empty text leaves any status message to the
            // receiver.
            _exportProgressUpdateAction?.Invoke(e.ProgressPercentage, string.Empty);
        }

        private void Exporter_AsyncExportCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A failed write is shown here. It goes to the callback's first argument like the
            // Cancelled flag, the same slot used when the file dialog is cancelled, so the file is
            // not opened.
            if (e.Error != null)
            {
                Messenger.Default.Send(new NotificationWarningMessage("Unable to export the list.\n\n" + e.Error.Message));
            }
            // On success the callback gets (false, path). A cancel or an error gives (true, path).
            _exportCompletedAction?.Invoke(e.Cancelled || e.Error != null, _exportFilePath);
        }

        /// <summary>
        /// Left-aligns cells of text box columns in the PDF. Every other column type keeps its own
        /// alignment, and a null cell element is skipped.
        /// </summary>
        private static void Exporter_PdfCellFormatting(object sender, PdfExportCellFormattingEventArgs e)
        {
            if (e.CellElement == null)
            {
                return;
            }

            if (e.CellElement.ColumnType == typeof(GridViewTextBoxColumn))
            {
                e.CellElement.TextAlignment = ContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// Hidden rows and columns are left out of the PDF, and the page is fitted to the grid's
        /// width. LeftHeader starts empty and ExportToPdf fills it in afterwards.
        /// </summary>
        private static GridViewPdfExport GetPdfExporter(RadGridView gridView)
        {
            return new GridViewPdfExport(gridView)
            {
                HiddenColumnOption = Telerik.WinControls.UI.Export.HiddenOption.DoNotExport,
                HiddenRowOption = Telerik.WinControls.UI.Export.HiddenOption.DoNotExport,
                ShowHeaderAndFooter = true,
                HeaderHeight = 30,
                HeaderFont = new Font("Arial", 18),
                LeftHeader = "",
                ReverseHeaderOnEvenPages = false,
                PageMargins = new Padding(13),
                ExportSettings = new PdfExportSettings { },
                FitToPageWidth = true,
                PageSize = new SizeF(297, 210)
            };
        }

        /// <summary>
        /// Leaves hidden rows and columns out, and overwrites any file already at the chosen path.
        /// </summary>
        private static GridViewSpreadExport GetSpreadsheetExporter(RadGridView gridView, SpreadExportFormat exportFormat)
        {
            return new GridViewSpreadExport(gridView)
            {
                HiddenRowOption = Telerik.WinControls.UI.Export.HiddenOption.DoNotExport,
                HiddenColumnOption = Telerik.WinControls.UI.Export.HiddenOption.DoNotExport,
                FileExportMode = FileExportMode.CreateOrOverrideFile,
                ExportFormat = exportFormat
            };
        }

        /// <summary>
        /// Falls back to the general grid export filter for any format that none of the cases name.
        /// </summary>
        private List<FileFilterDto> GetFilterForFormat(GridExportFormat format)
        {
            var filterList = _directorySvc.GridExportFilter;
            switch (format)
            {
                case GridExportFormat.Pdf:
                    filterList = _directorySvc.PdfFilter;
                    break;
                case GridExportFormat.Excel:
                    filterList = _directorySvc.XlsxFilter;
                    break;
                case GridExportFormat.Text:
                    filterList = _directorySvc.TxtFilter;
                    break;
                case GridExportFormat.Csv:
                    filterList = _directorySvc.CsvFilter;
                    break;
            }

            return filterList;
        }

        /// <summary>
        /// Maps three workspace types to their log areas, and all others log under
        /// EventLogArea.None. The note reads, for example, "120 records to out.csv". The count
        /// comes from grid.RowCount, read while the grid still holds the exported rows.
        /// </summary>
        private void WriteEventLog(int recordCount)
        {
            var eventLogArea = EventLogArea.None;
            switch (_workspaceType)
            {
                case WorkspaceTypeEnum.Persons:
                    eventLogArea = EventLogArea.Memberships;
                    break;
                case WorkspaceTypeEnum.Groups:
                    eventLogArea = EventLogArea.Mailings;
                    break;
                case WorkspaceTypeEnum.Deposits:
                    eventLogArea = EventLogArea.Deposits;
                    break;
            }

            var eventLogNote = string.Format("{0} records to {1}", recordCount, _exportFilePath);
            Messenger.Default.Send(new EventLogMessage(eventLogArea, EventLogAction.Exported, eventLogNote));
        }

    }
}
