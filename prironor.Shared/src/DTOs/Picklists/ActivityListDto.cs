/*
 * Holds one activity row read by sp_LST_GetActivities: the id, name, optional start and end dates
 * and an enforce-dates flag, each mapped by a DbColumn attribute and stored through the base
 * class's SetValue. A dropdown string is built from the name and start date on first read and then
 * cached. The combo-box members forward to the id and that cached string, so the same object can
 * feed a dropdown.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;
using prironor.Shared;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.Picklists
{
    /// <summary>
    /// This is the Dto for both activity lookup and activity maintenance - as <br />
    /// the data that gets loaded in the lookup is the same data that gets loaded in maintenance.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetActivities")]
    public class ActivityListDto : DtoBase, ISystemListRecordDto, IActivityServiceActivityDto
    {
        private int _activityId;
        [DbColumn("id", IsKey = true)]
        public int ActivityId
        {
            get { return _activityId; }
            set { SetValue(ref _activityId, value); }
        }

        private string _activityName;
        [GridColumnWidth(150)]
        [DisplayName("Activity Name")]
        [DbColumn("act_name", EmptyStringIsNull = true)]
        public string ActivityName
        {
            get { return _activityName; }
            set { SetValue(ref _activityName, value); }
        }

        private DateTime? _activityStartDate;
        [GridColumnDisplayType(ColumnDisplayTypeEnum.FieldEditorDateNullable)]
        [DisplayName("Start Date")]
        [DbColumn("act_start_Date")]
        public DateTime? ActivityStartDate
        {
            get { return _activityStartDate; }
            set { SetValue(ref _activityStartDate, value); }
        }

        private DateTime? _activityEndDate;
        [GridColumnDisplayType(ColumnDisplayTypeEnum.FieldEditorDateNullable)]
        [DisplayName("End Date")]
        [DbColumn("act_end_Date")]
        public DateTime? ActivityEndDate
        {
            get { return _activityEndDate; }
            set { SetValue(ref _activityEndDate, value); }
        }

        /// <summary>
        /// Held as a bool here, while the DbColumn attribute declares a string database type for
        /// enforce_dates_ind.
        /// </summary>
        private bool _isEnforceDates;
        [DbColumn("enforce_dates_ind", DbType = typeof(string))]
        public bool IsEnforceDates
        {
            get { return _isEnforceDates; }
            set { SetValue(ref _isEnforceDates, value); }
        }

        private string _activityDropdownDisplay;
        public string ActivityDropdownDisplay
        {
            // Built once on first read and then kept. For the name Golf with a start date it
            // becomes "Golf (" plus the short date in the current culture plus ")"; with no start
            // date it is "Golf " with a trailing space. Later changes to the name or date do not
            // rebuild it; only setting this property to null makes the next read rebuild it.
            get { return _activityDropdownDisplay ?? (_activityDropdownDisplay = ActivityName + " " + (ActivityStartDate.HasValue ? "(" + ActivityStartDate.Value.ToShortDateString() + ")" : string.Empty)); }
            set { _activityDropdownDisplay = value; }
        }




        #region IComboBoxIntDto: For setting up combo-boxes

        public int DataValueProperty { get { return ActivityId; } set { ActivityId = value; } }
        public string DisplayValueProperty
        {
            // Reads and writes the cached dropdown text, so assigning here replaces whatever the
            // name and start date would produce.
            get { return ActivityDropdownDisplay; }
            set { ActivityDropdownDisplay = value; }
        }

        public bool IsDefaultProperty { get; set; }

        #endregion
    }
}
