/*
 * Backs the merge dialog. It shows the records passed in the view data and tracks which single one
 * is chosen. The choice is written straight back into that view data object, so anyone holding the
 * same object sees it. Save is enabled only while one record is chosen.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.SystemLists
{
   public class MergeRecordViewModel : MtViewModelBase
   {
      #region Member Variables

      private readonly ViewDataMergeDto _viewData;

      #endregion

      public MergeRecordViewModel(VmServicePkg svcPkg, ViewDataMergeDto viewData) : base(svcPkg)
      {
         _viewData = viewData;
      }

      /// <summary>
      /// Re-raised from the SelectedRecord setter on every assignment.
      /// </summary>
      public bool IsSaveEnabled => SelectedRecord != null;

      #region Properties

      private BindingList<ISystemListRecordDto> _mergeList;
      public BindingList<ISystemListRecordDto> MergeList
      {
         get => _mergeList;
         set => SetValue(ref _mergeList, value);
      }

      private ISystemListRecordDto _selectedRecord;
      public ISystemListRecordDto SelectedRecord
      {
         get => _selectedRecord;
         set
         {
            // The view data and IsSaveEnabled are updated on every set, even when the value is
            // unchanged.
            SetValue(ref _selectedRecord, value);
            RaisePropertyChanged(nameof(IsSaveEnabled));
            _viewData.SelectedOption = value;
         }
      }

      #endregion

      protected override IResult OnInitialize(object[] args)
      {
         MergeList = new BindingList<ISystemListRecordDto>(_viewData.MergeList);
         // Preselects the first record so save is enabled at once. An empty merge list leaves it
         // null and save disabled.
         SelectedRecord = MergeList.FirstOrDefault();

         return new Ok();
      }

      public virtual void ListSelectionChanged(List<ISystemListRecordDto> selectedDtos)
      {
         // The incoming list is copied before it is read. Exactly one selected row becomes the
         // choice; zero or several rows clear it, so selecting two rows disables save.
         var selectedRecords = new List<ISystemListRecordDto>(selectedDtos);
         SelectedRecord = selectedRecords.Count == 1 ? selectedRecords[0] : null;
      }
   }
}
