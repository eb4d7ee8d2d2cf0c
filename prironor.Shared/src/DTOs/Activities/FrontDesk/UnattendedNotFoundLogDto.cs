/*
 * Describes one not-found log row for the unattended entry station screen: which user searched, in
 * which activity, when, and for what value. The class attributes tie it to two stored procedures,
 * and each property's DbColumn attribute maps it to a result column, with Id marked as the key.
 * The three ids are hidden with Browsable(false). The date, search value, user and activity get
 * grid headers through DisplayName, together with widths or a datetime display type. The user and
 * activity names are flagged IgnoreOnUpdate.
 */
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using System;

namespace prironor.Shared.DTOs.Activities.FrontDesk {
    /// <summary>
    /// class returned to call not found logs in new Unattended Entry Station Management screen
    /// </summary>
    [StoredProcedureGetMultiple("sp_ACT_GetNotFoundLogs"),
     StoredProcedureUpdate("sp_ACT_ModifyNotFoundLog")]
    public class UnattendedNotFoundLogDto : DtoBase {

        #region Private Properties
        /// <summary>
        /// Backing fields; every setter below goes through SetValue from DtoBase.
        /// </summary>
        private int _id;
        private int _userSecId;
        private int _activityId;
        private DateTime _searchDate;
        private string _searchValue;
        private string _userName;
        private string _activityName;
        #endregion

        #region Public Properties

        // key
        [DbColumn("id", IsKey = true), System.ComponentModel.Browsable(false)]
        public int Id {
            get {
                return _id;
            }

            set {
                SetValue(ref _id, value);
            }
        }

        // hide on all
        [DbColumn("user_sec_id"), System.ComponentModel.Browsable(false)]
        public int UserSecId {
            get {
                return _userSecId;
            }

            set {
                SetValue(ref _userSecId, value);
            }
        }

        // hide on all
        [DbColumn("act_id"), System.ComponentModel.Browsable(false)]
        public int ActivityId {
            get {
                return _activityId;
            }

            set {
                SetValue(ref _activityId, value);
            }
        }

        [DbColumn("search_datetime"),
         GridColumnDisplayType(ColumnDisplayTypeEnum.datetime),
         System.ComponentModel.DisplayName("Log Date")]
        public DateTime SearchDate {
            get {
                return _searchDate;
            }

            set {
                SetValue(ref _searchDate, value);
            }
        }

        [DbColumn("search_value"),
        GridColumnWidth(80),
         System.ComponentModel.DisplayName("Search Value")]
        public string SearchValue {
            get {
                return _searchValue;
            }

            set {
                SetValue(ref _searchValue, value);
            }
        }

        // not updatable, display only
        [DbColumn("user_sec_name", IgnoreOnUpdate = true),
        GridColumnWidth(80),
         System.ComponentModel.DisplayName("User")]
        public string UserName {
            get {
                return _userName;
            }

            set {
                SetValue(ref _userName, value);
            }
        }

        // not updatable, display only
        [DbColumn("act_name", IgnoreOnUpdate = true),
        GridColumnWidth(250),
         System.ComponentModel.DisplayName("Activity")]
        public string ActivityName {
            get {
                return _activityName;
            }

            set {
                SetValue(ref _activityName, value);
            }
        }
        #endregion
    }
}
