/*
 * Base for a workspace list screen: it picks a view, stages search criteria, loads matching
 * records in batches into a bound list, and tracks the grid's selection for the delete, email and
 * website actions. OnInitialize needs the grid as its first argument, finds the default view and,
 * unless NoDefaultSearch is set, stages a saved query and starts LoadContent. LoadContent rebuilds
 * the grid columns through LoadView and then awaits LoadData, first for 1000 rows and then for
 * 5000 at a time while each batch comes back full. LoadData fetches on a worker thread and swaps
 * in a new BindingList on the UI thread, and that list's ListChanged handler keeps the totals text
 * current. Selection changes fill SelectedRecords, which the delete and email actions read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using prironor.DataAccess;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.Converters;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Email;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Exceptions;
using prironor.Shared.Exceptions.CatchAndReport;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using System.Threading.Tasks;
using prironor.Shared.DTOs.ViewData;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.ViewModels.Workspace
{
    /// <summary>
    /// Derived classes supply the add, copy and edit actions and may override locking, email and
    /// delete; the workspace type passed to the constructor selects the data, views, default view
    /// and messages used throughout.
    /// </summary>
    public abstract class WorkspaceListViewModel : MtViewModelBase, IWorkspaceListViewModel
    {
        #region Fields
        
        int _workspaceDefaultViewId;
        BindingList<WorkspaceListDto> _mainListData = new BindingList<WorkspaceListDto>();
        bool _isRetrieveCancelled;
        bool _isRetrieveInProgress;
        string _gridMessageText;
        string _gridTotalsText;
        ViewDto _activeView;
        WorkspaceListDto _selectedRecord;
        int _currentRecordId;

        #endregion

        #region Constructors
        protected WorkspaceListViewModel(VmServicePkg svcPkg, WorkspaceTypeEnum workspaceType, 
            MessageToken actionMenuMessageToken, ISearchCriteriaService searchCriteriaSvc) : base(svcPkg)
        {
            // For Undefined or None the constructor stops here, leaving WorkspaceType, the message
            // token and SearchCriteriaSvc at their defaults.
            if(workspaceType == WorkspaceTypeEnum.Undefined || workspaceType == WorkspaceTypeEnum.None) return;

            WorkspaceType = workspaceType;
            ActionMenuMessageToken = actionMenuMessageToken;
            ActiveView = null;
            SearchCriteriaSvc = searchCriteriaSvc;
        }
        #endregion

        #region Properties

        MessageToken ActionMenuMessageToken { get; }
        public MtGrid MainGridViewReference { get; set; }
        public Image WorkspaceImage { get; set; }

        WorkspaceTypeEnum WorkspaceType { get; }
        protected ISearchCriteriaService SearchCriteriaSvc { get; }
        public string CurrentCriteriaKey { get; protected set; }

        public bool IsRetrieveInProgress
        {
            get => _isRetrieveInProgress;
            set => SetValue(ref _isRetrieveInProgress, value, false, nameof(IsRetrieveInProgress));
        }
        public string GridMessageText
        {
            get
            {
                // Bindings get an empty string instead of null before any message is set.
                return _gridMessageText ?? "";
            }
            set => SetValue(ref _gridMessageText, value, false, nameof(GridMessageText));
        }
        public string GridTotalsText
        {
            get => _gridTotalsText;
            set => SetValue(ref _gridTotalsText, value, false, nameof(GridTotalsText));
        }

        public bool NoDefaultSearch { get; set; }

        public ViewDto ActiveView
        {
            get => _activeView;
            set
            {
                // A non-null view with the same ViewId as the current one is ignored even when it
                // is a different instance; for example, reloading view 7 while view 7 is active
                // raises nothing. Null always reaches SetValue.
                if (value != null && (value.ViewId == ActiveView?.ViewId)) return;
                SetValue(ref _activeView, value, false, nameof(ActiveView));
                RaisePropertyChanged(nameof(ActiveViewName));
            }
        }
        public string ActiveViewName
        {
            // Shows "View: (None)" when no view is active.
            get { return $"View: {ActiveView?.ViewName ?? "(None)"}"; }
        }

        public BindingList<WorkspaceListDto> MainListData
        {
            get => _mainListData;
            set
            {
                // Rows added to or removed from the list later (a saved Add or Copy) change the
                // totals too.
                if (_mainListData != null) _mainListData.ListChanged -= MainListData_ListChanged;
                // The handler moves from the old list to the new one around SetValue, so a
                // replaced list no longer touches the totals.
                SetValue(ref _mainListData, value, false, nameof(MainListData));
                if (_mainListData != null) _mainListData.ListChanged += MainListData_ListChanged;
                // Swapping the list changes the record count, so the totals text is rebuilt right
                // away.
                SetGridTotals();
            }
        }
        public WorkspaceListDto SelectedRecord
        {
            get => _selectedRecord;
            set => SetValue(ref _selectedRecord, value, false, nameof(SelectedRecord));
        }

        /// <summary>
        /// Stays null until the first OnListSelectionChanged, which replaces it with a new list on
        /// every call.
        /// </summary>
        public List<WorkspaceListDto> SelectedRecords { get; private set; }
        public int CurrentRecordId
        {
            get => _currentRecordId;
            private set => SetValue(ref _currentRecordId, value, false, nameof(CurrentRecordId));
        }

        #endregion

        #region Init

        protected override IResult OnInitialize(object[] args)
        {
            // The first argument has to be the grid; otherwise initialization ends with an
            // invalid-argument error and nothing is loaded.
            if (!CheckArgs(args, typeof(MtGrid))) return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            MainGridViewReference = (MtGrid)args[0];

            var defaultView = GetDefaultView();
            if (defaultView != null)
            {
                // With NoDefaultSearch only the columns are built; LoadView also clears the list,
                // so no data is shown until LoadContent is called.
                if (NoDefaultSearch)
                {
                    LoadView(defaultView);
                }
                else
                {
                    // Get the default view and its search criteria and use it if no context search is active.
                    // Use the default search instead.
                    if (string.IsNullOrEmpty(CurrentCriteriaKey))
                    {
                        // A view with its own saved query stages that query; SetViewQuery itself
                        // falls back to the default saved query if staging is cancelled.
                        if (defaultView.QueryId > 0)
                            SetViewQuery(defaultView.QueryId);
                        else
                            SetDefaultSavedQuery();
                    }

                    // LoadView has not run yet on this path, so LoadContent's default reloadView
                    // builds the columns before loading.
                    LoadContent(defaultView);
                }
            }

            // LoadContent is async void, so this line runs once LoadContent reaches its first
            // await and does not wait for the batches to arrive.
            SelectedRecord = MainListData?.FirstOrDefault();

            return new Ok();
        }
        #endregion

        #region Actions

        public virtual bool LockRecord(int recordId, string recordName)
        {
            return SecuritySvc.LockRecord(WorkspaceType, recordId, recordName);
        }
        public virtual void UnlockRecord(int recordId)
        {
            SecuritySvc.UnlockRecord(WorkspaceType, recordId);
        }

        protected List<EmailRecipientDto> GetEmailRecipients()
        {
            var emailRecipients = new List<EmailRecipientDto>();
            // Builds one recipient per selected row from its name and email address; the result is
            // empty when nothing has been selected yet.
            if(SelectedRecords != null)
            foreach (var selectedRecord in SelectedRecords)
            {
                emailRecipients.Add(new EmailRecipientDto()
                {
                    RecordId = selectedRecord.RecordId,
                    ToName = selectedRecord.SearchName,
                    ToAddress = selectedRecord.EmailAddress,
                    IsError = false
                });
            }

            return emailRecipients;
        }
        public virtual void SendEmail()
        {
            throw new NotImplementedException($"{nameof(SendEmail)} is not implemented on {this}");
        }
        /// <summary>
        /// Reads the selection straight from the grid instead of from SelectedRecords.
        /// </summary>
        public virtual List<WorkspaceListDto> GetEmailListRecords()
        {
            return MainGridViewReference.GetSelectedDtos<WorkspaceListDto>();
        }
        public abstract void CopySelectedRecord();
        public abstract void EditSelectedRecord();
        public abstract void AddRecord();

        public void OpenWebsite()
        {
            // Without a single selected record there is nothing to look up.
            if (SelectedRecord == null) return;
            var result = DataSvc.Command(new GetWebsiteCommand(WorkspaceType, SelectedRecord.RecordId));
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return;
            }

            var website = result.OkReturnValue.ToString();
            // An empty website string produces a notice instead of starting a process.
            if (string.IsNullOrEmpty(website))
            {
                Messenger.Default.Send(new NotificationOkMessage("This record does not have an assigned website."));
                return;
            }

            ProcessHelper.CreateUriOpenProcess(website).Start();
        }
        public virtual int DeleteSelectedRecords()
        {
            var result = 0;
            // SelectedRecords stays null until the first selection change, so nothing is deleted
            // if no row was ever selected.
            if (SelectedRecords == null || !SelectedRecords.Any()) return result;

            // When InputSvc.DeleteRecords returns false for this count, nothing is deleted and 0
            // is returned.
            if (!InputSvc.DeleteRecords(SelectedRecords.Count)) return result;

            SetBusyOn();
            try
            {
                foreach (var record in SelectedRecords)
                {
                    var deleteResult = DataSvc.Delete(record);
                    // The loop stops at the first failed delete. Records deleted before it stay
                    // deleted and removed from the list, and the method returns 0.
                    if (deleteResult.IsError)
                    {
                        ExceptionSvc.HandleErrorResult(deleteResult);
                        return 0;
                    }

                    result++;
                    // Removing a row raises ListChanged with ItemDeleted, which refreshes the
                    // totals text.
                    MainListData.Remove(record);
                }
            }
            finally
            {
                // Runs on the early return as well, so the busy state is always paired with
                // SetBusyOn.
                SetBusyOff();
            }

            return result;
        }

        public void OnListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            // Selection events are ignored until OnInitialize has stored the grid.
            if (MainGridViewReference == null) return;

            SelectedRecords = new List<WorkspaceListDto>();
            foreach (GridViewRowInfo gridViewRowInfo in selectedRows)
            {
                // The as-cast adds null for a row bound to anything else, and that null still
                // counts toward the selection count.
                SelectedRecords.Add(gridViewRowInfo.DataBoundItem as WorkspaceListDto);
            }

            // The action menu receives the selection count through its own token.
            Messenger.Default.Send(
                new WorkspaceRowSelectionChangedMessage(SelectedRecords.Count),
                ActionMenuMessageToken);

            // Exactly one selected row sets the current record; zero or several rows clear both
            // CurrentRecordId and SelectedRecord.
            if (SelectedRecords.Count == 1)
            {
                var record = SelectedRecords[0];
                if (CurrentRecordId != record.RecordId)
                {
                    CurrentRecordId = record.RecordId;
                }

                SelectedRecord = record;
            }
            else
            {
                CurrentRecordId = 0;
                SelectedRecord = null;
            }

            // The totals text includes the selected count, so it is rebuilt on every selection
            // change.
            SetGridTotals();
        }

        public async void LoadContent(ViewDto view, bool reloadView = true)
        {
            // A null argument reloads the active view; when both are null, the notice at the end
            // is shown instead.
            if (view == null) view = ActiveView;
            if (view != null)
            {
                Log.Debug($"View Hash: {view.GetHashCode()}");
                ActiveView = view;
                Log.Debug($"Loading {WorkspaceType} content. ActiveView: {ActiveView.ViewName}...");
                // Reset before each load, so "Partial Results" only shows for the load in which
                // cancellation was flagged.
                _isRetrieveCancelled = false;
                try
                {
                    // Reloading the view rebuilds the columns and clears the list before any data
                    // arrives.
                    if (reloadView)
                        LoadView(view);

                    IsRetrieveInProgress = true;

                    // Load the first batch of data.
                    // This might be the only batch, depending on the record count.
                    var limit = 1000;
                    await LoadData(limit, 0);

                    // Does the user want to completely retrieve
                    // the remaining number of records and 
                    // were there enough records to call a second batch.
                    var totalRequested = limit;

                    // Another batch is requested only while the list holds exactly as many rows as
                    // were requested, so the last batch came back full. For example, 1000 rows
                    // lead to 5000 more at offset 1000 (totalRequested becomes 6000); if the list
                    // then holds 6000, the next request uses offset 6000; if it holds 4200, the
                    // loop stops.
                    while (MainListData?.Count == totalRequested &&
                        !_isRetrieveCancelled)
                    {
                        // Get the next batch of data.
                        limit = 5000;
                        await LoadData(limit, totalRequested);
                        totalRequested += limit;
                    }
                }
                catch (Exception ex)
                {
                    // Errors from any batch are reported here instead of escaping, because an
                    // async void method has no caller to catch them.
                    ExceptionSvc.HandleException(ex);
                }
                finally
                {
                    // These steps run after success, failure or cancellation: they clear the
                    // retrieving state, set the final totals text, broadcast the loaded list on
                    // the workspace type's token, and optionally focus the search box.
                    IsRetrieveInProgress = false;
                    SetGridTotals();
                    Messenger.Default.Send(new WorkspaceListLoadedMessage((int)WorkspaceType, CurrentCriteriaKey, MainListData), (int)WorkspaceType);
                    SetFocusToSearchBox();
                }

                return;
            }

            Messenger.Default.Send(new NotificationOkMessage(
                "Data cannot be displayed until a View is selected or a default view is specified."));
        }

        public void SetCriteriaKey(string criteriaKey)
        {
            // The key is read by the next LoadData; OnInitialize skips staging a saved query when
            // the key is already set.
            CurrentCriteriaKey = criteriaKey;
        }
        protected void RefreshListRecord(WorkspaceListDto record)
        {
            // The record and the list travel together on the workspace type's token, for whichever
            // handler refreshes that row.
            var msg = new WorkspaceListRefreshRecordMessage(record, MainListData, true);
            Messenger.Default.Send(msg, WorkspaceType);
        }

        public void SetViewQuery(int queryId)
        {
            // A cancelled staging falls back to the default saved query, an error is reported and
            // leaves the current key unchanged, and success stores the returned value as the new
            // criteria key.
            var result = SearchCriteriaSvc.StageSpecificSavedQuery(queryId, WorkspaceType);
            if (result.IsCancel)
            {
                SetDefaultSavedQuery();
            }
            else if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
            }
            else
            {
                CurrentCriteriaKey = result.OkReturnValue.ToString();
            }
        }
        void LoadView(ViewDto viewDto)
        {
            Log.Debug($"Loading {WorkspaceType} view \"{viewDto.ViewName}\" Id: {viewDto.ViewId}");
            try
            {
                // Layout is suspended while the list is cleared and the columns are rebuilt, so
                // the grid redraws once.
                MainGridViewReference.SuspendLayout();
                
                MainListData?.Clear();
                MainGridViewReference.CreateViewColumns(viewDto);
                MainGridViewReference.ResumeLayout();

                // Set after the columns are built; the ActiveView setter ignores it when the
                // ViewId has not changed.
                ActiveView = viewDto;
            }
            catch (Exception ex)
            {
                // Exceptions are reported on the UI thread.
                ParentControl.ChangeUiThread(() => { ExceptionSvc.HandleException(ex); });
            }
        }

        Task LoadData(int limit, int offset, string criteriaKey = null)
        {
            // If the offset is zero, this is the first batch.
            var isInitialBatch = offset == 0;
            // First batch usually happens at initial page load and after the user completely retrieves all records (not just the first 1000).
            // In both cases, we start with a busy screen and display 1000 records asap.

            Log.Debug($"Retrieving {WorkspaceType.ToString()} data... Workspace: {(int)WorkspaceType} Key: \"{CurrentCriteriaKey ?? "None"}\" View: {ActiveView.ViewId} ");
            
            // The selection is cleared for every batch, including appended ones.
            SelectedRecord = null;
            if (isInitialBatch)
            {
                // Only the first batch clears the list and shows the busy screen; later batches
                // append to the rows already loaded.
                MainListData?.Clear();
                SetBusyOn();
            }

            if (criteriaKey == null)
                criteriaKey = CurrentCriteriaKey;

            // Await not needed because it's okay for the grid to update as continuation tasks run.
            // No deadlock. However, do not chain LINQ or IEnumerable iterators to a continuation task.
            // The task's thread will have a different synchronization context as soon as IEnumerable enters the picture.
            return Task.Run(() =>
            {
                try
                {
                    Log.Debug("Get collection for Criteria Key " + criteriaKey + " and convert to list...");
                    var collection = DataSvc.GetCollection<WorkspaceListDto>( 
                        (int)WorkspaceType, criteriaKey, ActiveView.ViewId, limit, offset, DataSvc.CurrentUserId);
                    Log.Debug($"Retrieved {collection.Count} records.");

                    // Get a new list, so any currently bound list is not modified directly.
                    var newList = MainListData?.ToList() ?? new List<WorkspaceListDto>();
                    // New rows follow the existing ones, so offset-based batches keep server
                    // order.
                    newList.AddRange(collection);

                    // Change the main list on the UI thread.
                    ParentControl.ChangeUiThread(() =>
                    {
                        // Going through the MainListData setter moves the ListChanged handler to
                        // the new list and rebuilds the totals.
                        MainListData = new BindingList<WorkspaceListDto>(newList);
                    });
                    SetGridTotals();
                }
                catch (Exception ex)
                {
                    ParentControl.ChangeUiThread(() => { ExceptionSvc.HandleException(ex); });
                }
                finally
                {
                    // Busy is turned off only for the batch that turned it on.
                    if (isInitialBatch)
                        SetBusyOff();
                }
            });
        }
        void MainListData_ListChanged(object sender, ListChangedEventArgs e)
        {
            // An edited row does not change any count, so only adds, removals and resets rebuild
            // the totals.
            if (e.ListChangedType != ListChangedType.ItemChanged) SetGridTotals();
        }

        void SetGridTotals()
        {
            // The prefix is "Retrieving" during a load, "Partial Results" after a cancelled one,
            // and "Total Records" otherwise; for example, 7200 rows with one selected give "Total
            // Records: 7200   Selected: 1".
            var actionPrefix = IsRetrieveInProgress ? "Retrieving" :
                _isRetrieveCancelled ? "Partial Results" : "Total Records";

            var elipses = IsRetrieveInProgress ? "..." : "";

            var selectedCount = SelectedRecords?.Count ?? 0;
            var recordCount = MainListData?.Count ?? 0;
            // The counts are captured before the text is handed to the UI thread; with no
            // ParentControl the text is not updated.
            ParentControl?.ChangeUiThread(() =>
            {
                GridTotalsText = $"{actionPrefix}: {recordCount}{elipses}   Selected: {selectedCount}";
            });
        }

        ViewDto GetDefaultView()
        {
            Log.Debug($"Loading {WorkspaceType.ToString()} default view...");
            // Maps the workspace type to its built-in default view id. An unknown type is
            // reported, but the search still continues with the Undefined id.
            switch (WorkspaceType)
            {
                case WorkspaceTypeEnum.Members:
                    _workspaceDefaultViewId = WorkspaceDefaultViewId.MembershipList;
                    break;

                case WorkspaceTypeEnum.Groups:
                    _workspaceDefaultViewId = WorkspaceDefaultViewId.GroupList;
                    break;

                case WorkspaceTypeEnum.Activities:
                    _workspaceDefaultViewId = WorkspaceDefaultViewId.ActivityList;
                    break;

                case WorkspaceTypeEnum.MemberDocuments:
                    _workspaceDefaultViewId = WorkspaceDefaultViewId.MemberDocuments;
                    break;

                case WorkspaceTypeEnum.GroupDocuments:
                    _workspaceDefaultViewId = WorkspaceDefaultViewId.GroupDocuments;
                    break;

                default:
                    _workspaceDefaultViewId = WorkspaceDefaultViewId.Undefined;
                    ExceptionSvc.HandleException(new ArgumentOutOfRangeException(nameof(WorkspaceType),
                        (int)WorkspaceType, "Unknown workspace type."));
                    break;
            }
                
            List<ViewDto> views;
            try
            {
                // A failure to fetch views is reported as a NoDataException and yields no default
                // view.
                views = DataSvc.GetCollection<ViewDto>(WorkspaceType).ToList(); 
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(new NoDataException(
                    "There are no available views to use for data display.", ex));
                return null;
            }

            // The order of choice is a view flagged IsDefault, then the built-in default id, then
            // the first view returned; an empty list is reported and yields null.
            var defaultView = views.FirstOrDefault(p => p.IsDefault);
            if (defaultView == null)
            {
                defaultView = views.FirstOrDefault(p => p.ViewId == _workspaceDefaultViewId);
                if (defaultView == null)
                {
                    defaultView = views.FirstOrDefault();
                    if (defaultView == null)
                    {
                        ExceptionSvc.HandleException(new Exception(
                            "No view exists for displaying data. Please create a new view or contact support."));
                        return null;
                    }
                }
            }
            return defaultView;
        }

        void SetDefaultSavedQuery()
        {
            var result = SearchCriteriaSvc.StageDefaultSavedQuery(WorkspaceType);
            // An error leaves the current criteria key unchanged.
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
            }
            else
            {
                CurrentCriteriaKey = result.OkReturnValue.ToString();
            }
        }

        void SetFocusToSearchBox()
        {
            var useSearch = false;
            // Only Activities, Groups and Members consult a start-in-search preference; other
            // workspace types never move focus.
            switch (WorkspaceType)
            {
                case WorkspaceTypeEnum.Activities:
                    useSearch = DataSvc.GetPreference(Preference.ActivitiesStartInSearch).BoolValueDisplay;
                    break;
                case WorkspaceTypeEnum.Groups:
                    useSearch = DataSvc.GetPreference(Preference.GroupsStartInSearch).BoolValueDisplay;
                    break;
                case WorkspaceTypeEnum.Members:
                    useSearch = DataSvc.GetPreference(Preference.MembersStartInSearch).BoolValueDisplay;
                    break;
            }

            if(useSearch)
                Messenger.Default.Send(new WorkspaceListFocusSearchBoxMessage(), WorkspaceType);
        }

        #endregion
    }
}
