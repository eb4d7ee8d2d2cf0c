/*
 * Manages the list of preloaded member IDs and offers three actions that change the stored IDs.
 * Synchronize runs a database command and reloads. Generate takes a range from a dialog and runs a
 * generate command. Import reads IDs from a chosen text file, saves each new one and then
 * synchronizes. LoadData is shared by startup and these actions, so the list and selection are
 * refreshed after each change. An error is passed to ExceptionSvc and stops the action at that
 * point.
 */
using prironor.DataAccess.DataCommands.Procs;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace prironor.Client.Common.ViewModels.SystemLists
{
    public class MemberIdParentViewModel : MtSystemListParentViewModel<PreloadedMemberIdDto>
    {
        /// <summary>
        /// Used only by the import file picker, to read and store the last import location.
        /// </summary>
        private readonly IDirectoryService _directorySvc;
        #region Lifecycle
        public MemberIdParentViewModel(VmServicePkg svcPkg, IDirectoryService directorySvc) : base(svcPkg)
        { 
            _directorySvc = directorySvc;
        }
        protected override IResult OnInitialize(object[] args) => LoadData();
        public override void SaveCompleted()
        { 
        }
        /// <summary>
        /// Runs the synchronize command and then reloads. The completion notification is sent only
        /// when both steps succeed.
        /// </summary>
        public void SynchronizeIdList()
        {
            var r = DataSvc.Command(new SynchronizePreloadedMemberIdsCommand());
            if (r.IsError)
            {
                ExceptionSvc.HandleErrorResult(r);
                return;
            }

            r = LoadData();
            if (r.IsError)
            {
                ExceptionSvc.HandleErrorResult(r);
                return;
            }

            Messenger.Default.Send(new NotificationActionCompleted("Synchronization"));
        }
        public void GenerateIdList()
        {
            var data = new MemberIdRangeDto();
            var vd = new ViewDataTDto<MemberIdRangeDto>(data);
            // The dialog receives the same MemberIdRangeDto instance that is later passed to the
            // command, so the command uses whatever range it holds when the dialog closes. Any
            // result other than Cancel proceeds.
            var dr = ViewSvc.OpenDialogWithParm("GenerateMemberIdRangeView", vd, Form.ActiveForm);
            if (dr == DialogResult.Cancel) return;

            // The wait cursor is disposed when the block exits, including the early return on a
            // command error.
            using (new CursorWait())
            {
                var cmd = new GenerateMemberIdRangeCommand(data);
                var r = DataSvc.Command(cmd);
                if (r.IsError)
                {
                    ExceptionSvc.HandleErrorResult(r);
                    return;
                }
            }

            // The reload runs after the cursor block, and a failure here is only reported.
            var loadResult = LoadData();
            if (loadResult.IsError)
            {
                ExceptionSvc.HandleErrorResult(loadResult);
            }
        }
        public void ImportIdList()
        {
            var filePath = GetIdImportFile();
            // Returns quietly when the picker was cancelled or the file no longer exists.
            if (string.IsNullOrEmpty(filePath) || File.Exists(filePath) == false) return;

            var idList = ReadImportFile(filePath);
            // Null means the user aborted or nothing importable was found.
            if (idList == null) return;

            foreach (var idString in idList)
            {
                // Each saved ID is added to RecordList below, so this check also skips an ID
                // repeated within the file. With lines "100" and "100", only the first is saved.
                var dup = RecordList.FirstOrDefault(p => p.DisplayId == idString);
                if (dup != null) continue;

                // New IDs start active, unused, not linked to the database and marked dirty.
                var id = new PreloadedMemberIdDto
                {
                    DisplayId = idString,
                    IsActive = true,
                    IsUsed = false,
                    IsLinkedToDatabase = false,
                    IsDirty = true,
                };

                var r = DataSvc.Update(id); //Ok to call this one by one, this is an infrequent action
                if (r.IsError)
                {
                    ExceptionSvc.HandleErrorResult(r);
                    // An error stops the import. IDs already saved stay saved, and synchronize is
                    // not run.
                    return;
                }

                RecordList.Add(id);
            }

            // Synchronizing also reloads RecordList from the store.
            SynchronizeIdList();
        }

        #endregion
        #region Private
        /// <summary>
        /// Replaces RecordList and selects its first record, or null when the list is empty. An
        /// exception becomes a DbError.
        /// </summary>
        private IResult LoadData()
        {
            try
            {
                RecordList = DataSvc.GetCollection<PreloadedMemberIdDto>();
            }
            catch (Exception e)
            {
                return new DbError(e);
            }

            SelectedRecord = RecordList?.FirstOrDefault();

            return new Ok();
        }
        private string GetIdImportFile()
        {
            var lastPath = _directorySvc.GetLastImportDirectory();
            var fileFilters = new List<FileFilterDto>
            {
                new FileFilterDto("Text Files (*.txt)", "*.txt"),
            };

            var filePath = _directorySvc.BrowseForFileOpen("Choose File", fileFilters, lastPath);
            if (string.IsNullOrEmpty(filePath)) return null;
            // The extension is compared exactly to ".txt", so a name ending in ".TXT" is rejected
            // with a message.
            if (System.IO.Path.GetExtension(filePath) != ".txt")
            {
                Messenger.Default.Send(new NotificationOkMessage("Only text files are supported."));
                return null;
            }

            _directorySvc.SetLastImportDirectory(System.IO.Path.GetFullPath(filePath));

            return filePath;
        }
        private List<string> ReadImportFile(string filePath)
        {
            // The numeric-only preference is read once per import.
            bool numericOnly = DataSvc.GetPreference(prironor.Enum.Preference.PreloadedIdNumericOnly).BoolValueDisplay;
            var idList = new List<string>();
            // A missing file gives an empty list rather than null.
            if (File.Exists(filePath) == false) return idList;

            using (new CursorWait())
            { 
                var lines = File.ReadAllLines(filePath);
                // Each line is trimmed first, so surrounding spaces do not count toward the length
                // limit or the numeric check. A line of only spaces is skipped.
                foreach (string line in lines.Select(p => p.Trim()))
                {
                    if (string.IsNullOrWhiteSpace(line)) continue;
                    // Up to 25 characters are accepted, and 26 triggers the prompt. OK skips just
                    // this line, and Cancel returns null, which aborts the whole import.
                    if (line.Length > 25)
                    {
                        var r = InputSvc.OkCancel($"The ID: \"{line}\" is too long and will be skipped. Member IDs are limited to 25 characters each.\n\nClick OK to continue reading the file, or cancel to abort.");
                        if (r) continue;
                        else return null;
                    }
                    // Numeric here means anything double.TryParse accepts. The check only applies
                    // when the preference is on.
                    if (numericOnly && !double.TryParse(line, out _))
                    {
                        var r = InputSvc.OkCancel($"The ID: \"{line}\" is not numeric and will be skipped. Member IDs must be numeric because the preference to require numeric Member IDs has been turned on.\n\nClick OK to continue reading the file, or cancel to abort.");
                        if (r) continue;
                        else return null;
                    }

                    idList.Add(line);
                }


                if (idList.Any())
                {
                    // Answering No returns null, so nothing is saved.
                    if (InputSvc.YesNo($"Found {idList.Count} IDs to import. Continue?")) return idList;
                    return null;
                }

                // Reached when every line was blank or skipped.
                Messenger.Default.Send(new NotificationOkMessage("No IDs found to import."));
                return null;
            }
        }

        #endregion
    }
}
