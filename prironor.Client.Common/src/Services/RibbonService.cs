/*
 * Builds the main window's ribbon menu: it fills the Home, Members, Groups, Activities, Front
 * Desk, Documents and Reports tabs of a MainView with groups of buttons, and keeps the selected
 * tab in step with the workspace that is open. SetupRibbonBars is the single entry point; it
 * caches the administrator flag and the view, then calls one builder per tab. Each builder creates
 * groups and buttons through four static factory methods and pairs every button with a settings
 * object built from the security service and that button, stored in _menuSettingList. Edition
 * (ApplicationService.IsProfessionalVersion) and administrator status decide which tabs, groups
 * and buttons are built. A messenger subscription made in the constructor selects the matching tab
 * when a workspace opens and then announces the selection, so SetupRibbonBars must have stored the
 * view before such a message arrives.
 */
using prironor.Client.Common.Ribbon.Activities;
using prironor.Client.Common.Ribbon.Documents;
using prironor.Client.Common.Ribbon.Groups;
using prironor.Client.Common.Ribbon.Home;
using prironor.Client.Common.Ribbon.Members;
using prironor.Client.Common.Ribbon.Reports;
using prironor.Client.Common.Views.Frame;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Services;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.Services
{
   // This class encapsulates the creation and functionality of MenuTabs
   // and MenuTab screens.

   [Export]
   public class RibbonService : MtServiceBase
   {
      #region Properties --------------------------------------------------

      /// <summary>
      /// Receives one settings object for each tab except Home and one for each button the builders
      /// create, each built from _securitySvc and the element it belongs to. In the shown code
      /// entries are only appended, so a second SetupRibbonBars call would add a second full set,
      /// alongside second copies of every group on the tabs.
      /// </summary>
      private readonly ICollection<IMtRibbonButtonMenuSettings> _menuSettingList;
      /// <summary>
      /// Passed to every settings object, and asked once per SetupRibbonBars call whether the
      /// current user is an administrator.
      /// </summary>
      private readonly ISecurityService _securitySvc;

      // Constructors --------------------------------------------------------

      [ImportingConstructor]
      public RibbonService(ISecurityService securitySvc, IDataService dataSvc)
      {
         _securitySvc = securitySvc; // Set on backing file to avoid using "property" initialization. Service is called before app framework may be initialized.
         // Starts empty; only SetupRibbonBars and the Create*RibbonBar builders add to it.
         _menuSettingList = new List<IMtRibbonButtonMenuSettings>();
         // Kept only for CreateReportsRibbonBar, which reads the print preview preference to set
         // the starting state of the preview toggle.
         DataSvc = dataSvc;

         // The subscription is live from construction, but the handler's tab cases read View,
         // which stays null until SetupRibbonBars runs. Setup must therefore finish before a
         // workspace of one of those types is announced as open.
         Messenger.Default.Register<WorkspaceIsOpenMessage>(this, ProcessWorkspaceIsOpenMessage);
      }

      // Private Properties ---------------------------------------------------

      private IDataService DataSvc { get; }
      /// <summary>
      /// Assigned by SetupRibbonBars. SetupRibbonBars reads it to reach each tab, and
      /// ProcessWorkspaceIsOpenMessage reads it to select a tab.
      /// </summary>
      private MainView View { get; set; }
      /// <summary>
      /// Cached once per setup. CreateHomeRibbonBar uses it to choose between the Security View
      /// button in User Tools (non-administrators) and the whole Administrator Tools group
      /// (administrators).
      /// </summary>
      private bool IsAdministratorUser { get; set; }


      // Class Methods -------------------------------------------------------

      public void SetupRibbonBars(MainView view)
      {
         // This must run before CreateHomeRibbonBar, which branches on IsAdministratorUser; if the
         // order were swapped, Home would be built with the default value false.
         IsAdministratorUser = _securitySvc.IsAdministratorUser();
         View = view;

         // Home is built first and gets no tab-level settings object. Every other tab built here
         // gets a Tab*Settings entry added just before its builder runs.
         CreateHomeRibbonBar(View.tabHome);

         // The pattern for each remaining tab is to register a settings object for the tab itself,
         // then build the tab's groups and buttons.
         _menuSettingList.Add(new TabMemberSettings(_securitySvc, View.tabMembers));
         CreateMemberRibbonBar(View.tabMembers);

         _menuSettingList.Add(new Ribbon.Groups.TabGroupSettings(_securitySvc, View.tabGroups));
         CreateGroupRibbonBar(View.tabGroups);

         _menuSettingList.Add(new Ribbon.Activities.TabActivitySettings(_securitySvc, View.tabActivities));
         CreateActivityRibbonBar(View.tabActivities);

         // In the professional edition the Front Desk tab gets a settings object and its buttons.
         // Otherwise the tab stays on the view, collapsed, with no groups and no settings entry.
         if (ApplicationService.IsProfessionalVersion)
         {
            _menuSettingList.Add(new Ribbon.Activities.TabFrontDeskSettings(_securitySvc, View.tabFrontDesk));
            CreateFrontDeskRibbonBar(View.tabFrontDesk);
         }
         else
         {
            View.tabFrontDesk.Visibility = ElementVisibility.Collapsed;
         }

         // Documents uses the same edition test as Front Desk, checked again here. In the standard
         // edition both tabs end up collapsed and empty.
         if (ApplicationService.IsProfessionalVersion)
         {
            _menuSettingList.Add(new Ribbon.Documents.TabDocumentsSettings(_securitySvc, View.tabDocuments));
            CreateDocumentsRibbonBar(View.tabDocuments);
         }
         else
         {
            View.tabDocuments.Visibility = ElementVisibility.Collapsed;
         }

         // Reports is built in both editions, so a standard edition ribbon shows Home, Members,
         // Groups, Activities and Reports.
         _menuSettingList.Add(new Ribbon.Reports.TabReportsSettings(_securitySvc, View.tabReports));
         CreateReportsRibbonBar(View.tabReports);

         // Selecting Home after every tab is built makes it the active tab when setup finishes,
         // whatever the view had selected before.
         View.tabHome.IsSelected = true;
      }

      /// <summary>
      /// Adds up to seven groups to the Home tab: Workspaces (collapsed), Misc, Settings, User
      /// Tools, Administrator Tools (administrators only), Help and Support, and Exit, in that
      /// order.
      /// </summary>
      private void CreateHomeRibbonBar(RibbonTab tab)
      {
         tab.Image = Resources.Images.MenuTabHome;

         #region 1st Group - Workspaces

         // CREATE GROUP
         RadRibbonBarGroup grp = CreateHorizontalRibbonBarGroup("Workspaces", "grpHomeWorkspaces");
         grp.Visibility = ElementVisibility.Collapsed;  // <-- Workspaces is not used.  Just included incase we want to open more workspaces

         // BUTTONS
         RadButtonElement btn = CreateRibbonButton("btnMembershipList");
         // Although the Workspaces group is collapsed, each of its open-list buttons is still
         // created and still gets a settings object in _menuSettingList.
         _menuSettingList.Add(new ButtonOpenMembershipListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnGroupList");
         _menuSettingList.Add(new ButtonOpenGroupListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnActivityList");
         _menuSettingList.Add(new ButtonOpenActivityListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // The front desk and documents open buttons are built in every edition, even though their
         // tabs are only filled in the professional edition; they sit in the hidden Workspaces
         // group.
         btn = CreateRibbonButton("btnActivityFrontDesk");
         _menuSettingList.Add(new ButtonOpenFrontDeskSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnDocuments");
         _menuSettingList.Add(new ButtonOpenDocumentsSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnReports");
         _menuSettingList.Add(new ButtonOpenReportSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 2nd Group - Misc

         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Misc", "grpHomeMisc");

         // BUTTONS
         btn = CreateRibbonButton("btnDeposits");
         // Misc holds Deposits, To Do List and Import Data, built for every user and edition.
         _menuSettingList.Add(new ButtonDepositsSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnToDoList");
         _menuSettingList.Add(new ButtonToDoListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnImportData");
         _menuSettingList.Add(new ButtonImportDataSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 3nd Group - Settings

         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Settings", "grpHomeSettings");

         // BUTTONS
         btn = CreateRibbonButton("btnPreferences");
         // The Settings group has two buttons, Preferences and System Lists, with no edition or
         // role check.
         _menuSettingList.Add(new ButtonOpenPreferencesSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnSystemLists");
         _menuSettingList.Add(new ButtonOpenSystemListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 4nd Group - Users Tools

         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("User Tools", "grpHomeUserTools");

         // BUTTONS
         btn = CreateRibbonButton("btnChangePassword");
         // User Tools always holds Change Password, View Locked Records and View Event Log. A
         // fourth button depends on the administrator flag below.
         _menuSettingList.Add(new ButtonChangePasswordSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnViewLockedRecords");
         _menuSettingList.Add(new ButtonViewLockedRecordsSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnViewEventLog");
         _menuSettingList.Add(new ButtonEventLogSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // For a non-administrator, IsAdministratorUser is false, so Security View is added here
         // and the Administrator Tools block below is skipped. For an administrator the reverse
         // happens, so each user sees exactly one of the two.
         if (!IsAdministratorUser)
         {
            btn = CreateRibbonButton("btnSecurityView");
            _menuSettingList.Add(new ButtonSecurityViewSettings(_securitySvc, btn));
            grp.Items.Add(btn);
         }

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 5nd Group - Admin Tools

         // Create Group; only if Admin user
         if (IsAdministratorUser)
         {
            // The Administrator Tools group is created and added to the tab only inside this
            // branch. Non-administrators get no group with this name at all, not just a hidden
            // one.
            grp = CreateHorizontalRibbonBarGroup("Administrator Tools", "grpHomeAdminTools");

            // BUTTONS
            btn = CreateRibbonButton("btnMaintainUsers");
            // Maintain Users and Security Groups are full-size buttons placed directly in the
            // horizontal group.
            _menuSettingList.Add(new ButtonMaintainUsersSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            btn = CreateRibbonButton("btnSecurityGroups");
            _menuSettingList.Add(new ButtonSecurityGroupsSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            // VERTICAL GROUP for short buttons
            RadRibbonBarButtonGroup vert = CreateVerticalRibbonBarButtonGroup(string.Empty, "grpHomeAdminSub");

            // Buttons
            btn = CreateRibbonButton("btnDatabaseToolkit", RibbonGroupType.Vertical);
            // The Vertical style makes these buttons smaller: image beside the text, left aligned,
            // no wrapping. This lets the three stack inside the vertical sub-group.
            _menuSettingList.Add(new ButtonOpenDatabaseToolkitSettings(_securitySvc, btn));
            vert.Items.Add(btn);

            btn = CreateRibbonButton("btnServerUtility", RibbonGroupType.Vertical);
            _menuSettingList.Add(new ButtonOpenServerUtilitySettings(_securitySvc, btn));
            vert.Items.Add(btn);

            btn = CreateRibbonButton("btnActiveUsers", RibbonGroupType.Vertical);
            _menuSettingList.Add(new ButtonActiveUsersSettings(_securitySvc, btn));
            vert.Items.Add(btn);

            // The vertical sub-group is added as a single item of the horizontal group, so its
            // three stacked buttons sit beside Maintain Users and Security Groups.
            grp.Items.Add(vert);

            // ADD TO TAB group
            tab.Items.Add(grp);
         }
         #endregion

         #region 6rd Group - Help & Support

         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Help and Support", "grpHomeHelp");

         // BUTTONS
         btn = CreateRibbonButton("btnLicenseInfo");
         // Help and Support is built for every user and edition, with License Info, Program Info
         // and Help.
         _menuSettingList.Add(new ButtonLicenseInfoSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnProgramInfo");
         _menuSettingList.Add(new ButtonProgramInfoSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnOpenHelp");
         // On this tab, the help settings object is the only one given a workspace type,
         // WorkspaceTypeEnum.HomeWorkspace, in addition to the security service and button.
         _menuSettingList.Add(new ButtonHelpSettings(_securitySvc, btn, WorkspaceTypeEnum.HomeWorkspace));
         grp.Items.Add(btn);

         tab.Items.Add(grp);
         #endregion

         #region Exit Button

         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Exit", "grpHomeExitApp");
         // Exit gets a group of its own and is added last, so it ends the Home tab.
         btn = CreateRibbonButton("btnExitApp");
         _menuSettingList.Add(new ButtonExitSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion
      }

      /// <summary>
      /// Builds the Members tab. List, Records, Quick Assign, Bulk Actions and Misc groups always
      /// appear. Layout and Email groups, plus the Assign Activity button, are professional-edition
      /// only.
      /// </summary>
      private void CreateMemberRibbonBar(RibbonTab tab)
      {
         tab.Image = Resources.Images.MenuTabMembers;

         #region 1st Group - Main

         // CREATE GROUP
         RadRibbonBarGroup grp = CreateHorizontalRibbonBarGroup("List", "grpMemberList");

         // SEARCH BUTTON
         RadButtonElement btn = CreateRibbonButton("btnMemberSearch");
         // The List group, with Search, Print and Refresh List, is the first group of this tab and
         // is the same in both editions.
         _menuSettingList.Add(new ButtonMemberSearchSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnMemberPrint");
         _menuSettingList.Add(new ButtonMemberExportListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnMemberRefreshList");
         _menuSettingList.Add(new ButtonMemberRefreshListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 2d Group - Edit
         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Records", "grpMember");

         // ADD BUTTON
         btn = CreateRibbonButton("btnMemberAdd");
         // Records holds Add, Copy, Edit and Delete. The Groups and Activities tabs each build the
         // same four actions for their own records.
         _menuSettingList.Add(new ButtonMemberAddSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // COPY BUTTON
         btn = CreateRibbonButton("btnMemberCopy");
         _menuSettingList.Add(new ButtonMemberCopySettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // EDIT BUTTON
         btn = CreateRibbonButton("btnMemberEdit");
         _menuSettingList.Add(new ButtonMemberEditSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // DELETE BUTTON
         btn = CreateRibbonButton("btnMemberDelete");
         _menuSettingList.Add(new ButtonMemberDeleteSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 3rd Group - Layouts

         // The whole Layout group, with its Views and Previews buttons, exists only in the
         // professional edition. The standard edition has no placeholder for it.
         if (ApplicationService.IsProfessionalVersion)
         {
            // CREATE GROUP
            grp = CreateHorizontalRibbonBarGroup("Layout", "grpMemberLayout");

            // VIEWS
            btn = CreateRibbonButton("btnMemberViews");
            _menuSettingList.Add(new ButtonMemberViewsSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            // PREVIEWS
            btn = CreateRibbonButton("btnMemberPreviews");
            _menuSettingList.Add(new ButtonMemberPreviewsSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            // ADD GROUP
            tab.Items.Add(grp);
         }
         #endregion

         #region 4th Group - Email

         // The Email group puts one full-size Send Email button next to a vertical sub-group of
         // three short buttons: Build Email List, Remove Email Address and View Queue.
         if (ApplicationService.IsProfessionalVersion)
         {
            // CREATE GROUP
            grp = CreateHorizontalRibbonBarGroup("Email", "grpMemberEmail");

            btn = CreateRibbonButton("btnMemberSendEmail");
            _menuSettingList.Add(new ButtonMemberSendEmailSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            // The sub-group name grpMemberEmailSub follows the same pattern as the other tabs'
            // email sub-groups: grpGroupEmailSub and grpActivityEmailSub.
            RadRibbonBarButtonGroup vert = CreateVerticalRibbonBarButtonGroup(string.Empty, "grpMemberEmailSub");

            // BUILD EMAIL LIST
            btn = CreateRibbonButton("btnMemberBuildEmailList", RibbonGroupType.Vertical);
            _menuSettingList.Add(new ButtonMemberBuildEmailListSettings(_securitySvc, btn));
            vert.Items.Add(btn);

            // DELETE EMAIL ADD
            btn = CreateRibbonButton("btnMemberRemoveEmailAddress", RibbonGroupType.Vertical);
            _menuSettingList.Add(new ButtonMemberDeleteEmailAddressSettings(_securitySvc, btn));
            vert.Items.Add(btn);

            btn = CreateRibbonButton("btnMemberViewQueue", RibbonGroupType.Vertical);
            _menuSettingList.Add(new ButtonMemberEmailQueueSettings(_securitySvc, btn));
            vert.Items.Add(btn);

            grp.Items.Add(vert);

            tab.Items.Add(grp);
         }
         #endregion

         #region 5th Group - Quick Assign

         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Quick Assign", "grpMemberQuickAssign");

         // ASSIGN ACTIVITY
         if (ApplicationService.IsProfessionalVersion)
         {
            // The Quick Assign group is always created. In the standard edition it holds only
            // Assign Group, because Assign Activity is added only in the professional edition.
            btn = CreateRibbonButton("btnMemberAssignActivity");
            _menuSettingList.Add(new ButtonMemberAssignActivitySettings(_securitySvc, btn));
            grp.Items.Add(btn);
         }

         // ASSIGN GROUP
         btn = CreateRibbonButton("btnMemberAssignGroup");
         // Assign Group is built in both editions and is the last button of Quick Assign.
         _menuSettingList.Add(new ButtonMemberAssignGroupSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 6th Group - Bulk Actions

         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Bulk Actions", "grpMemberBulk");

         // ADD POSTINGS
         btn = CreateRibbonButton("btnMemberAddPostings");
         // Bulk Actions has four buttons on this tab: Add Postings, Delete Postings, Change Data
         // and Toggle Flags. The Groups tab's version has no Change Data.
         _menuSettingList.Add(new ButtonMemberAddPostingsSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // DELETE POSTINGS
         btn = CreateRibbonButton("btnMemberDeletePostings");
         _menuSettingList.Add(new ButtonMemberDeletePostingsSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // CHANGE DATA
         btn = CreateRibbonButton("btnMemberChangeData");
         _menuSettingList.Add(new ButtonMemberChangeDataSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // TOGGLE FLAGS
         btn = CreateRibbonButton("btnMemberToggleFlags");
         _menuSettingList.Add(new ButtonMemberToggleFlagSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 7th Group - Misc
         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Misc", "grpMemberMisc");

         // The standard edition has no Email group, so a full-size Build Email List button is put
         // here instead. It is named btnMemberBuildEmailListLg and uses a separate Std settings
         // class. In the professional edition this branch is skipped, and the short button in the
         // Email group serves that role.
         if (!ApplicationService.IsProfessionalVersion)
         {
            // Build Email List Std
            btn = CreateRibbonButton("btnMemberBuildEmailListLg");
            _menuSettingList.Add(new ButtonMemberBuildEmailListSettingsStd(_securitySvc, btn));
            grp.Items.Add(btn);
         }

         // SHOW PHOTO BUTTON
         btn = CreateRibbonButton("btnMemberShowPhoto");
         // Show Photo, Website and Random follow in both editions, so Misc has four buttons in the
         // standard edition and three in the professional one.
         _menuSettingList.Add(new ButtonMemberShowPhotoSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // GO TO WEBSITE
         btn = CreateRibbonButton("btnMemberWebsite");
         _menuSettingList.Add(new ButtonMemberOpenWebsiteSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // RANDOM
         btn = CreateRibbonButton("btnMemberRandom");
         _menuSettingList.Add(new ButtonMemberRandomSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion
      }

      /// <summary>
      /// Builds the Groups tab. Its layout mirrors the Members tab, but it has no Quick Assign
      /// group, no Change Data, Show Photo or Random buttons, and no standard-edition email list
      /// button.
      /// </summary>
      private void CreateGroupRibbonBar(RibbonTab tab)
      {
         tab.Image = Resources.Images.MenuTabGroups;

         #region 1st Group - Main
         // CREATE GROUP
         RadRibbonBarGroup grp = CreateHorizontalRibbonBarGroup("List", "grpGroupList");

         // SEARCH BUTTON
         RadButtonElement btn = CreateRibbonButton("btnGroupSearch");
         // The List group's buttons are named with the btnGroup prefix, while their settings
         // classes mirror the Members tab's classes.
         _menuSettingList.Add(new ButtonGroupSearchSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnGroupPrint");
         _menuSettingList.Add(new ButtonGroupExportListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnGroupRefreshList");
         _menuSettingList.Add(new ButtonGroupRefreshListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 2d Group - Edit
         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Records", "grpGroup");

         // ADD BUTTON
         btn = CreateRibbonButton("btnGroupAdd");
         // Records holds Add, Copy, Edit and Delete for groups, in the same order as on the
         // Members tab.
         _menuSettingList.Add(new ButtonGroupAddSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // COPY BUTTON
         btn = CreateRibbonButton("btnGroupCopy");
         _menuSettingList.Add(new ButtonGroupCopySettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // EDIT BUTTON
         btn = CreateRibbonButton("btnGroupEdit");
         _menuSettingList.Add(new ButtonGroupEditSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // DELETE BUTTON
         btn = CreateRibbonButton("btnGroupDelete");
         _menuSettingList.Add(new ButtonGroupDeleteSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 3rd Group - Layouts

         // The Layout group, with Views and Previews, is professional-edition only, as on Members.
         if (ApplicationService.IsProfessionalVersion)
         {
            // CREATE GROUP
            grp = CreateHorizontalRibbonBarGroup("Layout", "grpGroupLayout");

            // VIEWS
            btn = CreateRibbonButton("btnGroupViews");
            _menuSettingList.Add(new ButtonGroupViewsSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            // PREVIEWS
            btn = CreateRibbonButton("btnGroupPreviews");
            _menuSettingList.Add(new ButtonGroupPreviewsSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            // ADD GROUP
            tab.Items.Add(grp);
         }
         #endregion

         #region 4th Group - Email

         // The Email group uses the same layout as on Members: one full-size send button and three
         // stacked short buttons. It is also professional-edition only.
         if (ApplicationService.IsProfessionalVersion)
         {
            // CREATE GROUP
            grp = CreateHorizontalRibbonBarGroup("Email", "grpGroupEmail");

            btn = CreateRibbonButton("btnGroupSendEmail");
            _menuSettingList.Add(new ButtonGroupSendEmailSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            RadRibbonBarButtonGroup vert = CreateVerticalRibbonBarButtonGroup(string.Empty, "grpGroupEmailSub");

            // BUILD EMAIL LIST
            btn = CreateRibbonButton("btnGroupBuildEmailList", RibbonGroupType.Vertical);
            _menuSettingList.Add(new ButtonGroupBuildEmailListSettings(_securitySvc, btn));
            vert.Items.Add(btn);

            // DELETE EMAIL ADD
            btn = CreateRibbonButton("btnGroupRemoveEmailAddress", RibbonGroupType.Vertical);
            _menuSettingList.Add(new ButtonGroupDeleteEmailAddressSettings(_securitySvc, btn));
            vert.Items.Add(btn);

            btn = CreateRibbonButton("btnGroupViewQueue", RibbonGroupType.Vertical);
            _menuSettingList.Add(new ButtonGroupEmailQueueSettings(_securitySvc, btn));
            vert.Items.Add(btn);

            // The vertical sub-group goes into the Email group before that group is added to the
            // tab. Both steps sit inside the edition check.
            grp.Items.Add(vert);

            tab.Items.Add(grp);
         }
         #endregion

         #region 5th Group - Bulk Actions

         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Bulk Actions", "grpGroupBulk");

         // ADD POSTINGS
         btn = CreateRibbonButton("btnGroupAddPostings");
         // Bulk Actions is built in every edition and has three buttons here: Add Postings, Delete
         // Postings and Toggle Flags.
         _menuSettingList.Add(new ButtonGroupAddPostingsSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // DELETE POSTINGS
         btn = CreateRibbonButton("btnGroupDeletePostings");
         _menuSettingList.Add(new ButtonGroupDeletePostingsSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // TOGGLE FLAGS
         btn = CreateRibbonButton("btnGroupToggleFlags");
         _menuSettingList.Add(new ButtonGroupToggleFlagSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 7th Group - Misc
         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Misc", "grpGroupMisc");

         // GO TO WEBSITE BUTTON
         btn = CreateRibbonButton("btnGroupWebsite");
         // Misc holds only the Website button on this tab.
         _menuSettingList.Add(new ButtonGroupOpenWebsiteSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD MISC GROUP
         tab.Items.Add(grp);
         #endregion
      }

      /// <summary>
      /// Builds the Activities tab. In the standard edition only the List and Records groups are
      /// created, because Layout, Email, Front Desk and Bulk Actions are each guarded by
      /// IsProfessionalVersion.
      /// </summary>
      private void CreateActivityRibbonBar(RibbonTab tab)
      {
         tab.Image = Resources.Images.MenuTabActivities;

         #region 1st Group - Main
         // CREATE GROUP
         RadRibbonBarGroup grp = CreateHorizontalRibbonBarGroup("List", "grpActivityList");

         // SEARCH BUTTON
         RadButtonElement btn = CreateRibbonButton("btnActivitySearch");
         // The List group has the same three actions as on the Members and Groups tabs, named with
         // the btnActivity prefix.
         _menuSettingList.Add(new ButtonActivitySearchSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnActivityPrint");
         _menuSettingList.Add(new ButtonActivityExportListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnActivityRefreshList");
         _menuSettingList.Add(new ButtonActivityRefreshListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 2d Group - Edit
         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Records", "grpActivity");

         // ADD BUTTON
         btn = CreateRibbonButton("btnActivityAdd");
         // Records (Add, Copy, Edit, Delete) is one of the two groups the Activities tab keeps in
         // the standard edition.
         _menuSettingList.Add(new ButtonActivityAddSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // COPY BUTTON
         btn = CreateRibbonButton("btnActivityCopy");
         _menuSettingList.Add(new ButtonActivityCopySettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // EDIT BUTTON
         btn = CreateRibbonButton("btnActivityEdit");
         _menuSettingList.Add(new ButtonActivityEditSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // DELETE BUTTON
         btn = CreateRibbonButton("btnActivityDelete");
         _menuSettingList.Add(new ButtonActivityDeleteSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 3rd Group - Layouts

         // Layout on this tab adds a third button, Current Attendance, after Views and Previews.
         if (ApplicationService.IsProfessionalVersion)
         {
            // CREATE GROUP
            grp = CreateHorizontalRibbonBarGroup("Layout", "grpActivityLayout");

            // VIEWS
            btn = CreateRibbonButton("btnActivityViews");
            _menuSettingList.Add(new ButtonActivityViewsSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            // PREVIEWS
            btn = CreateRibbonButton("btnActivityPreviews");
            _menuSettingList.Add(new ButtonActivityPreviewsSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            // CURRENT ATTENDANCE PREVIEW
            btn = CreateRibbonButton("btnActivityCurrentAttendance");
            // The Current Attendance button is created only on the Activities tab.
            _menuSettingList.Add(new ButtonActivityCurrentAttendanceSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            // ADD GROUP
            tab.Items.Add(grp);
         }
         #endregion

         #region 4th Group - Email

         // The Email group is professional-edition only and has the same arrangement of one
         // full-size and three vertical buttons.
         if (ApplicationService.IsProfessionalVersion)
         {
            // CREATE GROUP
            grp = CreateHorizontalRibbonBarGroup("Email", "grpActivityEmail");

            btn = CreateRibbonButton("btnActivitySendEmail");
            _menuSettingList.Add(new ButtonActivitySendEmailSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            RadRibbonBarButtonGroup vert = CreateVerticalRibbonBarButtonGroup(string.Empty, "grpActivityEmailSub");

            // BUILD EMAIL LIST
            btn = CreateRibbonButton("btnActivityBuildEmailList", RibbonGroupType.Vertical);
            _menuSettingList.Add(new ButtonActivityBuildEmailListSettings(_securitySvc, btn));
            vert.Items.Add(btn);

            // DELETE EMAIL ADD
            btn = CreateRibbonButton("btnActivityRemoveEmailAddress", RibbonGroupType.Vertical);
            _menuSettingList.Add(new ButtonActivityDeleteEmailAddressSettings(_securitySvc, btn));
            vert.Items.Add(btn);

            btn = CreateRibbonButton("btnActivityViewQueue", RibbonGroupType.Vertical);
            _menuSettingList.Add(new ButtonActivityEmailQueueSettings(_securitySvc, btn));
            vert.Items.Add(btn);

            grp.Items.Add(vert);

            tab.Items.Add(grp);
         }
         #endregion

         #region 5th Group - Front Desk

         // This Front Desk group is a separate group on the Activities tab. Its settings class,
         // ButtonActivityFrontDeskSettings, differs from the one used for the Home tab's
         // btnActivityFrontDesk button.
         if (ApplicationService.IsProfessionalVersion)
         {
            // CREATE GROUP
            grp = CreateHorizontalRibbonBarGroup("Front Desk", "grpActivityFrontDesk");

            // FRONT DESK BUTTON
            btn = CreateRibbonButton("btnActivityFrontDesk");
            _menuSettingList.Add(new ButtonActivityFrontDeskSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            // ADD GROUP
            tab.Items.Add(grp);
         }
         #endregion

         #region 6th Group - Bulk Actions

         // Bulk Actions here is professional-edition only and holds just Delete Postings. The
         // group is named actGroupBulk.
         if (ApplicationService.IsProfessionalVersion)
         {
            // CREATE GROUP
            grp = CreateHorizontalRibbonBarGroup("Bulk Actions", "actGroupBulk");

            // DELETE POSTINGS
            btn = CreateRibbonButton("btnActivityDeletePostings");
            _menuSettingList.Add(new ButtonActivityDeletePostingsSettings(_securitySvc, btn));
            grp.Items.Add(btn);

            // ADD GROUP
            tab.Items.Add(grp);
         }
         #endregion
      }

      /// <summary>
      /// Called only from the professional-edition branch of SetupRibbonBars. Builds two groups:
      /// Misc, and Unattended Mode.
      /// </summary>
      private void CreateFrontDeskRibbonBar(RibbonTab tab)
      {
         tab.Image = Resources.Images.MenuTabActFrontDesk;

         #region 1st Group - Main
         // CREATE GROUP
         RadRibbonBarGroup grp = CreateHorizontalRibbonBarGroup("Misc", "grpFrontDeskMisc");

         // ADD MEMBER BUTTON
         RadButtonElement btn = CreateRibbonButton("btnFrontDeskAddMember");
         // Misc holds Add Member, Clear Search, Send Email and Refresh Activities, each with its
         // own front desk settings class.
         _menuSettingList.Add(new ButtonFrontDeskMemberAddSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // CLEAR SEARCH
         btn = CreateRibbonButton("btnFrontDeskClearSearch");
         _menuSettingList.Add(new ButtonFrontDeskClearSearchSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // SEND EMAIL 
         btn = CreateRibbonButton("btnFrontDeskSendEmail");
         _menuSettingList.Add(new ButtonFrontDeskSendEmailSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // REFRESH ACTIVITIES
         btn = CreateRibbonButton("btnFrontDeskRefreshActivities");
         _menuSettingList.Add(new ButtonFrontDeskRefreshActivityListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 2nd Group - Unattended Mode
         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Unattended Mode", "grpUnattendedMode");

         // Unattended Mode has four buttons in this order: Open, Options, Not Found Log and Close.
         // Each is registered separately, so they can each be handled by their own settings
         // object.
         btn = CreateRibbonButton("btnUnattendedModeOpen");
         _menuSettingList.Add(new ButtonFrontDeskUnattendedOpenSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnUnattendedModeOptions");
         _menuSettingList.Add(new ButtonFrontDeskUnattendedOptionsSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnUnattendedNotFoundLog");
         _menuSettingList.Add(new ButtonFrontDeskUnattendedNotFoundLogSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnUnattendedModeClose");
         _menuSettingList.Add(new ButtonFrontDeskUnattendedCloseSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion
      }

      /// <summary>
      /// Called only in the professional edition. Builds four groups in this order: Document, Edit,
      /// Design and Printing.
      /// </summary>
      private void CreateDocumentsRibbonBar(RibbonTab tab)
      {
         tab.Image = Resources.Images.MenuTabDocuments;
         #region 1st Group - File
         // CREATE GROUP
         RadRibbonBarGroup grp = CreateHorizontalRibbonBarGroup("Document", "grpDocumentOpen");

         // OPEN BUTTON
         RadButtonElement btn = CreateRibbonButton("btnDocOpen");
         // The Document group holds Open and Load File, paired with ButtonDocOpenSettings and
         // ButtonDocOpenFileSettings.
         _menuSettingList.Add(new ButtonDocOpenSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnDocLoadFile");
         _menuSettingList.Add(new ButtonDocOpenFileSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 2nd Group - Edit
         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Edit", "grpDocumentEdit");

         // NEW BUTTON
         btn = CreateRibbonButton("btnDocAdd");
         // Edit holds Add, Delete, Save and Save As. Save and Save As get separate settings
         // objects.
         _menuSettingList.Add(new ButtonDocAddSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // DELETE BUTTON
         btn = CreateRibbonButton("btnDocDelete");
         _menuSettingList.Add(new ButtonDocDeleteSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // SAVE BUTTON
         btn = CreateRibbonButton("btnDocSave");
         _menuSettingList.Add(new ButtonDocSaveSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnDocSaveAs");
         _menuSettingList.Add(new ButtonDocSaveAsSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 3rd Group - Design

         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Design", "grpDocDesign");

         // Design holds Fields and Page Setup. The Page Setup button is paired with
         // ButtonDocPageSettings.
         btn = CreateRibbonButton("btnDocFields");
         _menuSettingList.Add(new ButtonDocFieldsSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnDocPageSetup");
         _menuSettingList.Add(new ButtonDocPageSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 4th Group - Print

         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Printing", "grpDocPrint");

         // PRINT BUTTON
         btn = CreateRibbonButton("btnDocPrintSetup");
         // The Printing group puts Printer Setup before Print, as the Reports tab's Printing group
         // does.
         _menuSettingList.Add(new ButtonDocPrinterSetupSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnDocPrint");
         _menuSettingList.Add(new ButtonDocPrintSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion
      }

      /// <summary>
      /// Builds the Reports tab in both editions: a Report group, a Printing group containing the
      /// one toggle button built in this class, and a Misc group.
      /// </summary>
      private void CreateReportsRibbonBar(RibbonTab tab)
      {
         tab.Image = Resources.Images.MenuTabReports;

         #region 1st Group - 
         RadRibbonBarGroup grp = CreateHorizontalRibbonBarGroup("Report", "grpReports");

         RadButtonElement btn = CreateRibbonButton("btnRptOpen");
         // The Report group holds Open, Settings, Margin Settings and Search Report, each with its
         // own Rpt settings class.
         _menuSettingList.Add(new ButtonRptReportListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnRptSettings");
         _menuSettingList.Add(new ButtonRptOptionsSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnRptMarginSettings");
         _menuSettingList.Add(new ButtonRptMarginSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnRptSearchReport");
         _menuSettingList.Add(new ButtonRptSearchSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // ADD GROUP
         tab.Items.Add(grp);
         #endregion

         #region 2nd Group - Printing

         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Printing", "grpRptPrinting");

         btn = CreateRibbonButton("btnRptPrintSetup");
         _menuSettingList.Add(new ButtonRptPrinterSetupSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         // PRINT PREVIEW
         bool printPreview = DataSvc.GetPreference(Preference.Print_Preview_Enabled).BoolValueDisplay;

         // The preview toggle's starting state comes from the stored preference read just above. A
         // true value gives ToggleState.On and false gives ToggleState.Off. The preference is read
         // only while the tab is being built.
         RadToggleButtonElement btn2 = CreateRibbonToggleButton("btnRptPrintPreview");
         btn2.ToggleState = printPreview ? ToggleState.On : ToggleState.Off;
         // This is the only settings object built here from a RadToggleButtonElement rather than a
         // RadButtonElement.
         _menuSettingList.Add(new ButtonRptPrintPreviewSettings(_securitySvc, btn2));
         grp.Items.Add(btn2);

         // Print comes after the preview toggle, so the Printing group reads Printer Setup, Print
         // Preview, Print.
         btn = CreateRibbonButton("btnRptPrint");
         _menuSettingList.Add(new ButtonRptPrintSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         tab.Items.Add(grp);
         #endregion

         #region 3nd Group - Misc

         // CREATE GROUP
         grp = CreateHorizontalRibbonBarGroup("Misc", "grpRptMisc");

         // Misc holds five buttons: Reload Report, Refresh, UDF Report List, Clear Receipts and
         // Clear Flags.
         btn = CreateRibbonButton("btnRptReloadReport");
         _menuSettingList.Add(new ButtonRptReloadSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnRptRefresh");
         _menuSettingList.Add(new ButtonRptRefreshSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnRptUdfList");
         _menuSettingList.Add(new ButtonRptUdfReportListSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnRptClearReceipts");
         _menuSettingList.Add(new ButtonRptClearReceiptSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         btn = CreateRibbonButton("btnRptClearFlags");
         _menuSettingList.Add(new ButtonRptClearFlagSettings(_securitySvc, btn));
         grp.Items.Add(btn);

         tab.Items.Add(grp);
         #endregion
      }

      /// <summary>
      /// Builds the standard full-height ribbon group used by every tab. It has the given caption
      /// and name, lays out its items horizontally from the top-left, sizes itself to its contents,
      /// and has no padding or margin.
      /// </summary>
      static RadRibbonBarGroup CreateHorizontalRibbonBarGroup(string text, string name)
      {
         RadRibbonBarGroup grp = new RadRibbonBarGroup();
         grp.Name = name;
         grp.Orientation = Orientation.Horizontal;
         grp.Alignment = ContentAlignment.TopLeft;
         grp.Text = text;
         grp.AutoSize = true;
         // Every group and button factory here turns off UseCompatibleTextRendering.
         grp.UseCompatibleTextRendering = false;
         grp.Padding = Padding.Empty;
         grp.Margin = Padding.Empty;

         return grp;
      }

      /// <summary>
      /// Builds the stacking container placed inside a horizontal group. Its items run top to
      /// bottom and are centred, and it also sizes itself with no padding or margin. Every caller
      /// passes string.Empty as its text.
      /// </summary>
      static RadRibbonBarButtonGroup CreateVerticalRibbonBarButtonGroup(string text, string name)
      {
         RadRibbonBarButtonGroup grp = new RadRibbonBarButtonGroup();
         grp.Name = name;
         grp.Orientation = Orientation.Vertical;
         grp.Alignment = ContentAlignment.MiddleCenter;
         grp.Text = text;
         grp.AutoSize = true;
         grp.UseCompatibleTextRendering = false;
         grp.Padding = Padding.Empty;
         grp.Margin = Padding.Empty;

         return grp;
      }

      /// <summary>
      /// Returns a ribbon button styled for where it will sit. With the default Horizontal type it
      /// has the image above the text, centred, wrapped text, and padding of 1 on left and right
      /// only. With Vertical it has the image before the text, left aligned, no wrapping, and
      /// padding of 1 on all four sides.
      /// </summary>
      static RadButtonElement CreateRibbonButton(string buttonName, RibbonGroupType groupType = RibbonGroupType.Horizontal)
      {
         ContentAlignment imgAlignment = ContentAlignment.MiddleCenter;
         // Padding(1, 0, 1, 0) sets left, top, right and bottom in that order, giving 1 pixel at
         // each side and none above or below.
         Padding padding = new Padding(1, 0, 1, 0);
         TextImageRelation imgTextRelation = TextImageRelation.ImageAboveText;
         ContentAlignment textAlignment = ContentAlignment.MiddleCenter;
         bool wrapText = true;

         // Only the Vertical type changes the defaults. Any other value keeps the horizontal
         // layout set above.
         if (groupType == RibbonGroupType.Vertical)
         {
            imgAlignment = ContentAlignment.MiddleLeft;
            padding = new Padding(1);
            imgTextRelation = TextImageRelation.ImageBeforeText;
            textAlignment = ContentAlignment.MiddleLeft;
            wrapText = false;
         }

         RadButtonElement btn = new RadButtonElement();
         btn.Name = buttonName;
         // ImageAndText means both the icon and the caption are shown. The caption is not set
         // here, so the button's text comes from elsewhere.
         btn.DisplayStyle = DisplayStyle.ImageAndText;
         btn.ImageAlignment = imgAlignment;
         btn.TextImageRelation = imgTextRelation;
         btn.TextAlignment = textAlignment;
         btn.Padding = padding;
         btn.Margin = Padding.Empty;
         // A minimum width of 44 keeps narrow captions from shrinking the button. A minimum height
         // of 0 puts no lower limit on height.
         btn.MinSize = new Size(44, 0);

         btn.TextWrap = wrapText;

         return btn;
      }

      /// <summary>
      /// Returns the same layout as CreateRibbonButton but for a toggle element. Any styling change
      /// made to one factory needs the same change here, or the Reports preview toggle will look
      /// different from its neighbours.
      /// </summary>
      static RadToggleButtonElement CreateRibbonToggleButton(string buttonName, RibbonGroupType groupType = RibbonGroupType.Horizontal)
      {
         ContentAlignment imgAlignment = ContentAlignment.MiddleCenter;
         Padding padding = new Padding(1, 0, 1, 0);
         TextImageRelation imgTextRelation = TextImageRelation.ImageAboveText;
         ContentAlignment textAlignment = ContentAlignment.MiddleCenter;
         bool wrapText = true;

         if (groupType == RibbonGroupType.Vertical)
         {
            imgAlignment = ContentAlignment.MiddleLeft;
            padding = new Padding(1);
            imgTextRelation = TextImageRelation.ImageBeforeText;
            textAlignment = ContentAlignment.MiddleLeft;
            wrapText = false;
         }

         // The created element starts in the toggle element's default state.
         // CreateReportsRibbonBar sets ToggleState afterwards.
         RadToggleButtonElement btn = new RadToggleButtonElement();
         btn.Name = buttonName;
         btn.DisplayStyle = DisplayStyle.ImageAndText;
         btn.ImageAlignment = imgAlignment;
         btn.TextImageRelation = imgTextRelation;
         btn.TextAlignment = textAlignment;
         btn.Padding = padding;
         btn.Margin = Padding.Empty;
         btn.MinSize = new Size(44, 0);

         btn.TextWrap = wrapText;

         return btn;
      }

      /// <summary>
      /// Runs whenever a WorkspaceIsOpenMessage is published, and selects the ribbon tab that
      /// matches the opened workspace type. It needs View to have been set by SetupRibbonBars.
      /// </summary>
      private void ProcessWorkspaceIsOpenMessage(WorkspaceIsOpenMessage msg)
      {
         // Six workspace types map to tabs. HomeWorkspace, or any other value, matches no case, so
         // the selected tab stays as it is.
         switch (msg.WorkspaceType)
         {
            case WorkspaceTypeEnum.MemberWorkspace:
               View.tabMembers.IsSelected = true;
               break;
            case WorkspaceTypeEnum.GroupWorkspace:
               View.tabGroups.IsSelected = true;
               break;
            case WorkspaceTypeEnum.ActivityWorkspace:
               View.tabActivities.IsSelected = true;
               break;
            case WorkspaceTypeEnum.FrontDeskWorkspace:
               View.tabFrontDesk.IsSelected = true;
               break;
            case WorkspaceTypeEnum.ReportWorkspace:
               View.tabReports.IsSelected = true;
               break;
            case WorkspaceTypeEnum.DocumentWorkspace:
               View.tabDocuments.IsSelected = true;
               break;
         }

         // The selection message is sent after the switch for every incoming message, including
         // types that matched no case. The workspace type is passed as the second argument.
         Messenger.Default.Send(new WorkspaceRibbonTabSelectedMessage(), msg.WorkspaceType);
      }

      #endregion -----------------------------------------------------------

      /// <summary>
      /// Passed to the two button factories to choose between full-size horizontal styling and
      /// compact styling for buttons stacked in a vertical sub-group.
      /// </summary>
      private enum RibbonGroupType
      {
         /// <summary>
         /// Horizontal is 0, the enum's default value, and matches the factories' default argument.
         /// Vertical is implicitly 1.
         /// </summary>
         Horizontal = 0,
         Vertical
      }
   }
}
