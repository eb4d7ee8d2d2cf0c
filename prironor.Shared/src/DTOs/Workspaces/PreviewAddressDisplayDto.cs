using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Workspaces
{
    /// <summary>
    /// One line of an address shown in a preview pane.
    /// </summary>
    public class PreviewAddressDisplayDto : DtoBase, Interfaces.Dtos.IPreviewItemDto
    {
        private string _addressLine;
        public string AddressLine
        {
            get => _addressLine;
            set => SetValue(ref _addressLine, value, nameof(AddressLine));
        }
    }
}
