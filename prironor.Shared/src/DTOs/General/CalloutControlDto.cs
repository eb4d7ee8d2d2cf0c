using System;
using System.Windows.Forms;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.General
{
    /// <summary>
    /// A control pointed at by one step of a callout tour, with the step's title and text.
    /// </summary>
    public class CalloutControlDto
    {
        public Control TargetControl { get; set; }

        public string Title { get; set; }

        public string Text { get; set; }
    }
}
