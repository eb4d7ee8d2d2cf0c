/*
 * Bundles what a message box needs: the text, caption, WinForms button set and default button, a
 * Telerik icon, and a callback that receives the chosen PromptResultTypeEnum value.
 */
using System;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.Base;
using Telerik.WinControls;

namespace prironor.Shared.DTOs.General
{
    [Serializable]
    public class MessageBoxDataDto : DtoBase
    {
        public string Message { get; set; }
        public string Caption { get; set; }
        public MessageBoxButtons ButtonSet { get; set; }
        public RadMessageIcon Icon { get; set; }
        public MessageBoxDefaultButton DefaultButton { get; set; }
        public Action<PromptResultTypeEnum> CallbackAction { get; set; }
    }
}
