using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// A record chosen for a mass posting: its id and name.
    /// </summary>
    public class MassPostDto : DtoBase
    {
        private int _recordId;
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value, nameof(RecordId));
        }

        private string _recordName;
        public string RecordName
        {
            get => _recordName;
            set => SetValue(ref _recordName, value, nameof(RecordName));
        }
    }
}
