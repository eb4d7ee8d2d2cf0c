/*
 * Holds one email type's id, name and short description, each stored through DtoBase.SetValue
 * under its own property name. It also works out on each read whether the type is the personalized
 * one by comparing the id with the EmailType enum.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.Interfaces;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Email
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class EmailTypeDto : DtoBase
    {
        #region Fields
        private int _emailTypeId;
        private string _emailTypeName;
        private string _quickDescription;
        #endregion

        #region Properties
        /// <summary>
        /// Setting this also changes IsPersonalized, which is computed from the id on every read
        /// rather than stored.
        /// </summary>
        public int EmailTypeId
        {
            get { return _emailTypeId; }
            set { SetValue(ref _emailTypeId, value, "EmailTypeId"); }
        }

        public string EmailTypeName
        {
            get { return _emailTypeName; }
            set { SetValue(ref _emailTypeName, value, "EmailTypeName"); }
        }

        public string QuickDescription
        {
            get { return _quickDescription; }
            set { SetValue(ref _quickDescription, value, "QuickDescription"); }
        }

	    /// <summary>
	    /// Personalized is decided by id 1 alone, so renumbering email types changes this result.
	    /// </summary>
	    public bool IsPersonalized => EmailTypeId == (int)EmailType.Personalized;

        
        #endregion
    }
}
