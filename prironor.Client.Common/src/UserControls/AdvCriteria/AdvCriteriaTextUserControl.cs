/*
 * Edits a free-text advanced-criteria value in a single text box. InitializeStart builds a text
 * view model without checking args and returns its Initialize result unchanged.
 * InitializeDataBindings then binds the box's Text two-way to the view model's Text.
 */
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.AdvCriteria;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.UserControls.AdvCriteria
{
    [System.ComponentModel.Composition.Export]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public partial class AdvCriteriaTextUserControl : MtAdvCriteriaUserControlBase
    {
        public AdvCriteriaTextUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        protected override IResult InitializeStart(object[] args)
        {
            SourceVm = new AdvCriteriaTextViewModel(VmSvcPkg);

            return SourceVm.Initialize(this);
        }

        protected override IResult InitializeDataBindings()
        {
            // SourceVm is held as the base view-model type, so it is cast back here to reach Text.
            AdvCriteriaTextViewModel vm = SourceVm as AdvCriteriaTextViewModel;

            BindingService.Set(tbText, "Text",
                vm, () => vm.Text, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }
    }
}
