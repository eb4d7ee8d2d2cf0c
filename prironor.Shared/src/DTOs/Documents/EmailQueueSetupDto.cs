using System;
using System.Collections.Generic;
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Email;

namespace prironor.Shared.DTOs.Documents
{
    /// <summary>
    /// The settings a new e-mail queue is created from: profile, priority, format, subject, the raw
    /// message and its attachments, and the workspace the recipients come from.
    /// </summary>
    public class EmailQueueSetupDto
    {
        public int ProfileId { get; set; }

        public int PriorityId { get; set; }

        public int FormatId { get; set; }

        public string Subject { get; set; }

        public string RawMessage { get; set; }

        public bool IsPersonalized { get; set; }

        public IEnumerable<EmailAttachmentDto> AttachmentList { get; set; }

        public int WorkspaceTypeId { get; set; }
    }
}
