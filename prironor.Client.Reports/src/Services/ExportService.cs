using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using AgileObjects.AgileMapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Reports;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Reports.Services
{
    /// <summary>
    /// Writes a user report definition with its columns to an export file (JSON holding one
    /// UserReportExportDto and its UserReportColumnExportDto list), and adds such a file to the
    /// database as a new report.
    /// </summary>
    [Export(typeof(IExportService))]
    public class ExportService : MtServiceBase, IExportService
    {
        [ImportingConstructor]
        public ExportService(IDataService dataSvc, IDirectoryService directorySvc)
        {
            DataSvc = dataSvc;
            DirectorySvc = directorySvc;
        }

        private IDataService DataSvc { get; }
        private IDirectoryService DirectorySvc { get; }

        /// <summary>
        /// The file is named for the report and written to the last export folder, or to the
        /// program's documents folder while none is set; an earlier export of the same report is
        /// replaced. The columns are read from the database. The Ok result carries the text shown
        /// to the user.
        /// </summary>
        public IResult ExportUserReport(UserReportDto userReport)
        {
            var directory = DirectorySvc.GetLastExportDirectory();
            if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
            {
                directory = ApplicationService.MyDocumentsAppDirectory;
            }
            var fileName = string.Concat(userReport.ReportName.Select(ch => Path.GetInvalidFileNameChars().Contains(ch) ? '_' : ch)) + ".export";
            var filePath = Path.Combine(directory, fileName);

            try
            {
                var columns = DataSvc.GetCollection<UserReportColumnDto>(userReport.ReportId);
                var export = new
                {
                    Report = Mapper.Map(userReport).ToANew<UserReportExportDto>(),
                    Columns = columns.Select(c => Mapper.Map(c).ToANew<UserReportColumnExportDto>()).ToList()
                };
                Directory.CreateDirectory(directory);
                File.WriteAllText(filePath, JsonConvert.SerializeObject(export, Formatting.Indented));
            }
            catch (Exception ex)
            {
                return new AppError($"Unable to export the report \"{userReport.ReportName}\".", ex);
            }

            Log.Info($"User report {userReport.ReportName} ({userReport.ReportId}) exported to {filePath}.");

            return new Ok($"The report \"{userReport.ReportName}\" was exported to {filePath}.");
        }

        /// <summary>
        /// The imported report is always new. When reportList already holds its name, an asterisk
        /// is put in front until the name is free, as a copied report is named.
        /// </summary>
        public IResult ImportUserReport(List<UserReportDto> reportList, string exportFilePath)
        {
            UserReportExportDto reportExport;
            List<UserReportColumnExportDto> columnExports;
            try
            {
                var file = JObject.Parse(File.ReadAllText(exportFilePath));
                reportExport = file["Report"]?.ToObject<UserReportExportDto>();
                columnExports = file["Columns"]?.ToObject<List<UserReportColumnExportDto>>() ?? new List<UserReportColumnExportDto>();
            }
            catch (Exception ex)
            {
                return new AppError($"Unable to read the user report export file {exportFilePath}.", ex);
            }

            if (reportExport == null || string.IsNullOrEmpty(reportExport.ReportName))
            {
                return new AppError($"{exportFilePath} holds no user report.");
            }

            var report = Mapper.Map(reportExport).ToANew<UserReportDto>();
            report.ReportId = 0;
            report.LastRunDate = null;
            report.LastRunByUserId = 0;
            while (reportList.Any(r => string.Equals(r.ReportName, report.ReportName, StringComparison.CurrentCultureIgnoreCase)))
            {
                report.ReportName = "*" + report.ReportName;
            }
            report.SetDirty();

            var result = DataSvc.Update(report);
            if (result.IsError)
            {
                return result;
            }

            foreach (var columnExport in columnExports)
            {
                var column = Mapper.Map(columnExport).ToANew<UserReportColumnDto>();
                column.UdfColumnId = 0;
                column.UdfReportId = report.ReportId;
                column.SetDirty();

                result = DataSvc.Update(column);
                if (result.IsError)
                {
                    return result;
                }
            }

            Log.Info($"User report {report.ReportName} ({report.ReportId}) imported from {exportFilePath} with {columnExports.Count} columns.");

            return new Ok(report);
        }
    }
}
