/*
 * Edits the advanced search criteria rows for one workspace type, held in the inherited
 * RecordList. Rows arrive from a saved query, from a previous criteria list or from an imported
 * XML file, and can be exported, saved through a dialog or staged for a search. Search calls
 * StageQuery, which deletes the current user's stored criteria and rebuilds them under a fresh
 * key. Only rows with a positive ColumnId are kept, and their boolean operators are normalised.
 * The key is then sent in a message routed by workspace type. CurrentLoadedQueryDto ties the rows
 * to a saved query, whose id they take on copy and on save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AgileObjects.AgileMapper;
using prironor.Client.Common.Helpers;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Messages;

namespace prironor.Client.Common.ViewModels.AdvCriteria
{
    /// <summary>
    /// Grid maintenance view model over QueryCriteriaDto rows, with the add, copy, delete and save
    /// hooks supplied by the base class.
    /// </summary>
    public class EditAdvCriteriaParentViewModel : MtListMaintParentViewModel<QueryCriteriaDto>
    {
        // private readonly
        private readonly ViewDataOpenSearchDto _searchViewData;
        /// <summary>
        /// Resolved once from the search view data; it sets the workspace of newly saved queries
        /// and is the token for search messages.
        /// </summary>
        private readonly WorkspaceTypeEnum _workspaceType;

        // injected
        private readonly IDirectoryService _directorySvc;

        // file extensions
        private const string QueryExportFileExt = ".mtquery";

        /// <summary>
        /// The search view data supplies the workspace, report and document ids that every staged
        /// criterion is stamped with.
        /// </summary>
        public EditAdvCriteriaParentViewModel(VmServicePkg svcPkg, IDirectoryService directorySvc, ViewDataOpenSearchDto searchViewData) : base(svcPkg)
        {
            _searchViewData = searchViewData;
            _workspaceType = EnumHelper.GetEnumById<WorkspaceTypeEnum>(_searchViewData.WorkspaceTypeId);
            _directorySvc = directorySvc;
            SetNewRowPosition(NewGridRowPosition.Bottom);
        }
        
        /// <summary>
        /// Null means the rows belong to no saved query; import sets it to null and SaveQuery
        /// creates one when it is missing.
        /// </summary>
        private SavedQueryDto CurrentLoadedQueryDto { get; set; }

        protected override IResult OnInitialize(object[] args)
        {
            //Preload the QueryCriteriaList
            RecordList = new BindingList<QueryCriteriaDto>();
            // Starts with an empty list so the grid binds before any query is loaded.
            return new Ok();
        }

        public void ResetQuery()
        {
            // Clears only when there are rows; a null list is left as is, and the selection is
            // emptied before the rows it points at are removed.
            if (RecordList != null && RecordList.Count > 0)
            {
                SelectedRecords.Clear();
                RecordList.Clear();
            }
        }

        #region "Maint Events"
        
        protected override QueryCriteriaDto GetRecordCopy()
        {
            if (SelectedRecord == null)
            {
                return null;
            }
            
            // Deep clone, so editing the copy leaves the selected row untouched; the copy joins
            // the loaded query, or gets QueryId 0 when none is loaded.
            var returnDto = Mapper.DeepClone(SelectedRecord);

            returnDto.QueryId = CurrentLoadedQueryDto?.QueryId ?? 0;
            return returnDto;
        }

        public override void DeleteRecord()
        {
            if (SelectedRecords == null)
            {
                return;
            }
            
            // Stops unless the input service approves deleting this many rows.
            if (!InputSvc.DeleteRecord(SelectedRecords.Count))
            {
                return;
            }

            foreach (var rec in SelectedRecords)
            {
                // Rows never saved to the database are only dropped from the list.
                if (rec.IsLinkedToDatabase)
                {
                    var sqlResult = DataSvc.Delete(rec);
                    if (sqlResult.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(sqlResult);
                        // On a failed database delete the loop stops, so this row and any later
                        // selected rows stay in the list.
                        return;
                    }
                }

                RecordList.Remove(rec);
                // Clears the selection when the removed row was the one selected.
                if (rec == SelectedRecord)
                {
                    SelectedRecord = null;
                }
            }
        }

        public override void SaveReady()
        {
            // A row added while a saved query is loaded takes that query's id; with no query
            // loaded it stays at 0.
            if (SelectedRecord.QueryId == 0 && CurrentLoadedQueryDto != null)
            {
                SelectedRecord.QueryId = CurrentLoadedQueryDto.QueryId;
            }
        }

        #endregion

        #region "Export and Import"
        
        public void ExportQuery()
        {
            // Starts the save dialog in the folder used by the last export or import.
            var lastDirectory = _directorySvc.GetLastExportDirectory();
            var searchFilters = new List<FileFilterDto>
            {
                new FileFilterDto("Query Export Files (*" + QueryExportFileExt + ")", "*" + QueryExportFileExt)
            };

            //Create and configure file browser to use
            var fileName = _directorySvc.BrowseForFileSave("Save As", searchFilters, lastDirectory, "");
            // An empty name means the user cancelled the dialog.
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
     
            //Confirm save query (or ensure extension is there so that we can update otherwise)
            if (!fileName.EndsWith(QueryExportFileExt))
            {
                // For example "report" becomes "report.mtquery", so the overwrite check below
                // tests the real target file.
                fileName += QueryExportFileExt;
            }

            //Deal with confirming overwrite
            if (File.Exists(fileName))
            {
                // Text after the last backslash, so "C:\q\report.mtquery" is shown as
                // "report.mtquery".
                var displayFn = fileName.Substring(fileName.LastIndexOf("\\", StringComparison.InvariantCulture) + 1);
                if (!InputSvc.OverwriteFile(displayFn))
                {
                    return;
                }
            }

            //Export Data
            var exportDto = new QueryCriteriaExportDto
            {
                CriteriaName = CurrentLoadedQueryDto?.QueryName,
                Criterias = RecordList.ToArray()
            };

            // Passes the export DTO and the path to DataSvc's XML method; the success message
            // below appears only if the file then exists.
            DataSvc.DeserializeToXml<QueryCriteriaExportDto>(exportDto, fileName);

            //Remember which folder we last saved to
            lastDirectory = fileName.Remove(fileName.LastIndexOf("\\", StringComparison.InvariantCulture));
            // Keeps the text before the last backslash, so "C:\q\report.mtquery" stores "C:\q".
            _directorySvc.SetLastExportDirectory(lastDirectory);

            //Send ok back
            if (File.Exists(fileName))
                Messenger.Default.Send(new NotificationOkMessage("Query has been saved as \"" + fileName + "\"."));
        }
        
        public void ImportQuery()
        {
            var lastDirectory = _directorySvc.GetLastExportDirectory();
            var searchFilters = new List<FileFilterDto>
            {
                new FileFilterDto("Query Export Files (*" + QueryExportFileExt + ")", "*" + QueryExportFileExt)
            };
            // Opens the file dialog with no title, filtered to query export files.
            var fileName = _directorySvc.BrowseForFileOpen(null, searchFilters, lastDirectory);
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            Log.Info("Importing adv criteria file: " + fileName);

            // A null result leaves the current rows as they were, but the folder is still
            // remembered below.
            var importDto = DataSvc.SerializeFromXml<QueryCriteriaExportDto>(fileName);
            if (importDto != null)
            {
                // The imported rows are detached from any saved query, so a later SaveQuery starts
                // a new one.
                CurrentLoadedQueryDto = null;
                RecordList.Clear();
                foreach (var criteriaDto in importDto.Criterias)
                {
                    RecordList.Add(criteriaDto);
                }
                Log.Info($"Imported: {importDto.Criterias.Length}");
            }

            //Remember which folder we last saved to
            lastDirectory = fileName.Remove(fileName.LastIndexOf("\\", StringComparison.InvariantCulture));
            // Export and import share one remembered folder.
            _directorySvc.SetLastExportDirectory(lastDirectory);
        }

        #endregion

        #region "Query Actions"

        /// <summary>
        /// "L+" and "R+" append a bracket, while "L-" and "R-" cut from the last bracket to the
        /// end, so "((" becomes "(". A null value counts as empty, and any other argument does
        /// nothing.
        /// </summary>
        public void ToggleParenthesis(string arg)
        {
            if (SelectedRecord == null)
            {
                return;
            }

            switch (arg)
            {
                case "L+":
                {
                    var result = SelectedRecord.Lparen ?? "";
                    SelectedRecord.Lparen = result + "(";
                    break;
                }
                case "L-":
                {
                    var result = SelectedRecord.Lparen ?? "";
                    var ndx = result.LastIndexOf("(", StringComparison.CurrentCultureIgnoreCase);
                    if (ndx >= 0)
                    {
                        SelectedRecord.Lparen = result.Remove(ndx);
                    }

                    break;
                }
                case "R+":
                {
                    var result = SelectedRecord.Rparen ?? "";
                    SelectedRecord.Rparen = result + ")";
                    break;
                }
                case "R-":
                {
                    var result = SelectedRecord.Rparen ?? "";
                    var ndx = result.LastIndexOf(")", StringComparison.CurrentCultureIgnoreCase);
                    if (ndx >= 0)
                    {
                        SelectedRecord.Rparen = result.Remove(ndx);
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Picking the operator already set clears it, and picking the other one replaces it. So
        /// "And" then "And" gives an empty string, while "Or" then "And" gives "And". Other values
        /// are ignored.
        /// </summary>
        public void ToggleBoolean(string optionType)
        {
            if (SelectedRecord == null)
            {
                return;
            }

            var result = SelectedRecord.BooleanOperator;

            switch (optionType)
            {
                case "And":
                {
                    SelectedRecord.BooleanOperator = result == "And" ? string.Empty : "And";
                    break;
                }
                case "Or":
                {
                    SelectedRecord.BooleanOperator = result == "Or" ? string.Empty : "Or";
                    break;
                }
            }
        }

        /// <summary>
        /// Passing null detaches the view and shows an empty list. Otherwise the rows are fetched
        /// by QueryId and the first row is selected. If the fetch throws, the previous rows stay in
        /// place.
        /// </summary>
        public void LoadQuery(SavedQueryDto queryDto)
        {
            CurrentLoadedQueryDto = queryDto;
            if (queryDto == null)
            {
                RecordList = new BindingList<QueryCriteriaDto>();
                return;
            }
            
            try
            {
                RecordList = DataSvc.GetCollection<QueryCriteriaDto>(CurrentLoadedQueryDto.QueryId);
                SelectedRecord = RecordList?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
        }

        public void ReloadQuery(BindingList<LastCriteriaDto> lastCriteriaList)
        {
            try
            {
                var list = new List<QueryCriteriaDto>();
                // LastCriteriaDto items go straight into a QueryCriteriaDto list, since the one
                // type derives from the other; the new list replaces RecordList.
                list.AddRange(lastCriteriaList);
                RecordList = new BindingList<QueryCriteriaDto>(list);
                SelectedRecord = RecordList?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
        }
        
        /// <summary>
        /// Builds the criteria through GetCriteriaCollection, which also clears the user's stored
        /// criteria when no valid rows exist. Only a dialog result of OK replaces the current
        /// query. The returned name can be null for a new query that was not saved.
        /// </summary>
        public string SaveQuery()
        {
            //Get Advanced Criteria from current view
            var advancedQueryCriteria = GetCriteriaCollection().UserCriteriaList;

            //Setup the current query
            if (CurrentLoadedQueryDto == null)
            {
                CurrentLoadedQueryDto = new SavedQueryDto
                {
                    WorkspaceTypeId = (int)_workspaceType
                };
            }

            //Launch the Save View Query Dialog
            var dto = new ViewDataSaveQueryDto(CurrentLoadedQueryDto, advancedQueryCriteria, QuerySearchTypeEnum.Adv);
            // Opens the save dialog modally, owned by the form that holds the parent control.
            if (ViewSvc.OpenDialogWithParm("SaveQueryView", dto, ParentControl.FindForm()) == DialogResult.OK)
            {
                //Update the current query
                CurrentLoadedQueryDto = dto.CurrentQuery;
            }

            //Return the current query name
            return CurrentLoadedQueryDto.QueryName;
        }

        /// <summary>
        /// isAutoClose is passed through unchanged to the search request.
        /// </summary>
        public void Search(bool isAutoClose)
        {
            //Stage the Query
            var resultKey = StageQuery();
            // A null or empty key means staging failed, so no search is sent.
            if (string.IsNullOrEmpty(resultKey))
            {
                return;
            }

            Log.Debug("Execute advanced search, key: \"" + resultKey + "\"");

            var request = new SearchRequestDto(QuerySearchTypeEnum.Adv, resultKey, isAutoClose);
            // Only recipients registered under this workspace type get the request.
            Messenger.Default.Send(new WorkspaceListSearchRequestMessage(request), _workspaceType);
        }
        
        /// <summary>
        /// Always returns a DTO with a freshly generated key. Its list is null if building the rows
        /// threw, and in that case the stored criteria are not cleared.
        /// </summary>
        private CriteriaCollectionDto GetCriteriaCollection()
        {
            BindingList<UserCriteriaDto> advancedQueryCriteria = null;
            var criteriaKey = CriteriaKeyHelper.GenerateCriteriaKey();
            try
            {
                advancedQueryCriteria = GetAdvancedCriteriaCollection(criteriaKey);
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }

            //If zero rows return then delete the last criteria
            if (advancedQueryCriteria?.Count == 0)
            {
                // Count 0 means no row has a positive ColumnId; for example, a list of only blank
                // rows clears the stored criteria.
                ClearLastCriteria();
            }

            //Return Results
            return new CriteriaCollectionDto
            {
                CriteriaKey = criteriaKey,
                UserCriteriaList = advancedQueryCriteria
            };
        }

        private string StageQuery()
        {
            // Removes the user's earlier staged criteria, so rows from an older search cannot mix
            // with this key.
            DataSvc.Command(new DeleteUserCriteria(DataSvc.CurrentUserId));
            var critDto = GetCriteriaCollection();
            if (critDto == null)
            {
                return null;
            }
            var advancedQueryCriteria = critDto.UserCriteriaList;
            var criteriaKey = critDto.CriteriaKey;

            if (advancedQueryCriteria != null && advancedQueryCriteria.Any())
            {
                var lastCriteria = advancedQueryCriteria.LastOrDefault();
                if (lastCriteria != null)
                {
                    // The last criterion must not link to a following one, so its operator is
                    // nulled.
                    lastCriteria.BooleanOperator = null;
                }

                var list = advancedQueryCriteria.Where(p => p != null);
                foreach (var crit in list)
                {
                    // Blank links between criteria default to "And". For example, operators "Or",
                    // "", "And" on three rows become "Or", "And", null.
                    if (crit != lastCriteria && string.IsNullOrEmpty(crit.BooleanOperator))
                    {
                        crit.BooleanOperator = "And";
                    }

                    var sqlResult = DataSvc.Update(crit);
                    if (sqlResult.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(sqlResult);
                        // Stops at the first failed write and returns null, so Search sends
                        // nothing; rows written before it stay stored.
                        return null;
                    }
                }
            }

            return criteriaKey;
        }

        /// <summary>
        /// Numbers the rows that have a positive ColumnId 1, 2, 3 and so on, writing the number
        /// back onto each grid row and copying it into a UserCriteriaDto under the given key. A
        /// null DataValue becomes an empty string.
        /// </summary>
        private BindingList<UserCriteriaDto> GetAdvancedCriteriaCollection(string criteriaKey)
        {
            //Get DTO copy of the BindingList
            var collection = new BindingList<UserCriteriaDto>();
            
            //Work with only Real criteria and ensure (re)sorting
            var columnList = RecordList.Where(p => p.ColumnId > 0);
            short ndx = 0;
            foreach (var colDto in columnList)
            {
                ndx += 1;
                colDto.Sequence = ndx;

                // This matches only when every row is valid. With three rows of which one has
                // ColumnId 0, the highest sequence is 2, so the last operator is cleared later in
                // StageQuery instead.
                if (colDto.Sequence == RecordList.Count && colDto.BooleanOperator != null)
                {
                    colDto.BooleanOperator = null;
                }
                // Called after Sequence is renumbered, so that change is not left counted as a
                // user edit.
                colDto.SetClean();

                UserCriteriaDto userCriteria = new UserCriteriaDto
                {
                    CriteriaKey = criteriaKey,
                    WorkspaceTypeId = _searchViewData.WorkspaceTypeId,
                    ReportId = _searchViewData.ReportId,
                    DocumentId = _searchViewData.DocumentId,
                    QueryTypeId = (int)QuerySearchTypeEnum.Adv,
                    Sequence = colDto.Sequence,
                    UserSecId = DataSvc.CurrentUserId,
                    Lparen = colDto.Lparen,
                    ColumnId = colDto.ColumnId,
                    ColumnDisplayName = colDto.ColumnDisplayName,
                    Operator = colDto.Operator,
                    DataValue = string.IsNullOrEmpty(colDto.DataValue) ? string.Empty : colDto.DataValue,
                    DataValueDisplay = colDto.DataValueDisplay,
                    Rparen = colDto.Rparen,
                    BooleanOperator = colDto.BooleanOperator
                };
                collection.Add(userCriteria);
            }

            return collection;
        }

        /// <summary>
        /// Deletes by user, workspace, report, document and advanced query type, with no criteria
        /// key set.
        /// </summary>
        private void ClearLastCriteria()
        {
            //Clean up the "No criteria" search set
            var userCriteria = new UserCriteriaDto
            {
                UserSecId = DataSvc.CurrentUserId,
                WorkspaceTypeId = _searchViewData.WorkspaceTypeId,
                ReportId = _searchViewData.ReportId,
                DocumentId = _searchViewData.DocumentId,
                QueryTypeId = (int)QuerySearchTypeEnum.Adv
            };
            DataSvc.Delete(userCriteria);
        }

        #endregion
       
    }
}
