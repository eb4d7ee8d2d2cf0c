/*
 * Builds the per-workspace button strip of a Telerik command bar. SetupCommandBar records the
 * workspace type, applies colors and layout to the bar and strip, then branches to the Member,
 * Group or Activity builder. Each builder fetches the current user's tab settings for that
 * workspace from the data service and keeps only tabs marked IsVisibleEdit. It turns every
 * recognized WorkspaceTabId into a button made by CreateCommandBarButton and appends it to the
 * strip. For each button it also stores a workspace-specific settings object, built with the
 * security service, in a list shared by all three builders.
 */
using prironor.Client.Common.CommandBars.Activity;
using prironor.Client.Common.CommandBars.Group;
using prironor.Client.Common.CommandBars.Member;
using prironor.Enum;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using prironor.Shared.DTOs.Settings;

namespace prironor.Client.Common.Services
{
    /// <summary>
    /// MEF supplies the security and data services through the importing constructor, and consumers
    /// import this class as ICommandBarService.
    /// </summary>
    [Export(typeof(ICommandBarService))]
    public class CommandBarService : ICommandBarService
    {
        /// <summary>
        /// Holds one settings object per button created. Entries are only ever added here, so each
        /// SetupCommandBar call appends to whatever earlier calls left in the list.
        /// </summary>
        private readonly ICollection<IMtCommandBarButtonSettings> _menuSettingList;
        private readonly ISecurityService _securitySvc;
        private readonly IDataService _dataSvc;

        /// <summary>
        /// SetupCommandBar writes this field, and the three builders read it when requesting tab
        /// settings, so it must be set before any builder runs.
        /// </summary>
        private WorkspaceTypeEnum _workspaceType;

        [ImportingConstructor]
        public CommandBarService(ISecurityService securitySvc, IDataService dataSvc)
        {
            _securitySvc = securitySvc;
            _menuSettingList = new List<IMtCommandBarButtonSettings>();
            _dataSvc = dataSvc;
        }

        /// <summary>
        /// Styling is applied before any buttons are added. A workspace type other than Member,
        /// Group or Activity gets the styled bar and strip but no buttons, because the switch has
        /// no default branch.
        /// </summary>
        public void SetupCommandBar(WorkspaceTypeEnum workspaceType, RadCommandBar commandBar, CommandBarStripElement strip)
        {
            _workspaceType = workspaceType;

            commandBar.BackColor = CommonColors.CommandBarBkgColor;

            strip.DisplayName = "Button Strip";
            // The strip's four back colors run start, stop, stop, start, so the gradient ends on
            // the color it began with.
            strip.BackColor = CommonColors.CommandStripGradientStartColor;
            strip.BackColor2 = CommonColors.CommandStripGradientStopColor;
            strip.BackColor3 = CommonColors.CommandStripGradientStopColor;
            strip.BackColor4 = CommonColors.CommandStripGradientStartColor;
            strip.Padding = new Padding(2);
            strip.TextImageRelation = TextImageRelation.ImageAboveText;
            strip.DrawBorder = false;

            switch (_workspaceType)
            {
                case WorkspaceTypeEnum.Member:
                    SetupMemberCommandBar(strip);
                    break;
                case WorkspaceTypeEnum.Group:
                    SetupGroupCommandBar(strip);
                    break;
                case WorkspaceTypeEnum.Activity:
                    SetupActivityCommandBar(strip);
                    break;
            }
        }

        private void SetupMemberCommandBar(CommandBarStripElement strip)
        {
            // The tab collection is requested for the current user id and the workspace type
            // stored by SetupCommandBar. Buttons appear on the strip in the order this collection
            // returns them, not in the order of the cases below.
            var uSettings = _dataSvc.GetCollection<UserTabDto>(_dataSvc.CurrentUserId, _workspaceType);
            // Every button in the member strip carries this same token, so among the values passed
            // here only the button name tells them apart.
            var token = MessageToken.MemberButtonPressed;

            // Tabs not flagged IsVisibleEdit are skipped entirely and get neither a button nor a
            // settings entry.
            foreach (var tab in uSettings.Where(p => p.IsVisibleEdit))
            {
                IMtCommandBarButton item;

                // Member tab ids run from 1 to 11, and any other id matches no case and is skipped
                // without notice. For example, a collection holding tabs 1, 2 and 40 yields two
                // buttons.
                switch (tab.WorkspaceTabId)
                {
                    // The general tab is the only member button created with isDefaultButton set,
                    // so it is the only one drawn with a border.
                    case 1:
                        item = CreateCommandBarButton("btnMemberGeneral", token, true);
                        // Each settings object receives both the security service and the button
                        // it is paired with.
                        _menuSettingList.Add(new MemberGeneralButtonSettings(_securitySvc, item));
                        // The interface-typed button is cast to Telerik's CommandBarButton so it
                        // can go into the strip's item collection.
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 2:
                        item = CreateCommandBarButton("btnMemberDues", token);
                        _menuSettingList.Add(new MemberDuesButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 3:
                        item = CreateCommandBarButton("btnMemberDonations", token);
                        _menuSettingList.Add(new MemberDonationsButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 4:
                        item = CreateCommandBarButton("btnMemberFriendFamily", token);
                        _menuSettingList.Add(new MemberFriendFamilyButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 5:
                        item = CreateCommandBarButton("btnMemberAssociations", token);
                        _menuSettingList.Add(new MemberAssociationsButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 6:
                        item = CreateCommandBarButton("btnMemberGroups", token);
                        _menuSettingList.Add(new MemberGroupRelButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 7:
                        item = CreateCommandBarButton("btnMemberItems", token);
                        _menuSettingList.Add(new MemberItemButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 8:
                        item = CreateCommandBarButton("btnMemberToDo", token);
                        _menuSettingList.Add(new MemberToDoButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 9:
                        item = CreateCommandBarButton("btnMemberFiles", token);
                        _menuSettingList.Add(new MemberFilesButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 10:
                        item = CreateCommandBarButton("btnMemberActivity", token);
                        _menuSettingList.Add(new MemberActivityButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 11:
                        item = CreateCommandBarButton("btnMemberCustom", token);
                        _menuSettingList.Add(new MemberCustomFieldsButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                }
            }
        }

        /// <summary>
        /// Follows the same flow as the member builder, using the group token and tab ids 20 to 26.
        /// The cases are listed out of numeric order, but this has no effect, because buttons
        /// follow the collection's order.
        /// </summary>
        private void SetupGroupCommandBar(CommandBarStripElement strip)
        {
            var uSettings = _dataSvc.GetCollection<UserTabDto>(_dataSvc.CurrentUserId, _workspaceType);
            var token = MessageToken.GroupButtonPressed;

            foreach (var tab in uSettings.Where(p => p.IsVisibleEdit))
            {
                IMtCommandBarButton item;

                switch (tab.WorkspaceTabId)
                {
                    // Tab 20, the general tab, is the only group button created as the default, so
                    // it is the only one with a border.
                    case 20:
                        item = CreateCommandBarButton("btnGroupGeneral", token, true);
                        _menuSettingList.Add(new GroupGeneralButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 24:
                        item = CreateCommandBarButton("btnGroupDues", token);
                        _menuSettingList.Add(new GroupDuesButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 21:
                        item = CreateCommandBarButton("btnGroupItems", token);
                        _menuSettingList.Add(new GroupItemButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 22:
                        item = CreateCommandBarButton("btnGroupMembership", token);
                        _menuSettingList.Add(new GroupMembershipButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 23:
                        item = CreateCommandBarButton("btnGroupToDo", token);
                        _menuSettingList.Add(new GroupToDoButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 25:
                        item = CreateCommandBarButton("btnGroupFiles", token);
                        _menuSettingList.Add(new GroupFilesButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 26:
                        item = CreateCommandBarButton("btnGroupCustom", token);
                        _menuSettingList.Add(new GroupCustomFieldsButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                }
            }
        }

        /// <summary>
        /// Follows the same flow for activities with tab ids 30 to 34, where tab 30 is the bordered
        /// default button.
        /// </summary>
        private void SetupActivityCommandBar(CommandBarStripElement strip)
        {
            var uSettings = _dataSvc.GetCollection<UserTabDto>(_dataSvc.CurrentUserId, _workspaceType);
            var token = MessageToken.ActivityButtonPressed;

            foreach (var tab in uSettings.Where(p => p.IsVisibleEdit))
            {
                IMtCommandBarButton item;

                switch (tab.WorkspaceTabId)
                {
                    case 30:
                        item = CreateCommandBarButton("btnActivityGeneral", token, true);
                        _menuSettingList.Add(new ActivityGeneralButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 31:
                        item = CreateCommandBarButton("btnActivityAttendance", token);
                        _menuSettingList.Add(new ActivityAttendanceButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 32:
                        item = CreateCommandBarButton("btnActivityPostings", token);
                        _menuSettingList.Add(new ActivityPostingButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 33:
                        item = CreateCommandBarButton("btnActivityFiles", token);
                        _menuSettingList.Add(new ActivityFilesButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                    case 34:
                        item = CreateCommandBarButton("btnActivityAdvSettings", token);
                        _menuSettingList.Add(new ActivityAdvancedSettingsButtonSettings(_securitySvc, item));
                        strip.Items.Add(item as CommandBarButton);
                        break;
                }
            }
        }

        /// <summary>
        /// Creates a button with the shared look: image above centered text, ripple animation,
        /// highlight and the outer-inner border style. The border itself is drawn only when
        /// isDefaultButton is true.
        /// </summary>
        private static IMtCommandBarButton CreateCommandBarButton(string buttonName, MessageToken buttonToken, bool isDefaultButton = false)
        {
            var newButton = new MtCommandBarButton
            {
                Name = buttonName,
                Alignment = ContentAlignment.MiddleCenter,
                DrawText = true,
                DrawImage = true,
                DrawBorder = isDefaultButton,
                Padding = new Padding(2),
                TextImageRelation = TextImageRelation.ImageAboveText,
                ImageAlignment = ContentAlignment.MiddleCenter,
                EnableRippleAnimation = true,
                EnableHighlight = true,
                BorderBoxStyle = BorderBoxStyle.OuterInnerBorders
            };
            // Initialize receives the message token only after every property in the initializer
            // above has been set.
            newButton.Initialize(buttonToken);

            return newButton;
        }
    }
}
