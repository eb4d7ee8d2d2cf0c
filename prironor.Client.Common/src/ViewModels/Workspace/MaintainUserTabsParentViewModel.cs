/*
 * Loads and maintains the current user's tab settings for one workspace type, saving edits made in
 * a child editor and reorderings made by dragging rows. OnInitialize builds RecordList and
 * attaches the row-moved handler. ResetTabs deletes the saved settings and runs OnInitialize
 * again. When a row is moved, the handler renumbers the tabs and saves only those that changed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.ViewModels.Workspace
{
	public class MaintainUserTabsParentViewModel : MtListMaintParentViewModel<UserTabDto>
	{
		private readonly WorkspaceTypeEnum _workspaceType;

		public MaintainUserTabsParentViewModel(VmServicePkg svcPkg, WorkspaceTypeEnum workspaceType) : base(svcPkg)
		{
			_workspaceType = workspaceType;
		}

		protected override IResult OnInitialize(object[] args)
		{
			try
			{
				RecordList = DataSvc.GetCollection<UserTabDto>(DataSvc.CurrentUserId, _workspaceType);

				if (!ApplicationService.IsProfessionalVersion)
				{
					// Outside the professional version, tabs whose AppTypeId is TurboX are left
					// out of the list.
					RecordList = new BindingList<UserTabDto>(RecordList.Where(p => p.AppTypeId != (int)ApplicationTypeEnum.TurboX)
					                                                   .ToList());
				}

				// Mark this record indexes as new (not linked)
				foreach (UserTabDto record in RecordList)
				{
					if (record.UserTabId == 0)
					{
						// A UserTabId of 0 marks a tab that has no saved user row yet, so it is
						// flagged as not linked.
						record.IsLinkedToDatabase = false;
					}
				}
			}
			catch (Exception ex)
			{
				return new DbError(ex);
			}

			// Detaching the handler first keeps exactly one subscription when ResetTabs calls
			// OnInitialize again.
			OnRowMoved -= ParentViewModel_OnRowMoved;
			OnRowMoved += ParentViewModel_OnRowMoved;

			return new Ok();
		}

		public override void SaveReady()
		{
			IResult result = DataSvc.Update(SelectedRecord);

			if (result.IsError)
			{
				ExceptionSvc.HandleErrorResult(result);
			}
		}

		public void ResetTabs()
		{
			IResult result = DataSvc.Command(new DeleteUserTabSettingsCommand(_workspaceType));

			if (result.IsError)
			{
				ExceptionSvc.HandleErrorResult(result);
			}

			// The reload runs even if the delete failed, so the list always shows what the
			// database currently holds.
			result = OnInitialize(null);
			if (result.IsError)
			{
				ExceptionSvc.HandleErrorResult(result);
			}
		}

		private void ParentViewModel_OnRowMoved(object sender, RowMovedEventArgs args)
		{
			// Positions count only the UserTabDto entries and start at 1; for example, the third
			// tab in the moved list gets SortOrderEdit 3.
			int index = 0;
			foreach (IDto dto in args.RecordList)
			{
				if (!(dto is UserTabDto movedDto))
				{
					continue;
				}

				index++;
				// First throws if a moved tab has no WorkspaceTabId match in RecordList.
				UserTabDto tabDto = RecordList.First(p => p.WorkspaceTabId == movedDto.WorkspaceTabId);

				// [SortOrderEdit]
				if (tabDto.SortOrderEdit != index)
				{
					tabDto.SortOrderEdit = index;
				}

				// [IsVisibleEdit]
				if (tabDto.UserVisibleInd == null)
				{
					// A tab with no user visibility setting copies its default visibility, so a
					// saved row records it explicitly.
					tabDto.IsVisibleEdit = tabDto.IsVisibleDefault;
				}

				// Save changes to the DataSvc
				if (tabDto.IsDirty)
				{
					IResult result = DataSvc.Update(tabDto);
					if (result.IsError)
					{
						ExceptionSvc.HandleErrorResult(result);
						// Stops at the first failed update; tabs later in the list are not saved.
						return;
					}
				}
			}
		}
	}
}
