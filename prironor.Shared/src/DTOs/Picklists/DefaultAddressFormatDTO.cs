/*
 * Holds one address format choice as a data value, a display name and a sample of the format, each
 * stored through SetValue from DtoBase. It implements no list interface and carries no database or
 * caching attributes.
 */
using prironor.Shared.Base;


namespace prironor.Shared.DTOs.Picklists
{
	/// <summary>
	/// <para>Library.Shared.DTOs.Picklists.DefaultAddressFormatDto</para>
	/// <para>• Class used to set properties for DefaultAddressFormatDto objects.</para>
	/// </summary>
    public class DefaultAddressFormatDto : DtoBase
    {
        #region Constructors (1)

        public DefaultAddressFormatDto()
        {
        }

        #endregion Constructors

        #region Properties
	
        private string _dataValue;
	    public string DataValue
        {
            get => _dataValue;
			set => SetValue(ref _dataValue, value);
        }
	
        private string _displayName;
	    public string DisplayName
        {
            get => _displayName;
			set => SetValue(ref _displayName, value);
        }
	
        private string _formatSample;
	    public string FormatSample
        {
            get => _formatSample;
			set => SetValue(ref _formatSample, value);
        }

        #endregion Properties
    }
}
