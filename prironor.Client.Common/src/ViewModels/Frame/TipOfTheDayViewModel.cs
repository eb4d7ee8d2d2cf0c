/*
 * Reads tips from tod.xml in the application directory and keeps them sorted by id, dropping
 * pro-only tips unless the professional version is running. It pages forward or backward from the
 * id saved in the LastUserTipOfDay preference, wraps around at both ends and always skips tip 1.
 * OnInitialize must run GetTipList, then SetLastTip, then ShowNextTip, because each step needs the
 * state the step before it sets. SaveChanges writes the current id back so the next session
 * resumes after it, and TurnOffTips switches the feature off and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.General;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Common.ViewModels.Frame
{
    public class TipOfTheDayViewModel : MtViewModelBase
    {
        private string _tipText;
        private List<Tip> _tipList;
        /// <summary>
        /// A copy of _tipList in descending id order, used by ShowPreviousTip to find the nearest
        /// lower id.
        /// </summary>
        private List<Tip> _reverseList;
        private int _lastTipId;
        private const int InfoTipId = 1;

        private prironor.Shared.DTOs.Picklists.UserPreferenceDto _lastTipPref;

        public TipOfTheDayViewModel(VmServicePkg svcPkg) : base(svcPkg)
        {
        }

        public string TipText
        {
            get => _tipText;
            set => SetValue(ref _tipText, value);
        }

        protected override IResult OnInitialize(object[] args)
        {
            string todFile = Path.Combine(ApplicationService.AppDirectory, "tod.xml");
            if (!File.Exists(todFile))
                return new Cancel("No Tips file found to display.");

            GetTipList(todFile);
            SetLastTip();
            ShowNextTip();

            return new Ok();
        }

        public void ShowNextTip()
        {
            // Takes the first tip at or above the next id, or wraps to the lowest. With ids 1, 2
            // and 5 and a last id of 5, nothing is 6 or above, so it wraps to 1, which is
            // InfoTipId, and recurses to show 2.
            int nextTip = _lastTipId + 1;
            Tip tipToShow = _tipList.FirstOrDefault(p => p.Id >= nextTip) ?? _tipList.First();

            _lastTipId = tipToShow.Id;
            if (_lastTipId == InfoTipId)
                ShowNextTip();
            else
                ShowTipText(tipToShow);
        }

        public void ShowPreviousTip()
        {
            // The descending list makes FirstOrDefault find the largest id at or below the target.
            // With ids 1, 2 and 5 and a last id of 2, the target is 1, which is skipped, then 0
            // matches nothing and it wraps to 5.
            int nextTip = _lastTipId -1;
            Tip tipToShow = _reverseList.FirstOrDefault(p => p.Id <= nextTip) ?? _tipList.Last();

            _lastTipId = tipToShow.Id;
            if (_lastTipId == InfoTipId)
                ShowPreviousTip();
            else
                ShowTipText(tipToShow);
        }

        public bool SaveChanges()
        {
            // The invariant culture keeps the stored digits in the form SetLastTip parses back.
            _lastTipPref.PreferenceValue = _lastTipId.ToString(CultureInfo.InvariantCulture);
            IResult result = DataSvc.SetPreference(_lastTipPref);
            // Save errors go to the exception service and are not returned to the caller.
            if (result.IsError) 
                ExceptionSvc.HandleErrorResult(result);

            return true;
        }

        public void TurnOffTips()
        {
            var tipPref = DataSvc.GetPreference(prironor.Enum.Preference.UserTipOfDayActive);
            tipPref.BoolValueDisplay = false;
            DataSvc.SetPreference(tipPref);

            Messenger.Default.Send(new NotificationOkMessage("Tips can be reactivated via Preferences > Login > Tip of the Day"));
            ViewSvc.CloseDialog("TipOfTheDayView", DialogResult.OK);
        }

        private void ShowTipText(Tip tip)
        {
            // The tips file marks line breaks with "{CR}", and this turns each one into a newline.
            TipText = tip.TipText.Replace("{CR}", "\n");
        }

        private void GetTipList(string todFile)
        {
            MemoryStream ms = new MemoryStream(File.ReadAllBytes(todFile));
            TipOfTheDayDto tods = DataSvc.SerializeFromXmlStream<TipOfTheDayDto>(ms);
            if (tods == null || !tods.Tips.Any())
                return;

            if (ApplicationService.IsProfessionalVersion)
                _tipList = new List<Tip>(tods.Tips.OrderBy(p => p.Id).ToList());
            else
                _tipList = new List<Tip>(tods.Tips.Where(p => !p.IsPro).OrderBy(p => p.Id).ToList());

            _reverseList = new List<Tip>(_tipList.OrderByDescending(p => p.Id));
        }

        private void SetLastTip()
        {
            _lastTipPref = DataSvc.GetPreference(prironor.Enum.Preference.LastUserTipOfDay);

            // A missing or non-numeric preference starts at 0, so the first tip shown is the
            // lowest id other than 1.
            if (!int.TryParse(_lastTipPref.PreferenceValue, out _lastTipId))
                _lastTipId = 0;
        }
    }
}
