/*
 * Adds no members to PreviewAddressDto; it only binds the address-preview procedure, which takes
 * the member id and a generic parameter.
 */
using prironor.Shared.Attributes;
using prironor.Shared.DTOs.Workspaces;

namespace prironor.Shared.DTOs.Members.Previews
{
    [StoredProcedureGetSingle(name: "sp_MEM_PreviewAddress", param: new[] { "pvMember_ID", "pvGeneric" })]
    public class PreviewMemberAddressDto : PreviewAddressDto
	{

	}
}
