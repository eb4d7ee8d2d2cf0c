/*
 * Base for ribbon menu item settings. Initialize copies a settings DTO, applies images according
 * to the concrete Telerik element type, sets text, and then decides whether the item is available.
 * A professional-only item in a non-professional build is disabled, collapsed and left unwired. An
 * item not shown Always starts disabled and listens for row-selection messages on the DTO's token,
 * enabling itself by the selected-row count. Security combines a primary key with optional And and
 * Or keys; when access is denied, clicking shows the general security message.
 */
#region Using Directives

using System;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages;
using prironor.Shared.Services;
using Telerik.WinControls;
using Telerik.WinControls.UI;

#endregion

// Must be consistent across all project namespaces
// ReSharper disable once CheckNamespace
namespace prironor.Shared.Base
{
    public abstract class MtRibbonMenuSettingsBase : IMtRibbonButtonMenuSettings
    {
        #region Constructors

        protected MtRibbonMenuSettingsBase(ISecurityService securitySvc, RadItem item)
        {
            SecuritySvc = securitySvc;
            MenuItem = item;
        }

        #endregion

        #region Public Properties

        public ISecurityService SecuritySvc { get; }
        protected RadItem MenuItem { get; }
        public WorkspaceTypeEnum WorkspaceType { get; private set; }
        public string ExportKey { get; private set; }
        public Action ClickAction { get; private set; }
        public MenuDisplayEnum DisplayWhen { get; private set; }
        public bool IsProfessionalOnly { get; private set; }
        public MessageToken MsgToken { get; private set; }

        public SecurityKey SecurityKeyword { get; private set; }

        public SecurityKey OrSecurityKeyword { get; private set; }

        public SecurityKey AndSecurityKeyword { get; private set; }

        #endregion

        #region Protected Methods

        protected void Initialize(RibbonMenuSettingsDto dto)
        {
            WorkspaceType = dto.WorkspaceType;
            ExportKey = dto.ViewExportKey;
            MsgToken = dto.MsgToken;
            SecurityKeyword = dto.SecurityKeyword;
            OrSecurityKeyword = dto.OrSecurityKeyword;
            AndSecurityKeyword = dto.AndSecurityKeyword;
            IsProfessionalOnly = dto.IsProfessionalOnly;
            DisplayWhen = dto.DisplayWhen;

            ClickAction = dto.ClickAction;

            // apply image
            if (dto.ItemImage != null)
            {
                // A RadButtonElement takes both the large image and an optional small image. A
                // RadDropDownButtonElement takes only the large image.
                if (MenuItem is RadButtonElement rbe)
                {
                    rbe.Image = dto.ItemImage;
                    if (dto.SmallImage != null)
                    {
                        rbe.SmallImage = dto.SmallImage;
                    }
                }
                else if (MenuItem is RadDropDownButtonElement rdd)
                {
                    rdd.Image = dto.ItemImage;
                }

                // This is a separate if rather than an else branch, so the tab check runs whatever
                // matched above.
                if (MenuItem is RibbonTab rt)
                {
                    rt.Image = dto.ItemImage;
                }
            }

            // apply menu text
            MenuItem.Text = dto.MenuText.Text;
            MenuItem.ToolTipText = dto.MenuText.ToolTip;

            // Returning here skips the message registration, the security check and the click
            // wiring.
            if (IsProfessionalOnly && !ApplicationService.IsProfessionalVersion)
            {
                // it's a premium feature and I'm free - get outa here.
                MenuItem.Enabled = false;
                MenuItem.Visibility = ElementVisibility.Collapsed;
                return;
            }

            // Registration is keyed by MsgToken, so only messages sent with the same token reach
            // this item. The item stays disabled until the first such message arrives.
            if (this.DisplayWhen != MenuDisplayEnum.Always)
            {
                // don't allow use until something is selected
                MenuItem.Enabled = false;
                // setup to enable/disable when rows are selected
                Messenger.Default.Register<WorkspaceRowSelectionChangedMessage>(this, MsgToken, ProcessWorkspaceRowSelectionChangedMessage);
            }

            // The check runs after the selection wiring, so a denied item still enables and
            // disables with the selection; only its action is replaced.
            if (!CheckSecurity())
            {
                ClickAction = () => SecuritySvc.ShowGeneralMessage();
            }

            // The lambda reads ClickAction when the click happens, so it uses whichever action is
            // current at that moment.
            MenuItem.Click += (s, e) => ClickAction?.Invoke();
        }

        /// <summary>
        /// When the primary key is None, access is allowed regardless of the And and Or keys.
        /// Primary allowed and And denied gives false. Primary denied and Or allowed gives true. An
        /// And or Or key set to None leaves the primary result as it is.
        /// </summary>
        private bool CheckSecurity()
        {
            if (SecurityKeyword == SecurityKey.None)
            {
                return true;
            }

            bool retval = SecuritySvc.CheckAllowed(SecurityKeyword);

            if (retval)
            {
                if (AndSecurityKeyword != SecurityKey.None)
                {
                    retval = SecuritySvc.CheckAllowed(AndSecurityKeyword);
                }
            }
            else
            {
                if (OrSecurityKeyword != SecurityKey.None)
                {
                    retval = SecuritySvc.CheckAllowed(OrSecurityKeyword);
                }
            }

            return retval;
        }

        /// <summary>
        /// With 3 rows selected, AllSelected enables the item and OneSelected disables it. None
        /// enables the item only when nothing is selected. A DisplayWhen value not listed below
        /// leaves it disabled.
        /// </summary>
        protected void ProcessWorkspaceRowSelectionChangedMessage(WorkspaceRowSelectionChangedMessage msg)
        {
            bool enabled = false;
            switch (DisplayWhen)
            {
                case MenuDisplayEnum.Always:
                {
                    enabled = true;
                    break;
                }

                case MenuDisplayEnum.AllSelected:
                {
                    enabled = msg.SelectedRecordCount >= 1;
                    break;
                }

                case MenuDisplayEnum.OneSelected:
                {
                    enabled = msg.SelectedRecordCount == 1;
                    break;
                }

                case MenuDisplayEnum.None:
                {
                    enabled = msg.SelectedRecordCount == 0;
                    break;
                }
            }

            MenuItem.Enabled = enabled;
        }

        #endregion
    }
}
