using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.Client.Common.ViewModels.AdvCriteriaRow;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.AdvCriteria
{
    /// <summary>
    /// Criterion that matches any of several ticked list items. The ticked integer keys are saved
    /// comma separated, for example "3,7", and their names shown comma separated.
    /// </summary>
    public class AdvCriteriaCheckedListBoxViewModel : AdvCriteriaBaseDataEntryViewModel
    {
        private const char ValueSeparator = ',';

        private readonly ColumnDetailDto _columnDetail;
        private BindingList<IMultiSelectDto> _optionList;

        public AdvCriteriaCheckedListBoxViewModel(VmServicePkg svcPkg, ColumnDetailDto columnDetail) : base(svcPkg)
        {
            _columnDetail = columnDetail;
        }

        /// <summary>
        /// Raised when the ticked items are set from the view model (reload or clear), so the list
        /// control can tick the same items.
        /// </summary>
        public event EventHandler<MultiSelectListChangeEventArgs> OnSelectedItemsChanged;

        public BindingList<IMultiSelectDto> OptionList
        {
            get => _optionList;
            set => SetValue(ref _optionList, value);
        }

        /// <summary>
        /// The ticked names, one per line, for the list's tool tip.
        /// </summary>
        public string ToolTipText => string.Join(Environment.NewLine, SelectedItems.Select(p => p.DisplayValueProperty));

        private IEnumerable<IMultiSelectDto> SelectedItems => OptionList?.Where(p => p.IsSelected) ?? Enumerable.Empty<IMultiSelectDto>();

        protected override IResult OnInitialize(object[] args)
        {
            LoadOptionList();
            SetValues();
            return new Ok();
        }

        /// <summary>
        /// Records a tick or untick made in the list.
        /// </summary>
        public void ItemChecked(IMultiSelectDto item, bool isChecked)
        {
            if (item == null) return;

            item.IsSelected = isChecked;
            SetValues();
        }

        public override void Clear()
        {
            if (OptionList == null) return;

            foreach (var item in OptionList)
            {
                item.IsSelected = false;
            }

            SetValues();
            OnSelectedItemsChanged?.Invoke(this, new MultiSelectListChangeEventArgs(SelectedItems.ToList()));
        }

        public override void ReloadValuesForEdit(QueryCriteriaDto criteria)
        {
            if (criteria?.DataValue is null || OptionList == null) return;

            var keys = new HashSet<string>(criteria.DataValue.Split(ValueSeparator).Select(p => p.Trim()));
            foreach (var item in OptionList)
            {
                item.IsSelected = keys.Contains(item.DataValueProperty.ToString());
            }

            SetValues();
            OnSelectedItemsChanged?.Invoke(this, new MultiSelectListChangeEventArgs(SelectedItems.ToList()));
        }

        private void SetValues()
        {
            var selected = SelectedItems.ToList();
            if (!selected.Any())
            {
                DataValue = null;
                DisplayValue = null;
                return;
            }

            DataValue = string.Join(ValueSeparator.ToString(), selected.Select(p => p.DataValueProperty));
            DisplayValue = string.Join(ValueSeparator + " ", selected.Select(p => p.DisplayValueProperty));
        }

        /// <summary>
        /// Picks the list from the column's criteria type; on an exception the error is handled and
        /// the list stays empty.
        /// </summary>
        private void LoadOptionList()
        {
            IEnumerable<IMultiSelectDto> list = null;

            try
            {
                switch (_columnDetail.CriteriaTypeId)
                {
                    case AdvCriteriaType.CheckListMemberStatus:
                        list = DataSvc.GetCollection<StatusCodeListDto>();
                        break;
                    case AdvCriteriaType.CheckListPostingType:
                        list = DataSvc.GetCollection<PostingTypeListDto>();
                        break;
                    case AdvCriteriaType.CheckListPostingMethod:
                        list = DataSvc.GetCollection<PaymentMethodTypeListDto>();
                        break;
                    default:
                        Messenger.Default.Send(new NotificationNotImplemented("Unable to create a check list for this CriteriaType."));
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionSvc.HandleException(ex);
            }

            OptionList = new BindingList<IMultiSelectDto>(list?.ToList() ?? new List<IMultiSelectDto>());
        }
    }
}
