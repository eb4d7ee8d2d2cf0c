/*
 * Supplies the basic search criteria for the activity list: name, description and activity type.
 * Each [Query] attribute ties a property to a column that the base search class uses when it
 * builds and saves the criteria. OnInitialize loads the activity types and adds an "(Any)" entry
 * with id 0 at the top. It then selects the default entry. ResetQuery clears the text fields and
 * selects the default again.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prironor.Client.Common.Base;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Activities.ViewModels
{
    /// <summary>
    /// Basic search criteria for the activity list; each [Query] property maps a screen control to
    /// a table and column in the saved search criteria.
    /// </summary>
    public class ActivityListSearchBasicViewModel : WorkspaceSearchBasicViewModel
    {
        #region Backing Fields

        string _activityName;
        string _activityDescription;
        BindingList<ActivityTypeListDto> _activityTypeList;
        ActivityTypeListDto _selectedActivityType;

        #endregion

        #region Constructor

        public ActivityListSearchBasicViewModel(VmServicePkg svcPkg, ISearchCriteriaService searchCriteriaSvc, ViewDataOpenSearchDto searchViewData) :
            base(svcPkg, QuerySearchTypeEnum.SearchBasic, searchViewData, searchCriteriaSvc)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The beginning of the activity's name.
        /// </summary>
        [Query("e_activity", "act_name", nameof(ActivityName))]
        public string ActivityName
        {
            get { return _activityName; }
            set { SetValue(ref _activityName, value); }
        }

        /// <summary>
        /// The beginning of the activity's description.
        /// </summary>
        [Query("e_activity", "act_description", nameof(ActivityDescription))]
        public string ActivityDescription
        {
            get { return _activityDescription; }
            set { SetValue(ref _activityDescription, value); }
        }

        /// <summary>
        /// The activity types for the Type search dropdown.
        /// </summary>
        public BindingList<ActivityTypeListDto> ActivityTypeList
        {
            get { return _activityTypeList; }
            set { SetValue(ref _activityTypeList, value); }
        }

        /// <summary>
        /// The chosen instance from the ActivityTypeList collection.
        /// </summary>
        [Query("e_activity", "act_type_id", "ActivityTypeId", nameof(ActivityTypeList), nameof(SelectedActivityType))]
        public ActivityTypeListDto SelectedActivityType
        {
            get { return _selectedActivityType; }
            set { SetValue(ref _selectedActivityType, value); }
        }

        #endregion

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                ActivityTypeList = DataSvc.GetCollection<ActivityTypeListDto>();
                // The "(Any)" item with id 0 is added at the top of the list, before the default
                // selection is made.
                DropDownSvc.AddListItem(ActivityTypeList, "(Any)", 0, true, DropdownListPosition.Top);
                // Runs inside the try, so if the load fails or no item is flagged as default, the
                // exception becomes a DbError.
                SetDefaultSelections();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            return new Ok();
        }

        public override void ResetQuery()
        {
            ActivityName = null;
            ActivityDescription = null;
            // The type goes back to the default entry, not to null.
            SetDefaultSelections();
        }

        protected override void SetDefaultSelections()
        {
            // First throws when no item has IsDefaultProperty set.
            SelectedActivityType = ActivityTypeList.First(p => p.IsDefaultProperty);
        }

        #endregion
    }
}
