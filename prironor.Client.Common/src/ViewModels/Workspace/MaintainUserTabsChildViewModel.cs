using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;

namespace prironor.Client.Common.ViewModels.Workspace
{
	/// <summary>
	/// Edit pane for a single user tab; saving hands the edited record back to the parent rather
	/// than writing it itself.
	/// </summary>
	public class MaintainUserTabsChildViewModel : MtListMaintChildViewModel<UserTabDto>
	{
		private bool _showCannotHideNotice;

		public MaintainUserTabsChildViewModel(VmServicePkg svcPkg) : base(svcPkg)
		{
		}

		public bool ShowCannotHideNotice
		{
			get => _showCannotHideNotice;
			set => SetValue(ref _showCannotHideNotice, value);
		}

		protected override IResult OnInitialize(object[] args)
		{
			// Wire into the OnRecordToEditChanged event
			OnRecordToEditChanged += (b, e) => RecordToEditChanged();
			return new Ok();
		}

		public override bool SaveChanges()
		{
			if (!IsSaveAllowed)
			{
				return false;
			}

			// The parent's save method will sync this RecordToEdit in the parent's list.
			IsEditMode = false;
			NotifySaveReady();
			return true;
		}

		private void RecordToEditChanged()
		{
			// Reset everything first, as this could be returning users control
			// to the parent control.
			Reset();

			// Set the new state to what will be in control.
			ShowCannotHideNotice = RecordToEdit != null && !RecordToEdit.IsHideable;

			// Set this UserTab's RecordToEdit's IsDirty to false.
			RecordToEdit?.SetClean();
		}
	}
}
