/*
 * Turns imported rows into member dues, donation or group dues postings and saves them through the
 * data service. A derived class picks the availability type with SetPostingAvailability.
 * InitializeMapper then finds that type's key column (member display id or group name) and loads
 * its posting types. For each row, ResetForNewDataRow makes a fresh member or group posting,
 * SetupRecordForDataRow fills defaults and resolves the member or group, and SaveDataRow logs,
 * fills in dates, signs the amount and updates. The member or group found during setup is kept in
 * a field so the save step can name it in the log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prironor.Enum;
using prironor.Shared.DTOs.Import;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Exceptions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Common.Services.Import
{
	public abstract class ImportPostingsFactoryBase : ImportFactoryBase
	{
		/// <summary>
		/// Stays at its default of 0 when no member display id column is mapped, and is passed to
		/// the lookup unchanged.
		/// </summary>
		private int MemberIdColumnNbr { get; set; }
		private int GroupNameColumnNbr { get; set; }
		/// <summary>
		/// Any value other than Members, Donations or GroupMemberships makes InitializeMapper fail
		/// and makes the save step throw.
		/// </summary>
		private PostingAvailabilityType _availabilityType;
		private readonly IDuesHelpers _duesHelper;
		/// <summary>
		/// Cleared on each row reset and filled during member setup; the save log reads the member
		/// name from it.
		/// </summary>
		private prironor.Shared.DTOs.CommandResults.MemberIdForDisplayIdCommandResultsDto _memberFkDto;
		private prironor.Shared.DTOs.CommandResults.GroupIdForNameCommandResultsDto _groupFkDto;
		private BindingList<PostingTypeListDto> _postingTypeList;
		
		protected ImportPostingsFactoryBase(IInputService inputSvc, IImportLookupService importLookupSvc, IImportLogHelper logHelper, IDuesHelpers duesHelper, IDataService dataSvc) 
			: base(inputSvc, importLookupSvc, logHelper, dataSvc)
		{
			_duesHelper = duesHelper;
		}

		/// <summary>
		/// Type of postings being imported is set from child class which will contain all import specific data.
		/// </summary>
		protected void SetPostingAvailability(PostingAvailabilityType availabilityType)
		{
			_availabilityType = availabilityType;
		}

		protected override IResult InitializeMapper()
		{
			try
			{
				// Members and Donations both key rows by member display id, so they share one
				// column.
				switch (_availabilityType)
				{
					case PostingAvailabilityType.Members:
					case PostingAvailabilityType.Donations:
						var idcolumn = GetMappedColumnNumber(ColumnDetailEnum.MemberDisplayId);
						if (idcolumn != null)
						{
							MemberIdColumnNbr = (int)idcolumn;
						}
						break;
					case PostingAvailabilityType.GroupMemberships:
						var groupColumn = GetMappedColumnNumber(ColumnDetailEnum.GroupName);
						if (groupColumn != null)
						{
							GroupNameColumnNbr = (int)groupColumn;
						}
						break;
					default:
						// Caught below and returned as a DbError, just like a data-service
						// failure.
						throw new ImportException($"Unsupported availability type {_availabilityType}.");
				}
				// Loaded once per import and used for every row when signing amounts.
				_postingTypeList = DataSvc.GetCollection<PostingTypeListDto>(_availabilityType);
			}
			catch (Exception ex)
			{
				return new DbError(ex);
			}

			return new Ok();
		}

		protected override void SetupRecordForDataRow(List<ImportRawColumnDataDto> columnDataList)
		{
			switch (_availabilityType)
			{
				case PostingAvailabilityType.Members:
				case PostingAvailabilityType.Donations:
					SetupMemberPostingRecord(columnDataList);
					break;
				case PostingAvailabilityType.GroupMemberships:
					SetupGroupPostingRecord(columnDataList);
					break;
			}
		}
		protected override void ResetForNewDataRow()
		{
			switch (_availabilityType)
			{
				case PostingAvailabilityType.Members:
				case PostingAvailabilityType.Donations:
					_memberFkDto = null;
					// A new DTO for each row keeps values from the previous row from carrying
					// over.
					PostingData = new MemberPostingDto();
					break;
				case PostingAvailabilityType.GroupMemberships:
					_groupFkDto = null;
					PostingData = new GroupPostingDto();
					break;
			}
		}

		private IPostingImportDto PostingData { get; set; }

		protected override void SaveDataRow()
		{
			var dataType = LogSaveStartForAvailabilityType();

			ValidateDateAndAmount();

			IResult result;

			// Any other DTO type returns without saving or raising an error.
			switch (PostingData)
			{
				case MemberPostingDto memberPosting:
					result = DataSvc.Update(memberPosting);
					break;
				case GroupPostingDto groupPosting:
					result = DataSvc.Update(groupPosting);
					break;
				default:
					return;
			}

			if (result.IsError)
			{
				// For example: "Unable to save Donations Data. " followed by the service message.
				throw new ImportException("Unable to save " + dataType + ". " + result.Message, result.Ex);
			}
		}

		protected override IDto GetTargetDtoForTable(ColumnAreaTable table)
		{
			if (table == ColumnAreaTable.Postings)
			{
				// Mappings aimed at the Postings table write into the current row's DTO.
				return PostingData;
			}
			throw new ImportException($"Unknown target table {table} requested.");
		}

		private void SetupMemberPostingRecord(List<ImportRawColumnDataDto> columnDataList)
		{
			if (!(PostingData is MemberPostingDto model))
			{
				return;
			}

			// Defaults come first, so mapped column values can overwrite them later; MinValue
			// dates mark a date as not supplied.
			SetPostingDefaults();

			_memberFkDto = LookupSvc.GetMappedMemberId(columnDataList, MemberIdColumnNbr);
			model.MemberId = _memberFkDto.MemberId;

			//in order to use the member's status to compute dates, members must all be allowed a statusId
			if (_availabilityType == PostingAvailabilityType.Members)
			{
				model.StatusId = _memberFkDto.StatusId;
				model.IsUpdateRecordStatus = false;
				model.UpdateRecordEndDate = null;
				model.UpdateRecordStartDate = null;
			}

			// Marks the key column as already handled by this setup.
			SetPreProcessedColumnNumber(MemberIdColumnNbr);
			model.SetClean();
		}

		private void SetupGroupPostingRecord(List<ImportRawColumnDataDto> columnDataList)
		{
			if (!(PostingData is GroupPostingDto model))
			{
				return;
			}

			SetPostingDefaults();

			_groupFkDto = LookupSvc.GetMappedGroupIdAndName(columnDataList, GroupNameColumnNbr);
			model.GroupId = _groupFkDto.GroupId;

			SetPreProcessedColumnNumber(GroupNameColumnNbr);
			model.SetClean();
		}

		private void SetPostingDefaults()
		{
			PostingData.UpdatedDate = DateTime.Now;
			PostingData.DatePosted = DateTime.MinValue;
			PostingData.DateRecognized = DateTime.MinValue;
			PostingData.Amount = 0;
			PostingData.PrintReceiptCode = "N";

			// PaymentMethodId is only set when the lookup table defines a default.
			ImportLookupDto defaultPaymentType = LookupSvc.GetLookupTableDefault(ImportLookupTable.PaymentType);
			if (defaultPaymentType != null)
			{
				PostingData.PaymentMethodId = defaultPaymentType.Id;
			}
		}

		/// <summary>
		/// Sets the Log message and data type name for error messages based on the availability type of the imported data.
		/// </summary>
		private string LogSaveStartForAvailabilityType()
		{
			string postingFor;
			string dataType;
			switch (_availabilityType)
			{
				case PostingAvailabilityType.Members:
					postingFor = _memberFkDto.MemberName;
					dataType = "Dues Data";
					break;
				case PostingAvailabilityType.Donations:
					postingFor = _memberFkDto.MemberName;
					dataType = "Donations Data";
					break;
				case PostingAvailabilityType.GroupMemberships:
					postingFor = _groupFkDto.GroupName;
					dataType = "Group Dues Data";
					break;
				default:
					throw new ImportException($"Unknown availability type {_availabilityType}. Unable to save.");
			}

			LogSvc.WriteLog($"Saving {dataType} for {postingFor}.");
			return dataType;
		}

		private void ValidateDateAndAmount()
		{
			SetSignedAmountForPostingType();

			// With no date supplied, the posting is dated now and the recognized date copies it.
			// For example, a row with neither date gets both set to the save time.
			if (PostingData.DatePosted == DateTime.MinValue)
			{
				PostingData.DatePosted = DateTime.Now;
			}

			if (PostingData.DateRecognized == DateTime.MinValue)
			{
				PostingData.DateRecognized = PostingData.DatePosted;
			}
		}

		/// <summary>
		/// The Amount for a posting type must be signed to correctly set the balance for the member/group.
		/// </summary>
		private void SetSignedAmountForPostingType()
		{
			// A zero amount needs no sign, so the posting-type lookup is skipped.
			if (PostingData.Amount == 0)
			{
				return;
			}

			// The magnitude is taken first so the sign depends only on the posting type. For
			// example, -25 and 25 both become 25 before the helper applies the type's sign. If the
			// id is not in the loaded list, postingType is null and is passed to the helper as
			// null.
			PostingData.Amount = Math.Abs(PostingData.Amount);
			var postingType = _postingTypeList.FirstOrDefault(p => p.PostingTypeId == PostingData.PostingTypeId);
			var amt = _duesHelper.SetSign(PostingData.Amount, postingType);
			PostingData.Amount = amt;
		}
	}
}
