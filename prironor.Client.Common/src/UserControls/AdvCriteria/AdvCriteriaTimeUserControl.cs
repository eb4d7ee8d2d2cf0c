/*
 * Provides a masked time box as a criteria input, backed by an AdvCriteriaTimeViewModel.
 * InitializeStart creates and initializes the view model without reading its arguments, and
 * InitializeDataBindings binds the box's Value to SelectedTime, updating the view model as the
 * property changes.
 */
using System.ComponentModel.Composition;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.AdvCriteria
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AdvCriteriaTimeUserControl : MtAdvCriteriaUserControlBase
    {
        public AdvCriteriaTimeUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        #region Protected

        protected override IResult InitializeStart(object[] args)
        {
            // This view model takes no ColumnDetailDto, so args is neither checked nor read.
            SourceVm = new ViewModels.AdvCriteria.AdvCriteriaTimeViewModel(VmSvcPkg);
            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            var vm = SourceVm as ViewModels.AdvCriteria.AdvCriteriaTimeViewModel;
            BindingService.Set(dtTime, "Value", vm, () => vm.SelectedTime, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, true);
            return new Ok();
        }

        #endregion
    }
}
