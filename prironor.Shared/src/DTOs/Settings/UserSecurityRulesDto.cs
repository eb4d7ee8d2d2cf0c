using prironor.Shared.Attributes;

namespace prironor.Shared.DTOs.Settings
{
    /// <summary>
    /// The rules that apply to one user, through the user's security group. SecurityService looks a
    /// keyword up here before an action runs.
    /// </summary>
    [StoredProcedureGetMultiple("sp_SYS_GetUserSecurityRules", "pvUser_Sec_Id", "pvProfessional_Ind", "pvSecurity_Check_Ind")]
    [CachableCollection(false)]
    public class UserSecurityRulesDto : SecurityGroupTreeFilterDto
    {
    }
}
