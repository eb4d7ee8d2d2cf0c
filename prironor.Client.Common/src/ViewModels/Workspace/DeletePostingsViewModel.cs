/*
 * Drives a dialog that deletes postings in bulk, either for the records selected in a workspace or
 * for every record matching the criteria. Picklists are loaded once, defaults are selected, and
 * each selection setter copies its value into SettingsDto, which collects every criterion sent to
 * the delete command. SettingsDto must exist before any selection is set, so OnInitialize creates
 * it before loading lists and choosing defaults. SaveChanges sends the criteria through
 * ProcessBatch one or more times, adds up the per-category totals, and shows them in one
 * notification. Dirty-state changes on SettingsDto are passed on to listeners through
 * OnEditModeChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper;
using prironor.DataAccess.DataCommands;
using prironor.DataAccess.DataCommands.Procs;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Workspace
{
	public class DeletePostingsViewModel : MtViewModelBase
	{
		private readonly WorkspaceTypeEnum _workspaceType;
		private readonly List<WorkspaceListDto> _selectedRecords;
		private MassPostDeleteSettingsDto _settingsDto;
		private BindingList<OperatorListSimpleDto> _datePostedOperatorList;
		private OperatorListSimpleDto _selectedDatePostedOperator;
		private BindingList<PostingTypeListDto> _postingTypeList;
		private PostingTypeListDto _selectedPostingType;
		private BindingList<StatusCodeListDto> _recordStatusList;
		private StatusCodeListDto _selectedRecordStatus;
		private BindingList<StatusCodeListDto> _postingStatusList;
		private StatusCodeListDto _selectedPostingStatus;
		private BindingList<OperatorListSimpleDto> _amountOperatorList;
		private OperatorListSimpleDto _selectedAmountOperator;
		private BindingList<MassPostDeleteAmountSourceDto> _amountSourceList;
		private MassPostDeleteAmountSourceDto _selectedAmountSource;
		private bool _isSelectedRecordsOnly;

		public DeletePostingsViewModel(VmServicePkg svcPkg, List<WorkspaceListDto> selectedRecords,
		                               WorkspaceTypeEnum workspaceType) : base(svcPkg)
		{
			_selectedRecords = selectedRecords;
			_workspaceType = workspaceType;
		}

		public MassPostDeleteSettingsDto SettingsDto
		{
			get => _settingsDto;
			set => SetValue(ref _settingsDto, value);
		}

		/// <summary>
		/// True only when the selected amount source has DataValueProperty 2; the
		/// SelectedAmountSource setter raises the change notice for this property.
		/// </summary>
		public bool IsAmountFieldsEnabled => SelectedAmountSource?.DataValueProperty == 2;

		public BindingList<OperatorListSimpleDto> DatePostedOperatorList
		{
			get => _datePostedOperatorList;
			set => SetValue(ref _datePostedOperatorList, value);
		}

		public OperatorListSimpleDto SelectedDatePostedOperator
		{
			get => _selectedDatePostedOperator;
			set
			{
				SetValue(ref _selectedDatePostedOperator, value);
				if (value != null)
				{
					// A null selection leaves the previous operator in SettingsDto.
					SettingsDto.DatePostedOperator = value.OperatorValue;
				}
			}
		}

		public BindingList<PostingTypeListDto> PostingTypeList
		{
			get => _postingTypeList;
			set => SetValue(ref _postingTypeList, value);
		}

		public PostingTypeListDto SelectedPostingType
		{
			get => _selectedPostingType;
			set
			{
				SetValue(ref _selectedPostingType, value);
				if (value != null)
				{
					SettingsDto.PostingTypeId = value.PostingTypeId;
				}
				else
				{
					// Unlike the other selections, clearing the posting type resets the criterion
					// to 0, the same id the "(Any)" entry gets in SetupLists.
					SettingsDto.PostingTypeId = 0;
				}
			}
		}

		public BindingList<StatusCodeListDto> RecordStatusList
		{
			get => _recordStatusList;
			set => SetValue(ref _recordStatusList, value);
		}

		public StatusCodeListDto SelectedRecordStatus
		{
			get => _selectedRecordStatus;
			set
			{
				SetValue(ref _selectedRecordStatus, value);
				if (value != null)
				{
					SettingsDto.RecordStatusId = value.StatusId;
				}
			}
		}

		public BindingList<StatusCodeListDto> PostingStatusList
		{
			get => _postingStatusList;
			set => SetValue(ref _postingStatusList, value);
		}

		public StatusCodeListDto SelectedPostingStatus
		{
			get => _selectedPostingStatus;
			set
			{
				SetValue(ref _selectedPostingStatus, value);
				if (value != null)
				{
					SettingsDto.PostingStatusId = value.StatusId;
				}
			}
		}

		public BindingList<OperatorListSimpleDto> AmountOperatorList
		{
			get => _amountOperatorList;
			set => SetValue(ref _amountOperatorList, value);
		}

		public OperatorListSimpleDto SelectedAmountOperator
		{
			get => _selectedAmountOperator;
			set
			{
				SetValue(ref _selectedAmountOperator, value);
				if (value != null)
				{
					SettingsDto.AmountOperator = value.OperatorValue;
				}
			}
		}

		public BindingList<MassPostDeleteAmountSourceDto> AmountSourceList
		{
			get => _amountSourceList;
			set => SetValue(ref _amountSourceList, value);
		}

		public MassPostDeleteAmountSourceDto SelectedAmountSource
		{
			get => _selectedAmountSource;
			set
			{
				SetValue(ref _selectedAmountSource, value);
				if (value != null)
				{
					// A DataValueProperty of 1 clears Amount to null, and any other value starts
					// Amount at 0; a null selection leaves Amount unchanged.
					if (value.DataValueProperty == 1)
					{
						SettingsDto.Amount = null;
					}
					else
					{
						SettingsDto.Amount = 0;
					}
				}
				RaisePropertyChanged(nameof(IsAmountFieldsEnabled));
			}
		}

		public bool IsSelectedRecordsOnly
		{
			get => _isSelectedRecordsOnly;
			set => SetValue(ref _isSelectedRecordsOnly, value);
		}

		public event EventHandler<bool> OnEditModeChanged;

		protected override IResult OnInitialize(object[] args)
		{
			SettingsDto = new MassPostDeleteSettingsDto();

			IResult result = SetupLists();
			if (result.IsError)
			{
				return result;
			}

			SetListSelections();

			// Need to reset this so that it isn't marked dirty.
			SettingsDto.SetClean();
			// Forwards every later dirty change, so the view learns when editing starts or is
			// undone.
			SettingsDto.OnIsDirtyChanged += (sender, b) =>
			                                {
				                                OnEditModeChanged?.Invoke(sender, b);
			                                };

			return new Ok();
		}

		public void CancelChanges()
		{
			// Clears the free-entry criteria, then puts the dropdowns back to their defaults;
			// those setters write into SettingsDto again, so it is marked clean afterwards.
			SettingsDto.Amount = null;
			SettingsDto.CheckNumber = null;
			SettingsDto.DatePosted = null;
			SettingsDto.IsApplyToDues = false;
			SettingsDto.IsApplyToDonations = false;
			SettingsDto.IsApplyToActivities = false;
			SettingsDto.IsApplyToGroupDues = false;

			SetListSelections();

			SettingsDto.SetClean();
			OnEditModeChanged?.Invoke(this, false);
		}

		public bool SaveChanges()
		{
			// Running totals across all batches, filled in by ProcessBatch through ref parameters.
			int curDuesCount = 0; 
			int curDonationsCount = 0;
			int curActivityCount = 0; 
			int curGroupDuesCount = 0;

			// Selected records only.
			if (IsSelectedRecordsOnly)
			{
				// Batch in 100 records.
				List<int> recordIdList = new List<int>();
				foreach (WorkspaceListDto record in _selectedRecords)
				{
					// 100 records or more in the list, then break this batch.
					if (recordIdList.Count >= 100)
					{
						// A batch is sent only when a 101st id is about to be added. For example,
						// 250 selected records go out as batches of 100, 100, and 50, the last one
						// sent after the loop.
						string ids = string.Join(",", recordIdList);
						recordIdList.Clear();

						IResult result = ProcessBatch(ids,ref curDuesCount, ref curDonationsCount, ref curActivityCount, ref curGroupDuesCount);
						if (result.IsError)
						{
							// Batches already sent have run, but no summary is shown and false is
							// returned.
							return HandleError(result);
						}
					}

					recordIdList.Add(record.RecordId);
				}

				// End of recordlist.
				if (recordIdList.Any())
				{
					string ids = string.Join(",", recordIdList);
					IResult result = ProcessBatch(ids, ref curDuesCount, ref curDonationsCount, ref curActivityCount, ref curGroupDuesCount);
					if (result.IsError)
					{
						return HandleError(result);
					}
				}
			}
			// Search criteria, all records matching the criteria.
			else
			{
				// A null id list sends the command once, with the criteria alone choosing which
				// records are affected.
				SettingsDto.RecordIdList = null;
				SettingsDto.ClearResults();

				IResult result = ProcessBatch(null, ref curDuesCount, ref curDonationsCount, ref curActivityCount, ref curGroupDuesCount);
				if (result.IsError)
				{
					return HandleError(result);
				}
			}

			string message;
			// An empty selection sends no batch at all, so every total stays 0 and this message is
			// shown.
			if (curDuesCount + curDonationsCount + curActivityCount + curGroupDuesCount == 0)
			{
				message = "No matching records found to delete.";
			}
			else
			{
				message = "Delete completed.\n\n" +
				          $"\tDues: {curDuesCount}\n" +
				          $"\tDonations: {curDonationsCount}\n" +
				          $"\tActivities: {curActivityCount}\n" +
				          $"\tGroup Dues: {curGroupDuesCount}";
			}

			Messenger.Default.Send(new NotificationOkMessage(message));
			return true;
		}

		private IResult ProcessBatch(string recordIdList, ref int curDuesCount, ref int curDonationsCount, 
		                             ref int curActivityCount, ref int curGroupDuesCount)
		{
			// This is necessary to make it perform a delete.
			SettingsDto.IsLinkedToDatabase = false;

			// Ensure the settings are current with what is selected.
			SettingsDto.RecordIdList = recordIdList;
			// The workspace type is set again on every batch, so each command carries the current
			// id list and type.
			SettingsDto.WorkspaceTypeId = (int)_workspaceType;

			// Perform the mass post/delete task.
			IResult result = DataSvc.Command(new DeletePostingsCommand(SettingsDto));
			if (result.IsError)
			{
				return result;
			}

			// Update record count
			curDuesCount += SettingsDto.ResultDuesTotal;
			// The command fills the Result totals on SettingsDto; they are read here before
			// ClearResults.
			curDonationsCount += SettingsDto.ResultDonationTotal;
			curActivityCount += SettingsDto.ResultActivityTotal;
			curGroupDuesCount += SettingsDto.ResultGroupDuesTotal;

			// Clearing stops this batch's totals from being counted again with the next batch.
			SettingsDto.ClearResults();

			return new Ok();
		}
		
		private bool HandleError(IResult result)
		{
			// Reports the error through the exception service; SaveChanges returns the false
			// result.
			ExceptionSvc.HandleErrorResult(result);
			return false;
		}

		private IResult SetupLists()
		{
			try
			{
				DatePostedOperatorList = DataSvc.GetCollection<OperatorListSimpleDto>();
				AmountOperatorList = DataSvc.GetCollection<OperatorListSimpleDto>();
				PostingTypeList = DataSvc.GetCollection<PostingTypeListDto>(0);
				RecordStatusList = DataSvc.GetCollection<StatusCodeListDto>();
				// Cloned before "(Any)" is added below, so each status list gets exactly one
				// "(Any)" entry and the two lists do not share items.
				PostingStatusList = Mapper.DeepClone(RecordStatusList);
				AmountSourceList = DataSvc.GetCollection<MassPostDeleteAmountSourceDto>();

				DropDownSvc.AddListItem(PostingTypeList, "(Any)", 0, true, DropdownListPosition.AsFirst);
				DropDownSvc.AddListItem(RecordStatusList, "(Any)", 0, true, DropdownListPosition.AsFirst);
				DropDownSvc.AddListItem(PostingStatusList, "(Any)", 0, true, DropdownListPosition.AsFirst);
			}
			catch (Exception e)
			{
				// The exception is logged and rethrown, so load failures reach the caller as
				// exceptions, not as an error result; whenever this method returns, it returns Ok.
				Console.WriteLine(e);
				throw;
			}

			return new Ok();
		}

		private void SetListSelections()
		{
			// First throws if the operator list has no "=" entry.
			SelectedDatePostedOperator = DatePostedOperatorList.First(p => p.OperatorValue == "=");
			SelectedAmountOperator = AmountOperatorList.First(p => p.OperatorValue == "=");

			SelectedAmountSource = DropDownSvc.GetSystemListDefault(AmountSourceList);

			SelectedPostingType = DropDownSvc.GetSystemListDefault(PostingTypeList);

			SelectedPostingStatus = DropDownSvc.GetSystemListDefault(PostingStatusList);

			SelectedRecordStatus = DropDownSvc.GetSystemListDefault(RecordStatusList);
		}
	}
}
