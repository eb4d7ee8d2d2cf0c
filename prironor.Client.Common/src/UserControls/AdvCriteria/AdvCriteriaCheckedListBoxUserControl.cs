/*
 * Shows a criteria column's options as a drop-down checked list and keeps the checks in step with
 * a checked-list view model in both directions. InitializeStart builds that view model from the
 * ColumnDetailDto argument and subscribes to its selection changes, and InitializeDataBindings
 * then binds the options and hooks the check and tooltip events. User checks go to the view model
 * through ItemChecked, while selections pushed from the view model are written back to the list
 * under a guard flag.
 */
using System.ComponentModel.Composition;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.AdvCriteria
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AdvCriteriaCheckedListBoxUserControl : MtAdvCriteriaUserControlBase
    {
        /// <summary>
        /// True while Vm_OnSelectedItemsChanged is rewriting the checks, so
        /// DdCheckedListBoxOnItemCheckedChanged ignores those changes and they are not sent back to
        /// the view model as if the user made them.
        /// </summary>
        private bool _isUpdateChecklistInProgress;

        public AdvCriteriaCheckedListBoxUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
            ddCheckedListBox.ShowCheckAllItems = true;
        }

        #region Protected

        protected override IResult InitializeStart(object[] args)
        {
            // Only the first argument is read below, and only after CheckArgs accepts the
            // arguments against ColumnDetailDto; a failed check returns an error before any view
            // model is created.
            if (!CheckArgs(args, typeof(ColumnDetailDto)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var columnDetail = (ColumnDetailDto)args[0];
            SourceVm = new ViewModels.AdvCriteria.AdvCriteriaCheckedListBoxViewModel(VmSvcPkg, columnDetail);

            var result = SourceVm.Initialize(this);
            if (result.IsError)
            {
                return result;
            }

            // Set up event handling for this user control
            ((ViewModels.AdvCriteria.AdvCriteriaCheckedListBoxViewModel)SourceVm).OnSelectedItemsChanged -= Vm_OnSelectedItemsChanged;
            ((ViewModels.AdvCriteria.AdvCriteriaCheckedListBoxViewModel)SourceVm).OnSelectedItemsChanged += Vm_OnSelectedItemsChanged;

            return result;
        }

        protected override IResult InitializeDataBindings()
        {
            var baseVm = SourceVm;
            // Bindings depend on InitializeStart having stored the checked-list view model in
            // SourceVm; any other value returns an error and nothing is bound.
            if (!(baseVm is ViewModels.AdvCriteria.AdvCriteriaCheckedListBoxViewModel vm))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            ddCheckedListBox.NullText = "Choose Any...";
            BindingService.Set(ddCheckedListBox, "DataSource", vm, () => vm.OptionList, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, true);
            ddCheckedListBox.DisplayMember = "DisplayValueProperty";
            ddCheckedListBox.ValueMember = "DataValueProperty";
            ddCheckedListBox.CheckedMember = "IsSelected";
            
            // Removing each handler before adding it keeps a single subscription if bindings are
            // set up more than once, so one check does not reach the view model twice.
            ddCheckedListBox.ItemCheckedChanged -= DdCheckedListBoxOnItemCheckedChanged;
            ddCheckedListBox.ItemCheckedChanged += DdCheckedListBoxOnItemCheckedChanged;

            ddCheckedListBox.ToolTipTextNeeded -= DdCheckedListBox_ToolTipTextNeeded;
            ddCheckedListBox.ToolTipTextNeeded += DdCheckedListBox_ToolTipTextNeeded;

            return new Ok();
        }

        private void DdCheckedListBoxOnItemCheckedChanged(object sender, RadCheckedListDataItemEventArgs e)
        {
            if (_isUpdateChecklistInProgress)
            {
                return;
            }

            if (SourceVm is ViewModels.AdvCriteria.AdvCriteriaCheckedListBoxViewModel vm)
            {
                vm.ItemChecked(e.Item.DataBoundItem as IMultiSelectDto, e.Item.Checked);
            }
        }

        private void Vm_OnSelectedItemsChanged(object sender, MultiSelectListChangeEventArgs e)
        {
            // A null or empty selection returns at once, so the list's current checks are left as
            // they are rather than cleared.
            if (e.SelectedItems == null || !e.SelectedItems.Any())
            {
                return;
            }

            _isUpdateChecklistInProgress = true;

            // Clear all existing checked items in the list
            if (ddCheckedListBox.CheckedItems.Count > 0)
            {
                ddCheckedListBox.CheckedItems.Clear();
            }

            // Go through the selected items and set them to be checked
            foreach (var dto in e.SelectedItems)
            {
                // Items are matched on DataValueProperty, not by reference, so the selected DTOs
                // need not be the instances bound to the list; a selected value with no matching
                // item is skipped.
                var item = ddCheckedListBox.Items.FirstOrDefault(p => ((IMultiSelectDto)p.DataBoundItem).DataValueProperty == dto.DataValueProperty);
                if (item != null)
                {
                    item.Checked = true;
                }
            }

            _isUpdateChecklistInProgress = false;
        }

        private void DdCheckedListBox_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (SourceVm is ViewModels.AdvCriteria.AdvCriteriaCheckedListBoxViewModel vm)
            {
                e.ToolTipText = vm.ToolTipText;
                // Moves the tooltip 25 pixels up; its text is read from the view model each time
                // one is requested.
                e.Offset = new System.Drawing.Size(0, -25);
            }
        }

        #endregion
    }
}
