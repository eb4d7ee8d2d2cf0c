/*
 * Edits a receipt book number preference together with the next receipt number for the matching
 * posting type. LoadData reads the preference and snapshots it, then fetches a ReceiptIdDto
 * through IDuesHelpers and snapshots that too. Dirty changes on both objects go to one handler,
 * which sends PreferenceModifiedMessage. SaveChanges writes the preference and broadcasts it, then
 * writes the receipt number only when that object is dirty. CancelChanges restores both snapshots,
 * and ToggleReceiptIdEdit asks for confirmation before it enables receipt-number editing.
 */
using System;
using AgileObjects.AgileMapper;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Mvvm.Messenging;
using prironor.Shared.Helpers;
using prironor.Shared.Results;
using prironor.Enum;

namespace prironor.Client.Common.ViewModels.Preferences
{
    public class PreferenceReceiptBookNumberViewModel : MtViewModelBase
    {
        #region Fields

        private readonly PreferenceDto _preferenceSettings;

        private readonly PreferenceDisplayType _currentDisplayTypeEnum;
        private readonly IDuesHelpers _duesHelper;

        private UserPreferenceDto _userPreference;
        private UserPreferenceDto _originalUserPreference;

        private ReceiptIdDto _receiptNumberData;
        private ReceiptIdDto _origReceiptNumberData;

        /// <summary>
        /// Starts false; within this class it changes only through ToggleReceiptIdEdit.
        /// </summary>
        private bool _isReceiptNumberEnabled;

        #endregion

        #region Constructor

        public PreferenceReceiptBookNumberViewModel(
            VmServicePkg svcPkg,
            PreferenceDto preferenceSettings,
            IDuesHelpers duesHelper) : base(svcPkg)
        {
            _preferenceSettings = preferenceSettings;
            // Reports its changes as the Custom display type (an editor of its own), the type the
            // Preferences window shows it under, so that its changes enable Save there.
            _currentDisplayTypeEnum = PreferenceDisplayType.Custom;
            _duesHelper = duesHelper;
        }

        #endregion

        #region Properties

        public UserPreferenceDto UserPreference
        {
            get => _userPreference;
            set => SetValue(ref _userPreference, value);
        }

        public ReceiptIdDto ReceiptNumberData
        {
            get => _receiptNumberData;
            set => SetValue(ref _receiptNumberData, value);
        }

        public bool IsReceiptNumberEnabled
        {
            get => _isReceiptNumberEnabled;
            set => SetValue(ref _isReceiptNumberEnabled, value);
        }

        #endregion

        #region Implementation

        protected override IResult OnInitialize(params object[] args)
        {
            var result = LoadData();
            if (result.IsError)
                return result;

            UserPreference.OnIsDirtyChanged -= UserPreference_OnIsDirtyChanged;
            UserPreference.OnIsDirtyChanged += UserPreference_OnIsDirtyChanged;

            // Both objects report through the same handler, so a dirty change to either one
            // reaches the Preferences window.
            ReceiptNumberData.OnIsDirtyChanged -= UserPreference_OnIsDirtyChanged;
            ReceiptNumberData.OnIsDirtyChanged += UserPreference_OnIsDirtyChanged;

            return new Ok();
        }

        public IResult LoadData()
        {
            try
            {
                Preference prefEnum = _preferenceSettings.PreferenceId.GetEnumById<Preference>();
                // When PreferenceId maps to the default Preference, nothing is loaded, and both
                // UserPreference and ReceiptNumberData stay null.
                if (prefEnum != default(Preference))
                {
                    UserPreference = DataSvc.GetPreference(prefEnum);
                    // A book never set is read as the empty text its box shows, so that opening the
                    // editor is no change to save.
                    UserPreference.PreferenceValue = UserPreference.PreferenceValue ?? string.Empty;
                    UserPreference.SetClean();
                    _originalUserPreference = Mapper.DeepClone(UserPreference);

                    // Runs after the preference snapshot is taken. It throws for any preference
                    // other than the four book-number ones, and the catch below logs and rethrows
                    // that.
                    GetReceiptNumberData();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }

            return new Ok();
        }

        public bool SaveChanges()
        {
            IResult result = DataSvc.SetPreference(UserPreference);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                return false;
            }

            // The preference is written and announced before the receipt number. If
            // SetNextReceiptNumber then fails, false is returned with the preference already saved
            // and neither snapshot refreshed.
            Messenger.Default.Send(new PreferenceSavedMessage(UserPreference), UserPreference.PreferenceId);
            
            // A receipt number that has not been touched is not written back.
            if (ReceiptNumberData.IsDirty)
            {
                result = _duesHelper.SetNextReceiptNumber(ReceiptNumberData);
                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }
            }
            _originalUserPreference = Mapper.DeepClone(UserPreference);
            _origReceiptNumberData = Mapper.DeepClone(ReceiptNumberData);
            SendDirtyMessage(false);

            return true;
        }

        public void CancelChanges()
        {
            Mapper.Map(_originalUserPreference).Over(UserPreference);
            // Copies values over the existing objects, so their dirty-change subscriptions stay in
            // place.
            Mapper.Map(_origReceiptNumberData).Over(ReceiptNumberData);
            SendDirtyMessage(false);
        }

        public void ToggleReceiptIdEdit()
        {
            // Only turning editing on asks first, and OkCancel must return true to go on; turning
            // it off happens at once.
            if (!IsReceiptNumberEnabled)
            {
                var proceed = InputSvc.OkCancel(
                    "This enables you to reset the next receipt number." + "\n\n" +
                    "To prevent duplication, do not reduce the value of the next receipt number " +
                    "unless you also change the book number.", true);

                if (!proceed)
                    return;
            }

            IsReceiptNumberEnabled = !IsReceiptNumberEnabled;
        }

        private void GetReceiptNumberData()
        {
            var prefEnum = _preferenceSettings.PreferenceId.GetEnumById<Preference>();

            // Each book-number preference maps to its own posting type (Activities, Donations,
            // GroupDues or Dues); any other preference throws.
            switch (prefEnum)
            {
                case Preference.ActivitiesCurrentBookNbr:
                    ReceiptNumberData = _duesHelper.GetReceiptNumber(PostingAvailabilityType.Activities, false);
                    break;
                case Preference.DonationsCurrentBookNbr:
                    ReceiptNumberData = _duesHelper.GetReceiptNumber(PostingAvailabilityType.Donations, false);
                    break;
                case Preference.GroupsCurrentBookNbr:
                    ReceiptNumberData = _duesHelper.GetReceiptNumber(PostingAvailabilityType.GroupDues, false);
                    break;
                case Preference.DuesCurrentBookNbr:
                    ReceiptNumberData = _duesHelper.GetReceiptNumber(PostingAvailabilityType.Dues, false);
                    break;
                default:
                    throw new ArgumentException($"Unknown receipt number preference {prefEnum}");
            }
            // Snapshot for CancelChanges, taken straight after the fetch and refreshed only by a
            // fully successful save.
            _origReceiptNumberData = Mapper.DeepClone(ReceiptNumberData);
        }

        private void UserPreference_OnIsDirtyChanged(object sender, bool e)
        {
            SendDirtyMessage(e);
        }

        private void SendDirtyMessage(bool isDirty)
        {
            Messenger.Default.Send(new PreferenceModifiedMessage(_currentDisplayTypeEnum, isDirty));
        }

        #endregion
    }
}
