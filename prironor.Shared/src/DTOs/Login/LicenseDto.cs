/*
 * Holds the license state: licensee, key, expiry, seat count, status and days remaining. From that
 * state it builds the user-facing notice and tooltip text. The [Export()] attribute makes the
 * class available through MEF composition. The constructor and Clear both set CreateDate to now.
 * Reset moves only CreateDate, while Clear also returns the status to None and empties the key,
 * licensee, expiry and seats. The notices read DaysRemaining, CurrentStatus and
 * ApplicationService.IsProfessionalVersion each time they are read, so their text follows those
 * values.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel.Composition;
using prironor.Enum;
using prironor.Shared.Services;
using prironor.Shared.Base;
using System.Security;

namespace prironor.Shared.DTOs.Login
{
    [Export()]
    public class LicenseDto: DtoBase
    {

        public LicenseDto()
        {
            CreateDate = DateTime.Now;
            Seats = 0;
        }

        /// <summary>
        /// This field is public, static and not readonly. Its value is shared by every instance,
        /// and any assignment changes it for all of them.
        /// </summary>
        public static int MaxUnregisteredRecords = 20;
        
        #region === BASE PROPERTIES ===

        /// <summary>
        /// The name of the person as the license ownerhas been issued to.
        /// </summary>
        private string _licensee;
        public string Licensee { get => _licensee; set => SetValue(ref _licensee, value); }


        /// <summary>
        /// The key generated based on the individual licensee information.
        /// </summary>
        private SecureString _licenseKey;
        public SecureString LicenseKey { get => _licenseKey; set => SetValue(ref _licenseKey, value); }

        /// <summary>
        /// Optional expiration date of the licesnse.
        /// </summary>
        private DateTime? _expireDate;
        public DateTime? ExpireDate { get => _expireDate; set => SetValue(ref _expireDate, value); }

        private int _seats;
        /// <summary>
        /// Number of users allowed on a multi-user license as licensed. 0 is Single user, any other number above 0 is a hard number 
        /// of users.
        /// </summary>
        public int Seats { get => _seats; set => SetValue(ref _seats, value); }


        /// <summary>
        /// A seat count of 0 (single user) is shown as 1, and any other value is shown as is. For
        /// example, 0 gives 1 and 5 gives 5.
        /// </summary>
        public int SeatsDisplay
        {
            get
            {
                return (Seats != 0) ? Seats : 1;
            }
        }

        /// <summary>
        /// The status starts at None, the same value Clear restores.
        /// </summary>
        private LicenseStatusEnum _currentStatus = LicenseStatusEnum.None;
        public LicenseStatusEnum CurrentStatus { get => _currentStatus; set => SetValue(ref _currentStatus, value); }

        
        private int _daysRemaining;
        public int DaysRemaining { get => _daysRemaining; set => SetValue(ref _daysRemaining, value); }
        

        /// <summary>
        /// The setter is private, so only the constructor, Reset and Clear can change this value.
        /// </summary>
        public DateTime CreateDate { get; private set;}


        public void Reset()
        {
            CreateDate = DateTime.Now; //Reset the trial date counter to the present, shifting the expire date down to the future.
        }

        /// <summary>
        /// DaysRemaining is not touched here and keeps its previous value.
        /// </summary>
        public void Clear()
        {
            CurrentStatus = LicenseStatusEnum.None;
            CreateDate = DateTime.Now; //Reset the trial date counter to the present, shifting the expire date down to the future.
            Seats = 0;
            LicenseKey = null;
            Licensee = null;
            ExpireDate = null;
        }

        #endregion === BASE LICENSE ===

        #region === OTHER PROPERTIES ===



        #region === LICENSE TYPES ===

        #region IsMultiUser

        /// <summary>
        /// Gets whether this license supports multiple users.
        /// </summary>
        public bool IsMultiUser
        {
            get
            {
                // Only counts above 1 are multi-user, so both 0 and 1 count as single user, in
                // line with SeatsDisplay showing 1 for 0.
                return Seats > 1;
            }
        }

        #endregion IsMultiUser



        #endregion === LICENSE TYPES ===

        #region === NOTICE MESSAGES ===

        public string LicenseNoticeLegacy
        {
            get
            {
                return "The license appears to be from a legacy software version. If it has not expired, contact support for a free replacement. " + CommonStrings.LicensePurchaseLink;
            }
        }

        public string LicenseNoticeNoLicense
        {
            get
            {
                return $"The software is currently unregistered. It is fully functional, but limited to a small number of records for testing. {CommonStrings.LicensePurchaseLink}";
            }
        }

        public string LicenseNoticeExpiring
        {
            get
            {
                // "days" is used only when DaysRemaining is greater than 1, so 1, 0 and negative
                // values read "day". For example, 3 gives "expire in 3 days." and 1 gives "expire
                // in 1 day."
                return $"Your license will expire in {DaysRemaining} {(DaysRemaining > 1 ? @"days" : @"day")}. {"If the license is not renewed before it expires, the system will return to the limited evaluation mode."} {CommonStrings.LicensePurchaseLink}";
            }
        }

        public string LicenseNoticeExpired
        {
            get
            {
                return $"The license has expired. It is fully functional, but limited to a small number of records for testing. {CommonStrings.LicensePurchaseLink}";
            }
        }

        public string LicenseNoticeInvalid
        {
            get
            {
                return $"The currently installed license is not valid. {CommonStrings.LicensePurchaseLink}";
            }
        }

        public string LicenseNoticeRejected
        {
            get
            {
                // The Rejected notice has the same text as the Invalid notice.
                return $@"The currently installed license is not valid. {CommonStrings.LicensePurchaseLink}";
            }
        }

        public string LicenseWrongVersion
        {
            get
            {
                // The message names the edition opposite to the running build as the installed
                // license, and the running edition as the required one. For example, a
                // professional build reads "is a standard license. This software requires a
                // professional license."
                return $@"The currently installed license is a {(ApplicationService.IsProfessionalVersion ? @"standard" : @"professional")} license. This software requires a {(ApplicationService.IsProfessionalVersion ? @"professional" : @"standard")} license. Please install the correct software or change the license.";
            }
        }

        #endregion NOTICE MESSAGES

        public string LicenseStatusToolTip
        {
            get
            {
                // Unlike the notice properties, the tooltips leave out the purchase link. Rejected
                // and WrongVersion share the Invalid text, and any unlisted value falls to the
                // default, which matches None.
                switch (CurrentStatus)
                {
                    case LicenseStatusEnum.Expired:
                        return @"The license has expired. It is fully functional, but limited to a small number of records for testing.";
                    case LicenseStatusEnum.Expiring:
                        return @"If the license is not renewed before it expires, the system will return to the limited evaluation mode.";
                    case LicenseStatusEnum.Legacy:
                        return @"The license appears to be from a legacy software version. If it has not expired, contact support for a free replacement.";
                    case LicenseStatusEnum.Valid:
                        return @"The license is valid and the software registration is current. There are no limitations on the system.";
                    case LicenseStatusEnum.Invalid:
                        return @"The currently installed license is not valid.";
                    case LicenseStatusEnum.None:
                        return @"The software is currently unregistered. It is fully functional, but limited to a small number of records for testing.";
                    case LicenseStatusEnum.Rejected:
                    case LicenseStatusEnum.WrongVersion:
                        return @"The currently installed license is not valid.";
                    default:
                        return @"The software is currently unregistered. It is fully functional, but limited to a small number of records for testing.";
                }
            }
        }

        #endregion === OTHER PROPERTIES ===
    }
}
