#region

using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Interfaces.Services;

#endregion

namespace prironor.Shared.CustomControls
{
    /// <summary>
    /// The security gate shared by the buttons that raise ClickSecure: a click goes through only
    /// when the button has no keyword or the security service allows the keyword.
    /// </summary>
    internal static class SecureClick
    {
        /// <summary>
        /// SecurityKey.None needs no check. Any other keyword is checked by the security service,
        /// which tells the user when the action is refused; with no service nothing runs.
        /// </summary>
        public static bool IsAllowed(SecurityKey securityKeyword)
        {
            if (securityKeyword == SecurityKey.None)
                return true;

            var securitySvc = MefService.GetExportedValue<ISecurityService>();

            return securitySvc != null && securitySvc.CheckAllowed(securityKeyword, true);
        }
    }
}
