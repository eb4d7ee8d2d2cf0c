/*
 * Edits a numeric advanced-criteria value with a spin control whose range, decimal places and
 * alignment come from the view model. InitializeStart picks the view model from the column's
 * CriteriaTypeId and initializes it. It then copies the view model's limits onto the spin control.
 * The binding and the validation rule both depend on that view model. The spin control's
 * NullableValue is bound two-way to DoubleValue, and the value fails validation when the view
 * model's DataValue text is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.AdvCriteria;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.AdvCriteria
{
    [System.ComponentModel.Composition.Export]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class AdvCriteriaDoubleUserControl : MtAdvCriteriaUserControlBase
    {
        /// <summary>
        /// A typed view of SourceVm, set only after Initialize returns Ok. The spin settings and
        /// the binding read it.
        /// </summary>
        private AdvCriteriaNumericViewModel _sourceVm;

        public AdvCriteriaDoubleUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, new[] { typeof(ColumnDetailDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            ColumnDetailDto columnDetail = (ColumnDetailDto)args[0];
            SourceVm = GetViewModel(columnDetail);

            IResult initResult = SourceVm.Initialize(this);
            // Any result other than Ok, not only an error result, stops the method before the spin
            // control is configured.
            if (!(initResult is Ok))
            {
                return initResult;
            }

            _sourceVm = (AdvCriteriaNumericViewModel)SourceVm;

            // These view-model limits replace the minimum and maximum given in
            // InitializeComponent, cast to decimal as the spin control requires.
            scDouble.Minimum = (decimal)_sourceVm.MinValue;
            scDouble.Maximum = (decimal)_sourceVm.MaxValue;
            // RoundingDigits sets how many decimal places the spin control shows and accepts.
            scDouble.DecimalPlaces = _sourceVm.RoundingDigits;
            scDouble.TextAlignment = GetAlignmentForTextKeyword(_sourceVm.TextAlignment);

            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            BindingService.Set(scDouble, "NullableValue",
                _sourceVm, () => _sourceVm.DoubleValue,
                DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }

        /// <summary>
        /// The test fails when DataValue is null or empty, and the spin control is marked with "The
        /// amount is not valid."
        /// </summary>
        protected override IResult InitializeValidation(ref List<ValidationRule> rules)
        {
            ValidationRule scDoubleRule = new ValidationRule
            {
                TargetControl = scDouble,
                ErrorMessage = "The amount is not valid.",
                ValidationTest = () =>
                {
                    if (string.IsNullOrEmpty(SourceVm.DataValue))
                    {
                        return false;
                    }
                    return true;
                }
            };

            rules.Add(scDoubleRule);

            return new Ok();
        }

        /// <summary>
        /// Each listed CriteriaTypeId maps to its own view model, and ids 7 and 9 also receive the
        /// column's DbColumnLength. Any other id throws ArgumentException, which leaves
        /// InitializeStart as an exception rather than as an error result.
        /// </summary>
        private IAdvancedCriteriaViewModelBase GetViewModel(ColumnDetailDto columnDetail)
        {
            switch (columnDetail.CriteriaTypeId)
            {
                case 2: return new AdvCriteriaCurrencyViewModel(VmSvcPkg);
                case 7: return new AdvCriteriaNumberViewModel(VmSvcPkg, columnDetail.DbColumnLength);
                case 9: return new AdvCriteriaDecimalViewModel(VmSvcPkg, columnDetail.DbColumnLength);
                case 11: return new AdvCriteriaByteViewModel(VmSvcPkg);
                case 12: return new AdvCriteriaYearViewModel(VmSvcPkg);
                default: throw new ArgumentException("Unable to create viewmodel for Criteria Type");
            }
        }

        /// <summary>
        /// Matches the keyword case-sensitively. Any other text, including null, falls back to
        /// Left; for example, "right" gives Left.
        /// </summary>
        private HorizontalAlignment GetAlignmentForTextKeyword(string textAlignment)
        {
            switch (textAlignment)
            {
                case "Left": return HorizontalAlignment.Left;
                case "Right": return HorizontalAlignment.Right;
                case "Center": return HorizontalAlignment.Center;
                default: return HorizontalAlignment.Left;
            }
        }
    }
}
