/*
 * Holds one extra-information type as an integer data value, a display name and sample text, each
 * set through SetValue from DtoBase. It carries no procedure, column or caching attributes and
 * implements no list interface, so it matches DefaultAddressFormatDto in shape except that its
 * data value is an integer rather than a string.
 */
using System.ComponentModel;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;


namespace prironor.Shared.DTOs.Picklists
{
	/// <summary>
	/// <para>Library.Shared.DTOs.Picklists.ExtraInfoTypeDto</para>
	/// <para>• Class used to set properties for ExtraInfoTypeDto objects.</para>
	/// </summary>
    public class ExtraInfoTypeDto : DtoBase
    {
        #region Constructors (1)

        public ExtraInfoTypeDto()
        {
        }

        #endregion Constructors

        #region Properties
	
        private int _dataValue;
	    public int DataValue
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
	
        private string _sampleText;
	    public string SampleText
        {
            get => _sampleText;
			set => SetValue(ref _sampleText, value);
        }

        #endregion Properties
    }
}
