/*
 * Fills a driver license record supplied by the caller from text typed into a scan box, and links
 * its state, country and gender to entries in lists loaded at initialization. OnInitialize loads
 * the three lists and marks the record clean. ProcessScannedData passes the scan text and the
 * record to the scan service, then picks the list entries that match the decoded texts. The
 * Selected setters copy each chosen entry's id and abbreviation back into the record. Reset
 * empties the record, the selections and the scan for the next card.
 */
using System;
using System.ComponentModel;
using System.Linq;
using AgileObjects.AgileMapper.Extensions;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;

namespace prironor.Client.Members.ViewModels
{
    /// <summary>
    /// Reads the text a card reader types into the scan box, decodes it into the caller's license
    /// record and matches its state, country and gender against the system lists.
    /// </summary>
    public class DriverLicenseScanViewModel : MtViewModelBase
    {
        #region Fields

        private readonly IDriverLicenseScanService _scanService;
        private string _scanData;
        private bool _isScanCompleted;
        private BindingList<StateListDto> _stateList;
        private StateListDto _selectedState;
        private BindingList<CountryListDto> _countryList;
        private CountryListDto _selectedCountry;
        private BindingList<GenderListDto> _genderList;
        private GenderListDto _selectedGender;

        #endregion

        #region Constructors

        public DriverLicenseScanViewModel(VmServicePkg svcPkg, DriverLicenseDto licenseData, IDriverLicenseScanService scanService) : base(svcPkg)
        {
            // The caller's own record is filled, so the caller reads the result from it.
            LicenseData = licenseData;
            _scanService = scanService;
        }

        #endregion

        #region Properties

        public DriverLicenseDto LicenseData { get; }

        public string ScanData
        {
            get => _scanData;
            set
            {
                // IsReadEnabled is derived from ScanData, so bindings are told it changed only
                // when SetValue reports that the scan text itself changed.
                if (SetValue(ref _scanData, value)) RaisePropertyChanged(nameof(IsReadEnabled));
            }
        }

        public bool IsReadEnabled => !string.IsNullOrWhiteSpace(ScanData);

        public bool IsScanCompleted
        {
            get => _isScanCompleted;
            set => SetValue(ref _isScanCompleted, value);
        }

        public BindingList<StateListDto> StateList
        {
            get => _stateList;
            set => SetValue(ref _stateList, value);
        }

        public StateListDto SelectedState
        {
            get => _selectedState;
            set
            {
                // Clearing the selection to null leaves the record's state fields as they were. A
                // newly chosen entry overwrites StateId and State, and State takes the
                // abbreviation even when the scan matched by full name.
                if (!SetValue(ref _selectedState, value) || value == null) return;
                LicenseData.StateId = value.StateId;
                LicenseData.State = value.StateAbbr;
            }
        }

        public BindingList<CountryListDto> CountryList
        {
            get => _countryList;
            set => SetValue(ref _countryList, value);
        }

        public CountryListDto SelectedCountry
        {
            get => _selectedCountry;
            set
            {
                // Same rule as SelectedState: only a newly chosen non-null entry overwrites the
                // record's country id and abbreviation.
                if (!SetValue(ref _selectedCountry, value) || value == null) return;
                LicenseData.CountryId = value.CountryId;
                LicenseData.Country = value.CountryAbbr;
            }
        }

        public BindingList<GenderListDto> GenderList
        {
            get => _genderList;
            set => SetValue(ref _genderList, value);
        }

        public GenderListDto SelectedGender
        {
            get => _selectedGender;
            set
            {
                // Same rule as SelectedState: only a newly chosen non-null entry overwrites the
                // record's gender id and abbreviation.
                if (!SetValue(ref _selectedGender, value) || value == null) return;
                LicenseData.GenderId = value.GenderId;
                LicenseData.Gender = value.GenderAbbr;
            }
        }

        #endregion

        #region Methods

        protected override IResult OnInitialize(object[] args)
        {
            // If any list fails to load, DbError is returned before the record is marked clean,
            // and the lists after the failing one stay unset.
            try
            {
                StateList = DataSvc.GetCollection<StateListDto>();
                CountryList = DataSvc.GetCollection<CountryListDto>();
                GenderList = DataSvc.GetCollection<GenderListDto>();
            }
            catch (Exception ex)
            {
                return new DbError(ex);
            }

            // Reached only after all three lists have loaded.
            LicenseData.SetClean();
            return new Ok();
        }

        /// <summary>
        /// Decodes the scan into LicenseData. A scan that cannot be read is reported and leaves the
        /// decoded fields disabled.
        /// </summary>
        public void ProcessScannedData()
        {
            // Empty or whitespace-only scan text does nothing: no error is reported and
            // IsScanCompleted keeps its value.
            if (!IsReadEnabled) return;

            // The service receives the record itself, and its result only says whether decoding
            // failed. The matching below reads the decoded texts back from LicenseData.
            var result = _scanService.ParseData(ScanData, LicenseData);
            if (result.IsError)
            {
                ExceptionSvc.HandleErrorResult(result);
                IsScanCompleted = false;
                return;
            }

            // The decoded texts pick the matching list entries by abbreviation or name; no match
            // leaves the selection as it was.
            SelectedState = StateList?.FirstOrDefault(p => IsMatch(LicenseData.State, p.StateAbbr, p.StateName)) ?? SelectedState;
            SelectedCountry = CountryList?.FirstOrDefault(p => IsMatch(LicenseData.Country, p.CountryAbbr, p.CountryName)) ?? SelectedCountry;
            SelectedGender = GenderList?.FirstOrDefault(p => IsMatch(LicenseData.Gender, p.GenderAbbr, p.GenderName)) ?? SelectedGender;

            // Set only on the success path. A failed parse sets it to false above.
            IsScanCompleted = true;
        }

        /// <summary>
        /// Clears the scan and the decoded fields for the next card.
        /// </summary>
        public void Reset()
        {
            // AgileMapper copies a fresh DriverLicenseDto over the existing record, so the
            // caller's reference stays the same while its values go back to the defaults.
            new DriverLicenseDto().Map().Over(LicenseData);
            // The selections are cleared without going through the setters, so the emptied record
            // is not written to. The three events below refresh the bound pickers.
            _selectedState = null;
            _selectedCountry = null;
            _selectedGender = null;
            RaisePropertyChanged(nameof(SelectedState));
            RaisePropertyChanged(nameof(SelectedCountry));
            RaisePropertyChanged(nameof(SelectedGender));

            ScanData = string.Empty;
            IsScanCompleted = false;
            // Marked clean last, after ScanData and IsScanCompleted have changed.
            LicenseData.SetClean();
        }

        private static bool IsMatch(string value, string abbr, string name)
        {
            // A blank decoded text never matches, so a missing field cannot pick an entry whose
            // abbreviation or name is also blank.
            if (string.IsNullOrWhiteSpace(value)) return false;

            value = value.Trim();
            // Both sides are trimmed and compared without regard to case, against the abbreviation
            // or the name. For example, a decoded " tx " matches an entry with abbreviation "TX".
            return string.Equals(value, abbr?.Trim(), StringComparison.OrdinalIgnoreCase)
                   || string.Equals(value, name?.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
