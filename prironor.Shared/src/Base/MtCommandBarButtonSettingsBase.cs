/*
 * Base for command-bar button settings. A derived class calls Initialize with a settings DTO,
 * which copies its values and replaces the click action with the security message when access is
 * denied. It then applies image and text to the button and attaches the click handler. A
 * professional-only button in a non-professional build is disabled, collapsed and never gets a
 * handler. Clicks run the stored action inside a CursorWait.
 */
#region Using Directives

using System;
using prironor.Enum;
using prironor.Shared.DTOs.General;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;

#endregion

// Must be consistent across all project namespaces
// ReSharper disable once CheckNamespace
namespace prironor.Shared.Base
{
    public abstract class MtCommandBarButtonSettingsBase : IMtCommandBarButtonSettings
    {
        #region Constructors

        protected MtCommandBarButtonSettingsBase(ISecurityService securitySvc, IMtCommandBarButton button)
        {
            SecuritySvc = securitySvc;
            Button = button;
        }

        #endregion

        #region Public Properties

        public ISecurityService SecuritySvc { get; }
        protected IMtCommandBarButton Button { get; }
        public TabSectionEnum TabSection { get; private set; }
        public Action ClickAction { get; private set; }
        public bool IsProfessionalOnly { get; private set; }
        public MessageToken MsgToken { get; private set; }
        public SecurityKey SecurityKeyword { get; private set; }

        #endregion

        #region Protected Methods

        protected void Initialize(CommandBarButtonSettingsDto dto)
        {
            TabSection = dto.TabSection;
            MsgToken = dto.MsgToken;

            SecurityKeyword = dto.SecurityKeyword;
            IsProfessionalOnly = dto.IsProfessionalOnly;
            ClickAction = dto.ClickAction;
            // This must come after SecurityKeyword and ClickAction are assigned, because it reads
            // the keyword and may overwrite the action.
            CheckClickActionSecurity();
            if (dto.ItemImage != null)
            {
                Button.Image = dto.ItemImage;
            }

            // apply menu text
            Button.Text = dto.MenuText.Text;
            Button.ToolTipText = dto.MenuText.ToolTip;
            // Built from the text just applied; for example, menu text "Save" gives "Save Button".
            Button.DisplayName = Button.Text + " Button";

            // Returning here skips the handler subscription below, so a hidden premium button does
            // nothing even if it were re-enabled.
            if (IsProfessionalOnly && !ApplicationService.IsProfessionalVersion)
            {
                // it's a premium feature and I'm free - get outa here.
                Button.Enabled = false;
                Button.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                return;
            }

            // Each Initialize call adds another subscription, so calling Initialize twice would
            // run the action twice per click.
            Button.ClickHandler += ProcessClick;
        }

        /// <summary>
        /// SecurityKey.None means no check. Otherwise a denied key swaps the action for the general
        /// security message, so the button stays clickable but shows that message.
        /// </summary>
        private void CheckClickActionSecurity()
        {
            bool accessAllowed = true;

            if (SecurityKeyword != SecurityKey.None)
            {
                accessAllowed = SecuritySvc.CheckAllowed(SecurityKeyword);
            }

            if (!accessAllowed)
            {
                ClickAction = () => SecuritySvc.ShowGeneralMessage();
            }
        }

        /// <summary>
        /// The using block disposes the CursorWait even if the action throws. A null ClickAction
        /// makes the click a no-op.
        /// </summary>
        private void ProcessClick(object sender, EventArgs args)
        {
            using (new CursorWait())
            {
                ClickAction?.Invoke();
            }
        }

        #endregion
    }
}
