/*
 * Chooses and prepares the criteria data-entry control for a column. GetCriteriaDataEntryControl
 * rejects a zero criteria type and asks AdvCriteriaType for the display category of the column's
 * CriteriaTypeId. It then hands off to one private builder per category, and each builder gets a
 * control from MefService and initializes it. When no control is produced, a not-implemented
 * notification goes out through the messenger, and a text criteria control is returned in place of
 * null.
 */
using System.ComponentModel.Composition;
using prironor.Client.Common.UserControls.AdvCriteria;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Notifications;
using prironor.Enum;
using prironor.Mvvm.Messenging;

namespace prironor.Client.Common.Services
{

    /// <summary>
    /// Exported under the interface, so MEF consumers that import
    /// IAdvancedCriteriaUserControlFactory receive this class.
    /// </summary>
    [Export(typeof(IAdvancedCriteriaUserControlFactory))]
    public class AdvancedCriteriaUserControlFactory : MtServiceBase, IAdvancedCriteriaUserControlFactory
    {
   
        /// <summary>
        /// The display category is looked up with CustomFieldEntryTypeEnum.Any, so only the
        /// column's criteria type id drives the choice of control.
        /// </summary>
        public IAdvancedCriteriaUserControl GetCriteriaDataEntryControl(ColumnDetailDto columnDetailDto)
        {
            // A zero criteria type marks a column that should never have been offered as criteria.
            // The full reason goes to the debug log, and a ProgramException with a shorter message
            // ends the call.
            if (columnDetailDto.CriteriaTypeId == 0)
            {
                Log.Debug("Invalid criteria type found for " + columnDetailDto.ColumnDisplayName + ".  This column should not be available as criteria.");
                throw new ProgramException("Unable to display criteria for " + columnDetailDto.ColumnDisplayName + ".");
            }

            IAdvancedCriteriaUserControl advancedCriteriaUC;
            var displayType = AdvCriteriaType.GetDisplayType(columnDetailDto.CriteriaTypeId, CustomFieldEntryTypeEnum.Any);
            switch (displayType)
            {
                // NumString covers the single-value types, and the exact id is matched again
                // inside GetNonListUserControl.
                case AdvCriteriaType.DataEntryType.NumString:
                    advancedCriteriaUC = GetNonListUserControl(columnDetailDto);
                    break;
                case AdvCriteriaType.DataEntryType.IntList:
                   advancedCriteriaUC = GetIntListViewModel(columnDetailDto);
                    break;
                case AdvCriteriaType.DataEntryType.StringList:
                    advancedCriteriaUC = GetStringListViewModel(columnDetailDto);
                   break;
                case AdvCriteriaType.DataEntryType.CheckBox:
                    advancedCriteriaUC = GetCheckBoxListViewModel(columnDetailDto);
                    break;
                // The no-entry and unknown categories both leave the control null, which triggers
                // the notification and the text-control fallback below.
                case AdvCriteriaType.DataEntryType.NoDataEntryNeeded:
                    advancedCriteriaUC = null;
                    break;
                default:
                    advancedCriteriaUC = null;
                    break;
            }

            // This test also catches a null returned by GetNonListUserControl for an id it has no
            // case for.
            if (advancedCriteriaUC == null)
            {
                Messenger.Default.Send(new NotificationNotImplemented(
                    "The Data Entry control for this CriteriaType is not defined."));
            }

            // Null-coalescing supplies the text criteria control whenever the switch or a builder
            // produced nothing.
            return advancedCriteriaUC ?? MefService.GetExportedValue<AdvCriteriaTextUserControl>();
        }

        /// <summary>
        /// Maps a single-value criteria type id to its control. For example, id 7 falls into the
        /// shared 2/7/9/11/12 case and yields an initialized double control. Ids with no case, such
        /// as 8 or anything above 13, leave the result null, and the caller then falls back to the
        /// text control.
        /// </summary>
        private IAdvancedCriteriaUserControl GetNonListUserControl(ColumnDetailDto columnDetail)
        {
            IAdvancedCriteriaUserControl advancedCriteriaUC = null;
            var criteriaTypeId = columnDetail.CriteriaTypeId;

            switch (criteriaTypeId)
            {
                // The text, date, date-time, time and date-range controls are initialized without
                // the column, while the drop-down and double controls receive the ColumnDetailDto.
                case 1:
                {
                    advancedCriteriaUC = MefService.GetExportedValue<AdvCriteriaTextUserControl>();
                    advancedCriteriaUC.Initialize();
                }
                    break;
                case 3:
                {
                    advancedCriteriaUC = MefService.GetExportedValue<AdvCriteriaDropDownUserControl>();
                    advancedCriteriaUC.Initialize(columnDetail);
                }
                    break;
                // Id 4 repeats id 3 exactly and produces the same drop-down control.
                case 4:  //also dropdown
                {
                    advancedCriteriaUC = MefService.GetExportedValue<AdvCriteriaDropDownUserControl>();
                    advancedCriteriaUC.Initialize(columnDetail);
                }
                    break;
                case 2:
                case 7:
                case 9:
                case 11:
                case 12:
                {
                    advancedCriteriaUC = MefService.GetExportedValue<AdvCriteriaDoubleUserControl>();
                    advancedCriteriaUC.Initialize(columnDetail);
                }
                    break;
                case 5:
                {
                    advancedCriteriaUC = MefService.GetExportedValue<AdvCriteriaDateUserControl>();
                    advancedCriteriaUC.Initialize();
                }
                    break;
                case 10:
                {
                    advancedCriteriaUC = MefService.GetExportedValue<AdvCriteriaDateTimeUserControl>();
                    advancedCriteriaUC.Initialize();
                }
                    break;
                case 6:
                {
                    advancedCriteriaUC = MefService.GetExportedValue<AdvCriteriaTimeUserControl>();
                    advancedCriteriaUC.Initialize();
                }
                    break;
                case 13:
                {
                    advancedCriteriaUC = MefService.GetExportedValue<AdvCriteriaDateRangeUserControl>();
                    advancedCriteriaUC.Initialize();
                }
                    break;
            }

            return advancedCriteriaUC;
        }


        /// <summary>
        /// The integer-list and string-list categories both build a drop-down control initialized
        /// with the column, and the two methods differ only in name.
        /// </summary>
        private IAdvancedCriteriaUserControl GetIntListViewModel(ColumnDetailDto columnDetail)
        {
            var advancedCriteriaUC = MefService.GetExportedValue<AdvCriteriaDropDownUserControl>();
            advancedCriteriaUC.Initialize(columnDetail);

            return advancedCriteriaUC;
        }

        private IAdvancedCriteriaUserControl GetStringListViewModel(ColumnDetailDto columnDetail)
        {
            var advancedCriteriaUC = MefService.GetExportedValue<AdvCriteriaDropDownUserControl>();
            advancedCriteriaUC.Initialize(columnDetail);

            return advancedCriteriaUC;
        }

        /// <summary>
        /// Check-box categories get a checked list box control initialized with the column.
        /// </summary>
        private IAdvancedCriteriaUserControl GetCheckBoxListViewModel(ColumnDetailDto columnDetail)
        {
            var advancedCriteriaUC = MefService.GetExportedValue<AdvCriteriaCheckedListBoxUserControl>();
            advancedCriteriaUC.Initialize(columnDetail);

            return advancedCriteriaUC;
        }
    }
}
