/*
 * A flat set of properties, each backed by a private field and set through the inherited SetValue,
 * with no DbColumn or validation attributes. Several values appear twice, as text and as an int id
 * (State and StateId, Country and CountryId, Gender and GenderId), and nothing in the class keeps
 * each pair in step. BirthDate is a nullable DateTime, while ExpirationDate stays a string and
 * Veteran is a nullable bool.
 */
using prironor.Shared.Base;
using System;

namespace prironor.Shared.DTOs.Members
{
    /// <summary>
    /// This class is used to store data pulled from a
    /// driver license barcode and populated into a
    /// new member record
    /// </summary>
    public class DriverLicenseDto : DtoBase
    {
        #region ----- Private Fields -----

        /// <summary>
        /// Most fields are strings, so Weight and Height are kept as text, with no unit handling
        /// here.
        /// </summary>
        private string _firstName;
        private string _middleName;
        private string _lastName;
        private string _nameSuffix;
        private string _address;
        private string _city;
        private string _state;
        private int _stateId;
        private string _postalCode;
        private string _country;
        /// <summary>
        /// CountryId, like StateId and GenderId, is an int that reads 0 when nothing was assigned.
        /// </summary>
        private int _countryId;
        private DateTime? _birthDate;
        /// <summary>
        /// The expiration date is kept as raw text, so no parsing or range check happens when it is
        /// set. BirthDate, by contrast, must already be a DateTime or null.
        /// </summary>
        private string _expirationDate;
        private string _gender;
        private int _genderId;
        private string _eyeColor;
        private string _hairColor;
        private string _weight;
        private string _height;
        private string _licenseNumber;
        private string _race;
        /// <summary>
        /// Veteran has three states: null when never set, or true or false once assigned.
        /// </summary>
        private bool? _veteran;

        #endregion

        #region ----- Public Properties -----

        public string FirstName
        {
            get => _firstName;
            set => SetValue(ref _firstName, value);
        }

        public string MiddleName
        {
            get => _middleName;
            set => SetValue(ref _middleName, value);
        }

        public string LastName
        {
            get => _lastName;
            set => SetValue(ref _lastName, value);
        }

        public string NameSuffix
        {
            get => _nameSuffix;
            set => SetValue(ref _nameSuffix, value);
        }

        public string Address
        {
            get => _address;
            set => SetValue(ref _address, value);
        }

        public string City
        {
            get => _city;
            set => SetValue(ref _city, value);
        }

        /// <summary>
        /// The State text and StateId are independent properties, so a caller filling one must fill
        /// the other itself if both are needed.
        /// </summary>
        public string State
        {
            get => _state;
            set => SetValue(ref _state, value);
        }

        public int StateId
        {
            get => _stateId;
            set => SetValue(ref _stateId, value);
        }

        public string PostalCode
        {
            get => _postalCode;
            set => SetValue(ref _postalCode, value);
        }

        public string Country
        {
            get => _country;
            set => SetValue(ref _country, value);
        }

        public int CountryId
        {
            get => _countryId;
            set => SetValue(ref _countryId, value);
        }

        public DateTime? BirthDate
        {
            get => _birthDate;
            set => SetValue(ref _birthDate, value);
        }

        public string ExpirationDate
        {
            get => _expirationDate;
            set => SetValue(ref _expirationDate, value);
        }

        /// <summary>
        /// Gender holds the text form and GenderId the numeric one; as with State and Country,
        /// neither setter updates the other.
        /// </summary>
        public string Gender
        {
            get => _gender;
            set => SetValue(ref _gender, value);
        }

        public int GenderId
        {
            get => _genderId;
            set => SetValue(ref _genderId, value);
        }

        public string EyeColor
        {
            get => _eyeColor;
            set => SetValue(ref _eyeColor, value);
        }

        public string HairColor
        {
            get => _hairColor;
            set => SetValue(ref _hairColor, value);
        }

        public string Weight
        {
            get => _weight;
            set => SetValue(ref _weight, value);
        }

        public string Height
        {
            get => _height;
            set => SetValue(ref _height, value);
        }

        public string LicenseNumber
        {
            get => _licenseNumber;
            set => SetValue(ref _licenseNumber, value);
        }

        public string Race
        {
            get => _race;
            set => SetValue(ref _race, value);
        }

        public bool? Veteran
        {
            get => _veteran;
            set => SetValue(ref _veteran, value);
        }

        #endregion
    }
}
