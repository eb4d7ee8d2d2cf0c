/*
 * Carries an email format choice as an id, a name, a preference value and an HTML flag. Unlike
 * most email DTOs here, it has no DbColumn or stored procedure attributes.
 */
using System.ComponentModel.DataAnnotations;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using Telerik.WinControls.Data;

namespace prironor.Shared.DTOs.Email
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class EmailFormatDto: DtoBase
    {
        #region Fields
        private int _emailFormatId;
        private string _emailFormatName;
        private string _formatPreferenceValue;
        private bool _isHtml;
        #endregion

        #region Properties

        public int EmailFormatId
        {
            get { return _emailFormatId; }
            set { SetValue(ref _emailFormatId, value, "EmailFormatId"); }
        }

        public string EmailFormatName
        {
            get { return _emailFormatName; }
            set { SetValue(ref _emailFormatName, value, "EmailFormatName"); }
        }

        public string FormatPreferenceValue
        {
            get { return _formatPreferenceValue; }
            set { SetValue(ref _formatPreferenceValue, value, "FormatPreferenceValue"); }
        }

        /// <summary>
        /// A stored flag. EmailQueueDto does not keep one: its IsHtml is worked out from FormatId.
        /// </summary>
        public bool IsHtml
        {
            get { return _isHtml; }
            set { SetValue(ref _isHtml, value, "IsHtml"); }
        }

        #endregion
    }

}
