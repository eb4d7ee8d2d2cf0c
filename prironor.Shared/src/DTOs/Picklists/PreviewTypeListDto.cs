/*
 * Maps one preview type row, with its key, workspace type id and display name, from
 * sp_LST_GetPreviews, which the attribute lists with two parameter names. Its auto-properties
 * bypass SetValue.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using static prironor.Enum.EnumConstants;

namespace prironor.Shared.DTOs.Picklists
{
    [CachableCollection(true)]
    [StoredProcedureGetMultiple("sp_LST_GetPreviews", new string[] { "pvCurrentUserId", "pvWorkspace_Type_Id" })]
    public class PreviewTypeListDto : DtoBase
    {
        [DbColumn("id", IsKey = true)]
        public int PreviewTypeId { get; set; }

        [DbColumn("workspace_type_id")]
        public int WorkspaceTypeId { get; set; }

        [DbColumn("display_name")]
        public string DisplayName { get; set; }
    }
}
