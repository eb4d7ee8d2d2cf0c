/*
 * Shows a single-choice drop-down for one criteria column, picking an integer-valued or
 * string-valued view model from the column's criteria type. InitializeStart checks the
 * ColumnDetailDto argument, chooses the view model through GetViewModel and initializes it;
 * InitializeDataBindings binds the options and selected value on whichever of the two types was
 * created, and InitializeValidation requires a selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.AdvCriteria
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AdvCriteriaDropDownUserControl : MtAdvCriteriaUserControlBase
    {
        public AdvCriteriaDropDownUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #region Protected

        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(ColumnDetailDto)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            var columnDetail = (ColumnDetailDto)args[0];

            // GetViewModel throws for unsupported criteria types, so such a column ends
            // InitializeStart with an exception instead of an error result.
            SourceVm = GetViewModel(columnDetail);
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            // Both branches bind the same members and differ only in the concrete view model, so
            // each lambda reads OptionList and SelectedOption from its own type.
            if (SourceVm is ViewModels.AdvCriteria.AdvCriteriaDropDownIntViewModel vmInt)
            {
                BindingService.Set(ddDropdown, "DataSource", vmInt, () => vmInt.OptionList, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, true);
                ddDropdown.DisplayMember = "DisplayValueProperty";
                // SelectedValue is bound to SelectedOption with OnPropertyChanged, so a choice
                // made in the list is written to the view model as the property changes.
                BindingService.Set(ddDropdown, "SelectedValue", vmInt, () => vmInt.SelectedOption, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, true);
            }
            else if (SourceVm is ViewModels.AdvCriteria.AdvCriteriaDropDownStringViewModel vmString)
            {
                BindingService.Set(ddDropdown, "DataSource", vmString, () => vmString.OptionList, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, true);
                ddDropdown.DisplayMember = "DisplayValueProperty";
                BindingService.Set(ddDropdown, "SelectedValue", vmString, () => vmString.SelectedOption, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, true);
            }
            else
            {
                // Reached when SourceVm is neither drop-down view model, for example when
                // InitializeStart did not set it.
                return new AppError("Unable to create criteria dropdown viewmodels.");
            }
            return new Ok();
        }

        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            var newRule = new ValidationRule()
            {
                TargetControl = ddDropdown,
                ErrorMessage = @"Please select a value.",
                ValidationTest = () =>
                {
                    if (ddDropdown.SelectedItem == null)
                    {
                        return false;
                    }

                    return true;
                }
            };
            rules.Add(newRule);

            return new Ok();
        }

        #endregion

        IAdvancedCriteriaViewModelBase GetViewModel(ColumnDetailDto columnDetail)
        {
            // The criteria type id, with CustomFieldEntryTypeEnum.Any, is turned into a data-entry
            // type; only ListInt and ListString have a drop-down view model here.
            var type = AdvCriteriaType.GetDisplayType(columnDetail.CriteriaTypeId, CustomFieldEntryTypeEnum.Any);

            switch (type)
            {
                case AdvCriteriaType.DataEntryType.ListInt:
                    return new ViewModels.AdvCriteria.AdvCriteriaDropDownIntViewModel(VmSvcPkg, columnDetail);
                case AdvCriteriaType.DataEntryType.ListString:
                    return new ViewModels.AdvCriteria.AdvCriteriaDropDownStringViewModel(VmSvcPkg, columnDetail);
                default:
                    throw new ArgumentException("Unable to create a viewmodel for this CriteriaType.");
            }
        }
    }
}
