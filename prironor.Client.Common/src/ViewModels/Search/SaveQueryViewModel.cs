/*
 * Saves the current search criteria as a named query for one workspace type. OnInitialize loads
 * the saved queries and, if the current query is among them, selects it and copies its name and
 * default flag into the edit fields. SaveData either replaces the selected query by deleting it
 * and writing a new record, or creates a new query. It clears other defaults when needed, writes
 * the query, and then writes each criterion with the query's id. Finally, the new query is stored
 * back into the view data.
 */
using System.ComponentModel;
using System.Linq;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Queries;
using System.ComponentModel.DataAnnotations;

namespace prironor.Client.Common.ViewModels.Search
{
    public class SaveQueryViewModel : MtViewModelBase
    {
        //========================================================
        // Private Fields
        //========================================================
        private readonly ViewDataSaveQueryDto _viewData;
        /// <summary>
        /// Cast once from the current query's WorkspaceTypeId and then used for both loading and
        /// new records.
        /// </summary>
        private readonly WorkspaceTypeEnum _workspaceType;
        
        private BindingList<SavedQueryDto> _savedQueryCollection;
        private SavedQueryDto _selectedQueryDto;
        private string _newQueryName;
        private bool _isDefaultQuery;
        private bool _isCancel;




        //========================================================
        // Constructor
        //========================================================
        public SaveQueryViewModel(VmServicePkg svcPkg, ViewDataSaveQueryDto viewData) : base(svcPkg)
        {
            _viewData = viewData;
            _workspaceType = (WorkspaceTypeEnum)_viewData.CurrentQuery.WorkspaceTypeId;
        }
        
        
        
        //========================================================
        // Public Properties
        //========================================================
        public bool IsSaveDataAllowed => SelectedQueryDto != null || NewQueryName != null;

        public BindingList<SavedQueryDto> SavedQueryCollection
        {
            get => _savedQueryCollection;
            set => SetValue(ref _savedQueryCollection, value);
        }

        public SavedQueryDto SelectedQueryDto
        {
            get => _selectedQueryDto;
            set
            {
                if (SetValue(ref _selectedQueryDto, value))
                {
                    RaisePropertyChanged(() => IsSaveDataAllowed);
                }
            }
        }

        [MaxLength(30)]
        public string NewQueryName
        {
            get => _newQueryName;
            set
            {
                if (SetValue(ref _newQueryName, value))
                {
                    RaisePropertyChanged(() => IsSaveDataAllowed);
                }
            }
        }

        public bool IsDefaultQuery
        {
            get => _isDefaultQuery;
            set => SetValue(ref _isDefaultQuery, value);
        }

        public bool IsCancel
        {
            get => _isCancel;
            set => SetValue(ref _isCancel, value);
        }

        


        //========================================================
        // Protected Methods
        //========================================================
        protected override IResult OnInitialize(object[] args)
        {
            var currentQueryId = _viewData.CurrentQuery.QueryId;

            try
            {
                // The async load is waited on, so this call blocks. An exception raised inside the
                // task reaches the catch below, which turns it into a DbError.
                var saveCollectionTask = DataSvc.GetCollectionAsync<SavedQueryDto>(_workspaceType);
                saveCollectionTask.Wait();
                SavedQueryCollection = saveCollectionTask.Result;
            }
            catch (System.Exception exception)
            {
                return new DbError(exception);
            }

            // Only a positive QueryId is looked up. Copying the selected name into NewQueryName
            // means SaveData takes the overwrite path unless the user changes the name.
            if (currentQueryId > 0)
            {
                var queryDto = SavedQueryCollection.FirstOrDefault(p => p.QueryId == currentQueryId);
                if (queryDto != null)
                {
                    SelectedQueryDto = queryDto;
                    NewQueryName = SelectedQueryDto.QueryName;
                    IsDefaultQuery = SelectedQueryDto.IsDefault;
                }
            }
            
            return new Ok();
        }

        
        
        //========================================================
        // Public Methods
        //========================================================
        public bool SaveData()
        {
            SavedQueryDto queryDto = null;
            SavedQueryDto deletedQueryDto = null;
            IResult result;

            // A matching name, or no name with a query selected, means overwrite: the old record is
            // deleted and a new one written in its place, keeping its default flag.
            if (SelectedQueryDto != null && (NewQueryName == null || SelectedQueryDto.QueryName == NewQueryName))
            {
                // Declining the overwrite prompt returns false before anything is deleted or
                // written.
                if (!InputSvc.OverwriteRecord(SelectedQueryDto.QueryName)) return false;
                
                queryDto = new SavedQueryDto
                {
                    IsDefault = SelectedQueryDto.IsDefault,
                    QueryName = SelectedQueryDto.QueryName,
                    IsUserDefined = true,
                    WorkspaceTypeId = (int) _workspaceType,
                    QueryTypeId = (int)_viewData.SearchType
                };

                // The selected record is deleted before its replacement is written further down,
                // and it is kept as deletedQueryDto so the default-clearing loop skips it.
                result = DataSvc.Delete(SelectedQueryDto);

                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }
                deletedQueryDto = SelectedQueryDto;
            }
            else if (NewQueryName != null)
            {
                queryDto = new SavedQueryDto
                {
                    IsDefault = IsDefaultQuery,
                    QueryName = NewQueryName,
                    QueryTypeId = (int)_viewData.SearchType,
                    IsUserDefined = true,
                    WorkspaceTypeId = (int) _workspaceType
                };
            }

            // Stays -1 unless a query record is written and its QueryId is positive afterwards;
            // the criteria are written with whatever id this ends up holding.
            var queryId = -1;
            if (queryDto != null)
            {
                // With the check box set, the new query becomes the only default. With it unset,
                // an overwritten query keeps the old record's flag. For example, overwriting a
                // default query with the box unset keeps it default.
                if (IsDefaultQuery)
                {
                    if (SavedQueryCollection?.Count > 0)
                    {
                        // Skips the deleted record and any record with the new query's id. Each
                        // cleared default is written at once, and the method stops at the first
                        // failure.
                        foreach (var item in SavedQueryCollection.Where(p => p.IsDefault && !(p.QueryId == queryDto.QueryId) && p != deletedQueryDto))
                        {
                            item.IsDefault = false;
                            result = DataSvc.Update(item);
                            if (result.IsError)
                            {
                                ExceptionSvc.HandleErrorResult(result);
                                return false;
                            }
                        }
                    }
                    queryDto.IsDefault = true;
                }

                result = DataSvc.Update(queryDto);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }

                if (queryDto.QueryId > 0) queryId = queryDto.QueryId;
            }

            //Will set the Boolean operator to null as it is not needed for the last entry.
            var highestSequence = _viewData.UserCriteriaCollection.OrderBy(p => p.Sequence).LastOrDefault();
            // The last criterion by Sequence, which is null when there are no criteria, is changed
            // on the caller's own object.
            if (highestSequence != null)
            {
                highestSequence.BooleanOperator = null;
            }

            // Criteria are written in Sequence order, each copied into a new QueryCriteriaDto; the
            // first failed write ends the method with false.
            foreach (var item in _viewData.UserCriteriaCollection.OrderBy(p => p.Sequence))
            {
                var query = new QueryCriteriaDto
                {
                    QueryId = queryId,
                    Lparen = item.Lparen,
                    ColumnId = item.ColumnId,
                    ColumnDisplayName = item.ColumnDisplayName,
                    Sequence = item.Sequence,
                    Operator = item.Operator,
                    DataValue = item.DataValue,
                    DataValueDisplay = item.DataValueDisplay,
                    Rparen = item.Rparen,
                    BooleanOperator = item.BooleanOperator,
                };

                result = DataSvc.Update(query);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }
            }

            // The view data now refers to the newly built query, or to null when no query record
            // was built.
            _viewData.CurrentQuery = queryDto;

            return true;
        }
    }
}
