using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Services;

namespace prironor.Client.Common.Base
{
    /// <summary>
    /// Base for the basic search panels of the workspaces (members, groups, postings). Each search
    /// field of the derived view model is a property marked [Query] with the metadata table and
    /// column it filters: a text property gives a "begins with" criterion, a drop-down selection
    /// (a [Query] naming the list's value property) an equality criterion unless "(Any)", value 0,
    /// is chosen. Search stages the criteria under a new criteria key and asks the workspace list
    /// of the same type to load it.
    /// </summary>
    public abstract class WorkspaceSearchBasicViewModel : MtViewModelBase
    {
        private readonly QuerySearchTypeEnum _searchType;
        private readonly ViewDataOpenSearchDto _searchViewData;
        private readonly ISearchCriteriaService _searchCriteriaSvc;
        private List<ColumnDetailDto> _columnList;

        protected WorkspaceSearchBasicViewModel(VmServicePkg svcPkg, QuerySearchTypeEnum searchType, ViewDataOpenSearchDto searchViewData, ISearchCriteriaService searchCriteriaSvc) : base(svcPkg)
        {
            _searchType = searchType;
            _searchViewData = searchViewData;
            _searchCriteriaSvc = searchCriteriaSvc;
        }

        /// <summary>
        /// The saved query last loaded or saved from this panel; null until then.
        /// </summary>
        protected SavedQueryDto CurrentLoadedQueryDto { get; set; }

        protected WorkspaceTypeEnum WorkspaceType => (WorkspaceTypeEnum)_searchViewData.WorkspaceTypeId;

        #region Derived view model

        /// <summary>
        /// Clears every search field back to its default.
        /// </summary>
        public abstract void ResetQuery();

        /// <summary>
        /// Selects the default entry of each drop-down list.
        /// </summary>
        protected abstract void SetDefaultSelections();

        /// <summary>
        /// Lets the derived view model give a column its own operator before the criterion is
        /// staged.
        /// </summary>
        protected virtual void CheckConvertBasicOperator(ref string currentOperand, ColumnDetailDto columnDto)
        {
        }

        /// <summary>
        /// The reverse of CheckConvertBasicOperator: puts a reloaded operator back into the derived
        /// view model.
        /// </summary>
        protected virtual void CheckReloadBasicOperand(ColumnDetailDto columnDto, string operand)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stages the fields' criteria and sends the search to the workspace list of this type.
        /// </summary>
        public void Search(bool isAutoClose)
        {
            var criteriaKey = StageQuery();
            // A null key means staging failed and was reported, so no search is sent.
            if (string.IsNullOrEmpty(criteriaKey))
                return;

            Log.Debug("Execute basic search, key: \"" + criteriaKey + "\"");

            var request = new SearchRequestDto(_searchType, criteriaKey, isAutoClose);
            Messenger.Default.Send(new WorkspaceListSearchRequestMessage(request), WorkspaceType);
        }

        /// <summary>
        /// Opens the save-query dialog with the fields' criteria and returns the name of the
        /// current query.
        /// </summary>
        public string SaveQuery()
        {
            if (CurrentLoadedQueryDto == null)
            {
                CurrentLoadedQueryDto = new SavedQueryDto { WorkspaceTypeId = _searchViewData.WorkspaceTypeId };
            }

            var dto = new ViewDataSaveQueryDto(CurrentLoadedQueryDto, GetCriteriaCollection(null), _searchType);
            if (ViewSvc.OpenDialogWithParm("SaveQueryView", dto, ParentControl.FindForm()) == DialogResult.OK)
            {
                CurrentLoadedQueryDto = dto.CurrentQuery;
            }

            return CurrentLoadedQueryDto.QueryName;
        }

        /// <summary>
        /// Raised after a saved or last query's criteria are back in the fields.
        /// </summary>
        public event EventHandler OnQueryReloaded;

        /// <summary>
        /// Puts the criteria of a saved query back into the fields.
        /// </summary>
        public void LoadSpecificQuery(SavedQueryDto query)
        {
            if (query == null)
                return;

            try
            {
                var criteria = DataSvc.GetCollection<QueryCriteriaDto>(query.QueryId);
                ApplyCriteria(criteria);
                CurrentLoadedQueryDto = query;
                OnQueryReloaded?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
        }

        /// <summary>
        /// Puts the criteria of the last search back into the fields.
        /// </summary>
        public void ReloadQuery(BindingList<LastCriteriaDto> lastCriteriaList)
        {
            if (lastCriteriaList == null)
                return;

            try
            {
                ApplyCriteria(lastCriteriaList);
                OnQueryReloaded?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }
        }

        private string StageQuery()
        {
            var criteriaKey = _searchCriteriaSvc.GenerateCriteriaKey();
            BindingList<UserCriteriaDto> criteria;
            try
            {
                criteria = GetCriteriaCollection(criteriaKey);
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
                return null;
            }

            // StageQuery replaces the user's earlier staged criteria with these.
            var result = _searchCriteriaSvc.StageQuery(criteria, criteriaKey);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return null;
            }

            return criteriaKey;
        }

        /// <summary>
        /// One criterion per search field that has a value, joined with "And".
        /// </summary>
        private BindingList<UserCriteriaDto> GetCriteriaCollection(string criteriaKey)
        {
            var collection = new BindingList<UserCriteriaDto>();
            short sequence = 0;

            foreach (var (property, query) in GetQueryProperties())
            {
                var column = FindColumn(query);
                if (column == null || !TryGetCriterion(property, query, out var dataValue, out var display, out var operand))
                    continue;

                CheckConvertBasicOperator(ref operand, column);

                sequence += 1;
                collection.Add(new UserCriteriaDto
                {
                    CriteriaKey = criteriaKey,
                    WorkspaceTypeId = _searchViewData.WorkspaceTypeId,
                    ReportId = _searchViewData.ReportId,
                    DocumentId = _searchViewData.DocumentId,
                    QueryTypeId = (int)_searchType,
                    Sequence = sequence,
                    UserSecId = DataSvc.CurrentUserId,
                    ColumnId = column.ColumnId,
                    ColumnDisplayName = column.ColumnDisplayName,
                    Operator = operand,
                    DataValue = dataValue,
                    DataValueDisplay = display,
                    BooleanOperator = "And"
                });
            }

            // The last criterion joins to nothing.
            if (collection.Any())
                collection.Last().BooleanOperator = null;

            return collection;
        }

        private bool TryGetCriterion(PropertyInfo property, QueryAttribute query, out string dataValue, out string display, out string operand)
        {
            dataValue = null;
            display = null;
            operand = "=";
            var value = property.GetValue(this);

            if (value is string text)
            {
                if (string.IsNullOrWhiteSpace(text))
                    return false;

                operand = "LIKE";
                dataValue = text.Trim() + "%";
                display = text.Trim();
                return true;
            }

            if (value == null || string.IsNullOrEmpty(query.DtoListDataPropertyName))
                return false;

            // A drop-down selection: its value property; 0 or empty is the "(Any)" entry.
            var selected = value.GetType().GetProperty(query.DtoListDataPropertyName)?.GetValue(value);
            if (selected == null || selected.ToString() == string.Empty || selected.ToString() == "0")
                return false;

            dataValue = selected.ToString();
            display = value.GetType().GetProperty("DisplayValueProperty")?.GetValue(value)?.ToString() ?? dataValue;
            return true;
        }

        private void ApplyCriteria(IEnumerable<QueryCriteriaDto> criteria)
        {
            ResetQuery();

            foreach (var criterion in criteria)
            {
                foreach (var (property, query) in GetQueryProperties())
                {
                    var column = FindColumn(query);
                    if (column == null || (column.ColumnId != criterion.ColumnId && !string.Equals(column.ColumnName, criterion.ColumnName, StringComparison.OrdinalIgnoreCase)))
                        continue;

                    CheckReloadBasicOperand(column, criterion.Operator);
                    SetFieldValue(property, query, criterion.DataValue);
                }
            }
        }

        private void SetFieldValue(PropertyInfo property, QueryAttribute query, string dataValue)
        {
            if (property.PropertyType == typeof(string))
            {
                property.SetValue(this, dataValue?.TrimEnd('%'));
                return;
            }

            if (string.IsNullOrEmpty(query.DtoCollectionPropertyName) || string.IsNullOrEmpty(query.DtoListDataPropertyName))
                return;

            // The entry of the drop-down list whose value matches is selected.
            var list = GetType().GetProperty(query.DtoCollectionPropertyName)?.GetValue(this) as System.Collections.IEnumerable;
            var match = list?.Cast<object>().FirstOrDefault(p => p.GetType().GetProperty(query.DtoListDataPropertyName)?.GetValue(p)?.ToString() == dataValue);
            if (match != null)
                property.SetValue(this, match);
        }

        private IEnumerable<(PropertyInfo, QueryAttribute)> GetQueryProperties()
        {
            foreach (var property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var query = property.GetCustomAttribute<QueryAttribute>();
                if (query != null && property.CanRead && property.CanWrite)
                    yield return (property, query);
            }
        }

        private ColumnDetailDto FindColumn(QueryAttribute query)
        {
            if (_columnList == null)
            {
                _columnList = DataSvc.GetCollection<ColumnDetailDto>(_searchViewData.WorkspaceTypeId, ApplicationService.IsProfessionalVersion, ColumnDetailProcessType.Query).ToList();
            }

            return _columnList.FirstOrDefault(p => string.Equals(p.TableName, query.MetaDataTableName, StringComparison.OrdinalIgnoreCase)
                                                   && string.Equals(p.ColumnName, query.MetaDataColumnName, StringComparison.OrdinalIgnoreCase));
        }

        #endregion
    }
}
