/*
 * Ok-icon notification reporting how many legacy placeholders were converted to merge fields in a
 * document of the given field type.
 */
using prironor.Shared.Base;
using prironor.Enum;

namespace prironor.Shared.Notifications
{
    public class NotificationLegacyFieldsConvertedMessage : NotificationMessageBase
    {
        /// <summary>
        /// string.Format puts the enum value's text into {0} and the count into {1}, so a count of
        /// 3 reads "...contained 3 legacy field placeholders...".
        /// </summary>
        public NotificationLegacyFieldsConvertedMessage(DocumentFieldTypeEnum type, int countReplaced)
            : base(string.Format("This {0} contained {1} legacy field placeholders which have all been converted to new, active merge fields.\n\n" +
                                 "Please review and re-save.\n\n" +
                                 "Note: Any field showing with square brackets (i.e., [[Field Name]]) could not be converted and needs to be corrected manually.",
                                type, countReplaced), PromptIconEnum.Ok)
        {
        }
    }
}
