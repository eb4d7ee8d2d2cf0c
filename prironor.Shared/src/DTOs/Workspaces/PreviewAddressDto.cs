/*
 * Holds one address both as separate parts (city, state, county, zip and country name) and as an
 * already formatted multi-line text. Each property is bound through DbColumn to the column of the
 * same name and passes its own name to SetValue through nameof.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Workspaces
{
    /// <summary>
    /// Base for the address previews: the address parts and the address formatted in lines.
    /// </summary>
    public class PreviewAddressDto : DtoBase
    {
        /// <summary>
        /// Nothing in this type builds this text from the other parts, so the two can disagree when
        /// only one of them is set.
        /// </summary>
        private string _formattedAddress;
        [DbColumn("formatted_address")]
        public string FormattedAddress
        {
            get => _formattedAddress;
            set => SetValue(ref _formattedAddress, value, nameof(FormattedAddress));
        }

        private string _city;
        [DbColumn("city")]
        public string City
        {
            get => _city;
            set => SetValue(ref _city, value, nameof(City));
        }

        private string _state;
        [DbColumn("state")]
        public string State
        {
            get => _state;
            set => SetValue(ref _state, value, nameof(State));
        }

        private string _county;
        [DbColumn("county")]
        public string County
        {
            get => _county;
            set => SetValue(ref _county, value, nameof(County));
        }

        private string _zip;
        [DbColumn("zip")]
        public string Zip
        {
            get => _zip;
            set => SetValue(ref _zip, value, nameof(Zip));
        }

        private string _countryName;
        [DbColumn("country_name")]
        public string CountryName
        {
            get => _countryName;
            set => SetValue(ref _countryName, value, nameof(CountryName));
        }
    }
}
