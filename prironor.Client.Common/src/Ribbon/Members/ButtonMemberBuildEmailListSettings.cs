/*
 * Builds one ribbon button per class for the standard member workspace. Each constructor passes
 * the security service and the Telerik item to the base class, fills a RibbonMenuSettingsDto with
 * the workspace type, caption, images, visibility rules, security keyword and a ClickAction, then
 * hands it to Initialize. A click does no work in these classes: the ClickAction only sends an
 * action message through Messenger.Default, some with the instance's MsgToken and some with no
 * token, and whatever is registered for that message performs the operation. None of these classes
 * declares fields of its own.
 */
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Resources;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using Telerik.WinControls;

namespace prironor.Client.Common.Ribbon.Members
{
    /// <summary>
    /// Sets up the build-email-list button with both a 32 and a 20 image.
    /// ButtonMemberBuildEmailListSettings further down sends the same message under the same view
    /// key and security keyword, but sets only ItemImage, to the 20 image.
    /// </summary>
    public class ButtonMemberBuildEmailListSettingsStd : MtRibbonMenuSettingsBase
    {
        public ButtonMemberBuildEmailListSettingsStd(ISecurityService securitySvc, RadItem item): base(securitySvc, item)
        {
            // The MsgToken named inside the ClickAction lambda is this object's member, not the
            // DTO property being set a few lines above it. It is read when the button is clicked,
            // which is always after Initialize has run.
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = "BuildEmailListView",
                MenuText = MenuTextEnum.EmailBuildList,
                ItemImage = Images.MenuBuildEmailList32,
                SmallImage = Images.MenuBuildEmailList20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.MemberBuildEmailListVisible,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionEmailBuildListMessage(), MsgToken)
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Sends ActionChooseRandomMembersMessage with no token even though MsgToken is set in the DTO,
    /// and sets ViewExportKey to string.Empty, as the toggle-flag button also does.
    /// </summary>
    public class ButtonMemberRandomSettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberRandomSettings(ISecurityService securitySvc, RadItem item): base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = string.Empty,
                MenuText = MenuTextEnum.MemberChooseRandom,
                ItemImage = Images.MenuRandomMembers32,
                SmallImage = Images.MenuRandomMembers20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.NONE,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionChooseRandomMembersMessage())
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Leaves DisplayWhen and SecurityKeyword unset, so this button gets whatever values
    /// RibbonMenuSettingsDto starts with for those properties. ViewExportKey is set to null
    /// explicitly.
    /// </summary>
    public class ButtonMemberRefreshListSettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberRefreshListSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = null,
                MenuText = MenuTextEnum.RefreshList,
                ItemImage = Images.MenuRefreshList32,
                SmallImage = Images.MenuRefreshList20,
                MsgToken = MessageToken.SelectedRibbonMenu,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionRefreshWorkspaceListMessage(), MsgToken)
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Uses view key MemberMassChangeView and sends its message without a token. The same
    /// MemberChangeDataVisible keyword is also the second keyword of the toggle-flag button.
    /// </summary>
    public class ButtonMemberChangeDataSettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberChangeDataSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = "MemberMassChangeView",
                MenuText = MenuTextEnum.MemberChangeDataBulk,
                ItemImage = Images.MenuChangeData32,
                SmallImage = Images.MenuChangeData20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.MemberChangeDataVisible,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionChangeDataBulkMessage())
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Shown only in the standard edition. NONE means no specific permission keyword is checked
    /// for it.
    /// </summary>
    public class ButtonMemberOpenWebsiteSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// ViewExportKey is not set here, so it keeps the DTO's starting value. The click sends
        /// ActionOpenWebsiteMessage with the token.
        /// </summary>
        public ButtonMemberOpenWebsiteSettings(ISecurityService securitySvc, RadItem item): base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                MenuText = MenuTextEnum.OpenWebsite,
                ItemImage = Images.MenuOpenWebsite32,
                SmallImage = Images.MenuOpenWebsite20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                IsProfessionalOnly = false,
                SecurityKeyword = SecurityKey.NONE,

                ClickAction  = ()
                    => Messenger.Default.Send(new ActionOpenWebsiteMessage(), MsgToken)
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Uses view key PhotoFullView and sends ActionDisplayPhotoMessage without a token.
    /// IsProfessionalOnly is given as false explicitly, as for the website button.
    /// </summary>
    public class ButtonMemberShowPhotoSettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberShowPhotoSettings(ISecurityService securitySvc, RadItem item): base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = "PhotoFullView",
                MenuText = MenuTextEnum.ShowPhoto,
                ItemImage = Images.MenuShowPhoto32,
                SmallImage = Images.MenuShowPhoto20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                IsProfessionalOnly = false,
                SecurityKeyword = SecurityKey.NONE,
                
                ClickAction = ()
                    => Messenger.Default.Send(new ActionDisplayPhotoMessage())
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// The only button in this file that also sets AndSecurityKeyword, pairing
    /// MemberToggleFlagVisible with MemberChangeDataVisible. How the two keywords are combined is
    /// decided by the base class through Initialize.
    /// </summary>
    public class ButtonMemberToggleFlagSettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberToggleFlagSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = string.Empty,
                MenuText = MenuTextEnum.ToggleFlag,
                ItemImage = Images.MenuToggleFlag32,
                SmallImage = Images.MenuToggleFlag20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.MemberToggleFlagVisible,
                AndSecurityKeyword = SecurityKey.MemberChangeDataVisible,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionToggleFlagMessage(), MsgToken)
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Gated by CanExportRecordLists rather than a keyword with a Member prefix. DisplayWhen is
    /// left unset, so the DTO's starting value applies to this button.
    /// </summary>
    public class ButtonMemberExportListSettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberExportListSettings(ISecurityService securitySvc, RadItem item): base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = "ExportGridView",
                MenuText = MenuTextEnum.ExportList,
                SecurityKeyword = SecurityKey.CanExportRecordLists,
                ItemImage = Images.MenuExport32,
                SmallImage = Images.MenuExport20,
                MsgToken = MessageToken.SelectedRibbonMenu,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionExportListMessage(), MsgToken)
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Bulk deletion of postings. IsProfessionalOnly narrows the DisplayWhen setting of Always.
    /// </summary>
    public class ButtonMemberDeletePostingsSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// Sends ActionDeleteBulkPostingsMessage with the token, under view key DeletePostingsView.
        /// </summary>
        public ButtonMemberDeletePostingsSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = "DeletePostingsView",
                MenuText = MenuTextEnum.DeleteBulkPostings,
                ItemImage = Images.MenuDeleteBulkPostings32,
                SmallImage = Images.MenuDeleteBulkPostings20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.MemberDeleteBulkPostingsVisible,
                IsProfessionalOnly = true,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionDeleteBulkPostingsMessage(), MsgToken)
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// The click sends ActionBulkPostMemberDuesMessage without a token, under view key
    /// MassPostingView. Like bulk deletion, this button is marked professional only.
    /// </summary>
    public class ButtonMemberAddPostingsSettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberAddPostingsSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = "MassPostingView",
                MenuText = MenuTextEnum.AddBulkPostings,
                ItemImage = Images.MenuAddBulkPostings32,
                SmallImage = Images.MenuAddBulkPostings20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.MemberAddBulkPostingsVisible,
                IsProfessionalOnly = true,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionBulkPostMemberDuesMessage())
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Shares ActionAssignMemberToMessage with the activity button below. The
    /// AssignMemberToEnum.UdfGroup argument is what lets a receiver tell the two apart, and neither
    /// button passes a token.
    /// </summary>
    public class ButtonMemberAssignGroupSettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberAssignGroupSettings(ISecurityService securitySvc, RadItem item): base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = "AssignGroupView",
                MenuText = MenuTextEnum.AssignGroup,
                ItemImage = Images.MenuAssignGroup32,
                SmallImage = Images.MenuAssignGroup20,
                DisplayWhen = MenuDisplayEnum.Always,
                MsgToken = MessageToken.SelectedRibbonMenu,
                SecurityKeyword = SecurityKey.MemberAssignGroupVisible,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionAssignMemberToMessage(AssignMemberToEnum.UdfGroup))
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Has the same shape as the group button. It differs only in the view key, caption, images,
    /// keyword and the UdfActivity argument.
    /// </summary>
    public class ButtonMemberAssignActivitySettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberAssignActivitySettings(ISecurityService securitySvc, RadItem item): base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = "AssignActivityView",
                MenuText = MenuTextEnum.AssignActivity,
                ItemImage = Images.MenuAssignActivity32,
                SmallImage = Images.MenuAssignActivity20,
                DisplayWhen = MenuDisplayEnum.Always,
                MsgToken = MessageToken.SelectedRibbonMenu,
                SecurityKeyword = SecurityKey.MemberAssignActivityVisible,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionAssignMemberToMessage(AssignMemberToEnum.UdfActivity))
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Sets only ItemImage, using the 20 image, and no SmallImage. The build-list and queue buttons
    /// below do the same.
    /// </summary>
    public class ButtonMemberDeleteEmailAddressSettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberDeleteEmailAddressSettings(ISecurityService securitySvc, RadItem item): base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = "RemoveEmailAddressView",
                MenuText = MenuTextEnum.EmailRemoveAddress,
                ItemImage = Images.MenuDeleteEmailAddress20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.MemberEmailRemoveAddressVisible,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionEmailRemoveAddressMessage(), MsgToken)
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Has the same view key, caption, keyword and token-carrying message as
    /// ButtonMemberBuildEmailListSettingsStd at the top of the file. The two classes differ only in
    /// the images they set.
    /// </summary>
    public class ButtonMemberBuildEmailListSettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberBuildEmailListSettings(ISecurityService securitySvc, RadItem item): base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = "BuildEmailListView",
                MenuText = MenuTextEnum.EmailBuildList,
                ItemImage = Images.MenuBuildEmailList20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                SecurityKeyword = SecurityKey.MemberBuildEmailListVisible,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionEmailBuildListMessage(), MsgToken)
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Leaves DisplayWhen unset, unlike the other email buttons. Its message, ActionEmailViewQueue,
    /// is sent with the token under view key EmailQueueView.
    /// </summary>
    public class ButtonMemberEmailQueueSettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberEmailQueueSettings(ISecurityService securitySvc, RadItem item) : base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                ViewExportKey = "EmailQueueView",
                MenuText = MenuTextEnum.EmailQueue,
                ItemImage = Images.MenuViewEmailQueue20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                SecurityKeyword = SecurityKey.MemberEmailQueueVisible,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionEmailViewQueue(), MsgToken)
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Chooses previews. Professional only, within a DisplayWhen setting of Always.
    /// </summary>
    public class ButtonMemberPreviewsSettings : MtRibbonMenuSettingsBase
    {
        /// <summary>
        /// No ViewExportKey is set. The click sends ActionChoosePreviewsMessage with the token.
        /// </summary>
        public ButtonMemberPreviewsSettings(ISecurityService securitySvc, RadItem item): base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                MenuText = MenuTextEnum.ChoosePreviews,
                ItemImage = Images.MenuPreviews32,
                SmallImage = Images.MenuPreviews20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                IsProfessionalOnly = true,
                SecurityKeyword = SecurityKey.MemberPreviewsVisible,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionChoosePreviewsMessage(), MsgToken)
            };

            Initialize(settings);
        }
    }

    /// <summary>
    /// Like the previews button, it is professional only with DisplayWhen set to Always and no
    /// ViewExportKey, and its ActionEmailSendMessage carries the token.
    /// </summary>
    public class ButtonMemberSendEmailSettings : MtRibbonMenuSettingsBase
    {
        public ButtonMemberSendEmailSettings(ISecurityService securitySvc, RadItem item): base(securitySvc, item)
        {
            var settings = new RibbonMenuSettingsDto
            {
                WorkspaceType = WorkspaceTypeEnum.MemberStandard,
                MenuText = MenuTextEnum.EmailSend,
                ItemImage = Images.MenuEmailSend32,
                SmallImage = Images.MenuEmailSend20,
                MsgToken = MessageToken.SelectedRibbonMenu,
                DisplayWhen = MenuDisplayEnum.Always,
                IsProfessionalOnly = true,
                SecurityKeyword = SecurityKey.MemberSendEmailVisible,

                ClickAction = ()
                    => Messenger.Default.Send(new ActionEmailSendMessage(), MsgToken)
            };

            Initialize(settings);
        }
    }
}
