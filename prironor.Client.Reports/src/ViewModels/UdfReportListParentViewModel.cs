/*
 * Lists the user reports held by the data service and adds copying, export and import of reports
 * to the base list maintenance. LoadData fetches the list and selects the first report; it runs on
 * initialize and again after a successful import. A copy carries deep-cloned columns read fresh
 * for the source report. Export and import go through the export service, with errors routed to
 * the exception service, and a ReportListChangedMessage is sent after each save.
 */
using System;
using System.ComponentModel;
using System.IO;
using AgileObjects.AgileMapper;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using Telerik.WinControls;
using System.Linq;

namespace prironor.Client.Reports.ViewModels
{
    public class UdfReportListParentViewModel : MtListMaintParentViewModel<UserReportDto>
    {
        private readonly IDirectoryService _directorySvc;
        private readonly IExportService _exportSvc;

        public UdfReportListParentViewModel(VmServicePkg svcPkg, IDirectoryService directorySvc, IExportService exportSvc) : base(svcPkg)
        {
            _directorySvc = directorySvc;
            _exportSvc = exportSvc;
        }

        protected override IResult OnInitialize(params object[] args)
        {
            var result = LoadData();
            if (result.IsError)
            {
                return result;
            }

            return new Ok();
        }

        protected override UserReportDto GetRecordCopy()
        {
            if (SelectedRecord == null)
            {
                return null;
            }

            // The copy is reset to a new, active, never-run report whose name has a leading
            // asterisk.
            var copy = Mapper.DeepClone(SelectedRecord);
            copy.ReportId = 0;
            copy.IsLinkedToDatabase = false;
            copy.ReportName = "*" + copy.ReportName;
            copy.LastRunByUserId = 0;
            copy.LastRunDate = null;
            copy.IsActive = true;

            // Reloads the source report's columns by ReportId and stores them on the selected
            // record, so the copy is built from the stored columns.
            SelectedRecord.ColumnList = DataSvc.GetCollection<UserReportColumnDto>(SelectedRecord.ReportId);

            // The copy gets its own list. Each column is deep-cloned with its ids zeroed and its
            // link flag cleared, so it is treated as new.
            copy.ColumnList = new BindingList<UserReportColumnDto>();
            if (SelectedRecord.ColumnList != null)
            {
                foreach (var column in SelectedRecord.ColumnList)
                {
                    var columnCopy = Mapper.DeepClone(column);
                    columnCopy.UdfReportId = 0;
                    columnCopy.UdfColumnId = 0;
                    columnCopy.IsLinkedToDatabase = false;

                    copy.ColumnList.Add(columnCopy);
                }
            }

            return copy;
        }

        public override void SaveCompleted()
        {
            Messenger.Default.Send<ReportListChangedMessage>(new ReportListChangedMessage());
            return;
        }

        public void ExportReport()
        {
            if (SelectedRecord == null)
            {
                return;
            }

            try
            {
                // The busy state is cleared in the finally block on every path, including the
                // early return after an error result.
                SetBusyOn();

                var result = _exportSvc.ExportUserReport(SelectedRecord);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return;
                }

                // On success the service's return value is shown as text in an OK notification.
                Messenger.Default.Send<NotificationOkMessage>(new NotificationOkMessage(result.OkReturnValue.ToString()));
                return;
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
            finally
            {
                SetBusyOff();
            }
        }

        public void ImportReport()
        {
            var importPath = _directorySvc.BrowseForFileOpen(null, _directorySvc.UserReportExportFilter, _directorySvc.GetLastImportDirectory());
            // A cancelled dialog or a missing file ends the import here, because File.Exists
            // returns false for a null path.
            if (!File.Exists(importPath))
            {
                return;
            }

            _directorySvc.SetLastImportDirectory(Path.GetDirectoryName(importPath));

            try
            {
                SetBusyOn();

                var result = _exportSvc.ImportUserReport(RecordList.ToList(), importPath);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return;
                }
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                // An error result and an exception both skip the reload below, so the list is
                // reloaded only after a successful import, and the reload's result is not checked.
                return;
            }
            finally
            {
                SetBusyOff();
            }

            LoadData();
        }

        private IResult LoadData()
        {
            try
            {
                SetBusyOn();
                RecordList = DataSvc.GetCollection<UserReportDto>();
            }
            catch (Exception ex)
            {
                // A load failure is returned as a DbError for OnInitialize to pass on, and the
                // finally block still clears the busy state.
                return new DbError(ex);
            }
            finally
            {
                SetBusyOff();
            }

            // With an empty list the selection is left unchanged.
            if (RecordList.Any())
            {
                SelectedRecord = RecordList.First();
            }

            return new Ok();
        }
    }
}
