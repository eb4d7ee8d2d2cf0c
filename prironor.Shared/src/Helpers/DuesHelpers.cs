/*
 * Applies the dues-posting rules that depend on stored preferences: the sign given to an amount,
 * receipt number and receipt book assignment, the default dues payment posting type, and a
 * suggested end date. Every method reads or writes through the injected data service. The end-date
 * preference is read once and kept in a field for later calls.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using prironor.Enum;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Results;
using prironor.Shared.DTOs.Database;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Base;

namespace prironor.Shared.Helpers
{
    /// <summary>
    /// Exported under IDuesHelpers for MEF composition, which builds it through the importing
    /// constructor with the data service.
    /// </summary>
    [Export(typeof(IDuesHelpers))]
    public class DuesHelpers : MtServiceBase, IDuesHelpers

    {
        /// <summary>
        /// Loaded on the first GetSuggestedEndDate call and reused afterwards, so a preference
        /// change made later is not seen by this instance.
        /// </summary>
        UserPreferenceDto _incrementEndDatePref;

        readonly IDataService _dataSvc;


        [ImportingConstructor]
        public DuesHelpers(IDataService dataSvc)
        {
            _dataSvc = dataSvc;
        }

        public decimal SetSign(decimal amount, PostingTypeListDto postingType)
        {
            var duesSignConvention = "-D";
            var duesSignPreference = _dataSvc.GetPreference(Preference.DuesSignConvention);

            if (!string.IsNullOrEmpty(duesSignPreference.PreferenceValue))
            {
                duesSignConvention = duesSignPreference.PreferenceValue;
            }

            amount = Math.Abs(amount);

            // The amount is first made positive and then negated only when the sign convention
            // names the posting's own side. With convention -D, 25 or -25 on a D posting returns
            // -25, and on a C posting it returns 25. Any other convention value always yields a
            // positive amount.
            if (duesSignConvention == "-D" && postingType.DebitCreditType == "D") {
                return -amount;
            }

            if (duesSignConvention == "-C" && postingType.DebitCreditType == "C") {
                return -amount;
            }

            return Math.Abs(amount);
        }

        /// <summary>
        /// The Generate Receipt whether the posting for a payment should generate a receipt number.
        /// </summary>
        /// <param name="postingDto"></param>
        /// <param name="availabilityType"></param>
        /// <returns></returns>
        public bool GenerateReceiptNumber(PostingDto postingDto, PostingAvailabilityType availabilityType)
        {
            // A null posting, and one that already has a positive receipt number, return true
            // without touching the receipt counter.
            if (postingDto == null) return true;

            if (postingDto.ReceiptNumber != null)
                if (postingDto.ReceiptNumber.Value > 0) return true;

            // Passes increment: true to the data service, keyed by the availability type's numeric
            // value, and takes NextReceiptId from the result.
            var receiptIdDto = GetReceiptNumber(availabilityType, increment: true);
            var nextReceiptId = receiptIdDto.NextReceiptId;

            var preference = Preference.Undefined;
            switch (availabilityType)
            {
                // Activities and Both share the general receipt book preference.
                case PostingAvailabilityType.Activities:
                case PostingAvailabilityType.Both:
                    preference = Preference.ReceiptBookForGeneral;
                    break;

                case PostingAvailabilityType.Membership:
                    preference = Preference.ReceiptBookForMembership;
                    break;

                case PostingAvailabilityType.Subscription:
                    preference = Preference.ReceiptBookForSubscription;
                    break;

                case PostingAvailabilityType.Donation:
                    preference = Preference.ReceiptBookForDonation;
                    break;
            }

            var receiptBookValue = string.Empty;
            // An availability type outside those above gets no book preference, so ReceiptBook
            // ends up null.
            if (preference != Preference.Undefined)
            {
                var bookPref = _dataSvc.GetPreference(preference);
                receiptBookValue = bookPref.PreferenceValue;
            }

            postingDto.ReceiptNumber = nextReceiptId;
            // An empty book preference is stored as null rather than an empty string. Every path
            // through this method returns true.
            postingDto.ReceiptBook = string.IsNullOrEmpty(receiptBookValue) ? null : receiptBookValue;

            return true;
        }

        public ReceiptIdDto GetReceiptNumber(PostingAvailabilityType availabilityType, bool increment = false)
        {
            // The availability type's integer value selects the receipt counter record.
            var receiptIdDto = _dataSvc.Get<ReceiptIdDto>((int)availabilityType, increment);

            return receiptIdDto;
        }


        public IResult SetNextReceiptNumber(ReceiptIdDto receiptIdDto)
        {
            var result = _dataSvc.Update(receiptIdDto);

            return result;
        }

        public string FormatQuickAmountText(string quickAmountText)
        {
            if (!string.IsNullOrEmpty(quickAmountText)) {
                return quickAmountText;
            }

            return "0:C";
        }

        /// <summary>
        /// Get the default dues payment posting type
        /// </summary>
        public IResult GetDefaultStandardPostingTypeId(BindingList<PostingTypeListDto> postingTypeList)
        {
            // Matches the name exactly and case-sensitively and requires a credit posting type.
            // When several entries match, the first one wins.
            var postTypeListDto = postingTypeList.FirstOrDefault(p => p.PostingTypeName == "Dues Payment" && p.IsCreditPostingType);

            if (postTypeListDto == null)
            {
                PostingTypeListDto createPostingType = new PostingTypeListDto()
                {
                    AvailabilityId = (int)PostingAvailabilityType.Membership,
                    PostingTypeName = "Dues Payment",
                    DebitCreditType = "C",
                    IsActive = true,
                    IsDefault = true,
                    IsGenerateReceipt = false,
                    MaxAmount = 0,
                    MinAmount = 0
                };
                // The new type is written first. Only if that update succeeds are existing list
                // entries stripped of IsDefault, which leaves the new entry as the list's sole
                // default. The id returned is PostingTypeId as it stands after Update.
                var addResult = _dataSvc.Update(createPostingType);
                if (addResult.IsOk)
                {
                    foreach (var postingType in postingTypeList.Where(p => p.IsDefault))
                    {
                        postingType.IsDefault = false;
                    }
                    postingTypeList.Add(createPostingType);
                    return new Ok(createPostingType.PostingTypeId);
                }
                else
                {
                    // On failure the list is left untouched and the update's own result is passed
                    // back.
                    return addResult;
                }
            }
            else
            {
                return new Ok(postTypeListDto.PostingTypeId);
            }
        }

        public DateTime? GetSuggestedEndDate(DateTime? currentEndDate, string debitCreditCodeValue)
        {
            if (_incrementEndDatePref == null)
            {
                _incrementEndDatePref = _dataSvc.GetPreference(Preference.IncrementEndDate);
            }

            using (var endDateHelper = new SuggestedEndDateHelper(_incrementEndDatePref.PreferenceValue, currentEndDate))
            {
                var postingCode = debitCreditCodeValue;

                // A suggestion is returned only when the preference value is a valid setting and
                // the helper decides this posting code should move the date. Otherwise the result
                // is null.
                if (endDateHelper.IsSettingValid && endDateHelper.ShouldDateIncrement(postingCode))
                {
                    return endDateHelper.SuggestedEndDate;
                }
            }

            return null;
        }
    }
}
