/*
 * Pairs a date box and a time box as one editor for an advanced-criteria value. Initialization
 * creates a view model and initializes it against this control. It then binds the date box's
 * NullableValue to SelectedDate and the time box's Value to SelectedTime, both updating as each
 * property changes.
 */
using prironor.Client.Common.ViewModels.AdvCriteria;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using System.ComponentModel.Composition;
using prironor.Shared.Services;
#nullable enable
namespace prironor.Client.Common.UserControls.AdvCriteria
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AdvCriteriaDateTimeUserControl : MtAdvCriteriaUserControlBase
    {
        #region Constructor

        public AdvCriteriaDateTimeUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #endregion

        #region Methods

        protected override IResult InitializeStart(params object[] args)
        {
            // InitializeDataBindings casts SourceVm back to AdvCriteriaDateTimeViewModel, so it
            // relies on the instance assigned here. The view model's Initialize result is passed
            // back unchanged.
            SourceVm = new AdvCriteriaDateTimeViewModel(VmSvcPkg);
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            var vm = SourceVm as AdvCriteriaDateTimeViewModel;
            BindingService.Set(dtDate, "NullableValue", vm, () => vm.SelectedDate, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            BindingService.Set(dtTime, "Value", vm, () => vm.SelectedTime, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            return new Ok();
        }

        #endregion
    }
}
