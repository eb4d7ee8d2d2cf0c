/*
 * Rewrites old double-bracket text markers in a text control document into field placeholders.
 * FixLegacyPlaceholders first gives four fields their old names, then turns each "@[[" into "[[".
 * After that it deletes every "[[old name]]" occurrence of each field and sends a
 * DocumentFieldSelectedMessage for that field while the selection sits where the text was. It
 * returns how many occurrences were turned into placeholders.
 */
using prironor.Shared.DTOs.Documents;
using prironor.Shared.Messages;
using prironor.Mvvm.Messenging;
using System;
using System.Linq;
using System.ComponentModel;
using TXTextControl;
using Control = System.Windows.Forms.Control;

namespace prironor.Client.Common.Services
{
    public class LegacyPlaceholderConverter : IDisposable
    {
        private readonly TextControl _tcEditControl;

        public LegacyPlaceholderConverter(TextControl tcEditControl)
        {
            _tcEditControl = tcEditControl;
        }

        /// <summary>
        /// The name mapping and the "@[[" rewrite run before the "[[" check, so markers that began
        /// as "@[[" are found by that check.
        /// </summary>
        public int FixLegacyPlaceholders(BindingList<DocumentFieldDto> fieldList)
        {
            SetLegacyFieldName(fieldList, "Address Line 1", "Address");
            SetLegacyFieldName(fieldList, "Updated", "Updated Date");
            SetLegacyFieldName(fieldList, "Sex", "Gender");
            SetLegacyFieldName(fieldList, "Activity List", "Attended Activity List");

            ReplaceRemoveIndicators();

            // When no "[[" is left in the document there is nothing to convert, and the count
            // stays 0.
            var convertedCount = 0;
            //confirm valid placeholders in find string
            if (_tcEditControl.Find("[[", 0, FindOptions.MatchCase) == -1)
            {
                return convertedCount;
            }

            foreach (var fieldDto in fieldList)
            {
                // Calls Trim on LegacyFieldName, so every field in the list needs a non-null old
                // name. For example, the Gender field looks for "[[Sex]]".
                var findValue = "[[" + fieldDto.LegacyFieldName.Trim() + "]]";
                convertedCount += ReplaceMatchingTextWithPlaceholder(findValue, fieldDto);
            }
            return convertedCount;
        }

        /// <summary>
        /// Holds no resources of its own, so there is nothing to release. The text control is not
        /// disposed here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Deletes each match of findValue and counts it only when a field DTO was given. With a
        /// null DTO the text is still removed but nothing is counted.
        /// </summary>
        private int ReplaceMatchingTextWithPlaceholder(string findValue, DocumentFieldDto replacementFieldDto)
        {

            var replaceCount = 0;
            var startAt = _tcEditControl.Find(findValue, 0, FindOptions.MatchCase);
            while (startAt >= 0)
            {
                _tcEditControl.Focus();
                _tcEditControl.Selection.Start = startAt;
                _tcEditControl.Select(startAt, findValue.Length);
                // The matched text is deleted before the message is sent, so the selection marks
                // the place where the placeholder goes.
                _tcEditControl.Selection.Text = string.Empty;
                if (replacementFieldDto != null)
                {
                    Messenger.Default.Send(new DocumentFieldSelectedMessage(replacementFieldDto));
                    _tcEditControl.Selection.Start = 0;
                    replaceCount++;
                }
                // The search resumes just after the start of the removed text and stops when Find
                // returns -1.
                startAt = _tcEditControl.Find(findValue, startAt + 2, FindOptions.MatchCase);
            }
            return replaceCount;
        }

        /// <summary>
        /// Turns each "@[[" into "[["; for example, "@[[Gender]]" becomes "[[Gender]]". The later
        /// field pass then picks up these rewritten markers too.
        /// </summary>
        private void ReplaceRemoveIndicators()
        {
            var startAt = _tcEditControl.Find("@[[", 0, FindOptions.MatchCase);
            while (startAt >= 0)
            {
                _tcEditControl.Focus();
                _tcEditControl.Selection.Start = startAt;
                _tcEditControl.Select(startAt, "@[[".Length);
                _tcEditControl.Selection.Text = "[[";
                _tcEditControl.Selection.Start = 0;
                startAt = _tcEditControl.Find("@[[", startAt + 2, FindOptions.MatchCase);
            }
        }

        /// <summary>
        /// Changes only the first field whose display name matches. When no field has that display
        /// name, the list is left unchanged.
        /// </summary>
        private void SetLegacyFieldName(BindingList<DocumentFieldDto> fieldList, string legacyName, string currentName)
        {
            var dto = fieldList.FirstOrDefault(p => p.DisplayName == currentName);
            if (dto != null)
            {
                dto.LegacyFieldName = legacyName;
            }
        }
    }
}
