using System;
using System.Windows.Forms;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Results;
using Telerik.WinControls.UI;

namespace prironor.Shared.Base
{
    /// <summary>
    /// Base of the record windows (member, group, activity) whose pages are tabs chosen from a
    /// command bar along the top. The derived view supplies the panel the tabs are shown in and
    /// creates each tab on first use; a tab once shown is kept and shown again when chosen again.
    /// Save and Cancel go to the active tab; the window stays open after either.
    /// </summary>
    public class WorkspaceRecordViewBase : ViewDialogBase
    {
        private readonly System.Collections.Generic.Dictionary<TabSectionEnum, IMtWorkspaceRecordTabSection> _tabs =
            new System.Collections.Generic.Dictionary<TabSectionEnum, IMtWorkspaceRecordTabSection>();
        private RadCommandBar _commandBar;
        private IMtWorkspaceRecordTabSection _activeTab;

        public WorkspaceRecordViewBase()
        {
            CloseOnSave = false;
            CloseOnCancel = false;
            FormClosed += (s, e) => Messenger.Default.Unregister(this);
        }

        #region Properties

        /// <summary>
        /// The data shared by all tabs of the record.
        /// </summary>
        protected IWorkspaceDataContainer WorkspaceData { get; set; }

        /// <summary>
        /// Start of the window title; the active tab's title follows it.
        /// </summary>
        protected string DefaultWindowTitle { get; set; }

        /// <summary>
        /// Token given to SetupCommandBar for the record's own messages.
        /// </summary>
        protected MessageToken MsgToken { get; private set; }

        /// <summary>
        /// Set while another record window of the same type may be open from this one, so its
        /// command bar clicks are not taken for this window's.
        /// </summary>
        public bool IgnoreCommandBarMessages { get; set; }

        protected IExceptionService ExceptionSvc => MefService.GetExportedValue<IExceptionService>();

        #endregion

        #region Derived view

        /// <summary>
        /// The panel the tabs are shown in.
        /// </summary>
        protected virtual Control GetTabContainerControl()
        {
            return null;
        }

        /// <summary>
        /// Creates and initializes the tab of a section; null when the tab is already on the panel
        /// or could not be created.
        /// </summary>
        protected virtual IMtWorkspaceRecordTabSection GetControlToActivate(TabSectionEnum tabSection)
        {
            return null;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the tab of a section, makes it the target of Save and Cancel and sets the title.
        /// </summary>
        protected IResult SetActiveTab(TabSectionEnum tabSection, IMtWorkspaceRecordTabSection tab)
        {
            if (tab == null)
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            var container = GetTabContainerControl();
            var control = tab as Control;
            if (container != null && control != null && !container.Controls.Contains(control))
            {
                control.Dock = DockStyle.Fill;
                container.Controls.Add(control);
            }

            _tabs[tabSection] = tab;
            _activeTab = tab;
            control?.BringToFront();

            SetPrimaryUserControl(tab.GetPrimaryUserControl());
            tab.Activate();

            Text = string.IsNullOrEmpty(DefaultWindowTitle) ? tab.WindowTitle : $"{DefaultWindowTitle} - {tab.WindowTitle}";
            return new Ok();
        }

        /// <summary>
        /// Puts the tab buttons of the workspace type on a command bar along the top and listens
        /// for their clicks.
        /// </summary>
        protected IResult SetupCommandBar(WorkspaceTypeEnum workspaceTypeEnum, MessageToken messageTokenEnum)
        {
            MsgToken = messageTokenEnum;

            if (_commandBar == null)
            {
                var strip = new CommandBarStripElement { Name = "commandBarStrip" };
                var row = new CommandBarRowElement();
                row.Strips.Add(strip);

                _commandBar = new RadCommandBar { Name = "commandBar", Dock = DockStyle.Top, Height = 48 };
                _commandBar.Rows.Add(row);
                Controls.Add(_commandBar);

                try
                {
                    MefService.GetExportedValue<ICommandBarService>().SetupCommandBar(workspaceTypeEnum, _commandBar, strip);
                }
                catch (Exception ex)
                {
                    return new AppError("The command bar could not be set up.", ex);
                }
            }

            // The tab buttons send their section with the token of the record type.
            Messenger.Default.Unregister<ActionOpenTabMessage>(this);
            Messenger.Default.Register<ActionOpenTabMessage>(this, GetButtonToken(workspaceTypeEnum), ProcessActionOpenTabMessage);

            return new Ok();
        }

        private static MessageToken GetButtonToken(WorkspaceTypeEnum workspaceType)
        {
            switch (workspaceType)
            {
                case WorkspaceTypeEnum.MembershipList:
                    return MessageToken.Member;
                case WorkspaceTypeEnum.GroupList:
                    return MessageToken.Group;
                default:
                    return MessageToken.Activity;
            }
        }

        private void ProcessActionOpenTabMessage(ActionOpenTabMessage msg)
        {
            // Only the window in front takes the click; with no window manager (Xvfb) no window
            // is known to be in front, and the click is this window's own bar's.
            if (IgnoreCommandBarMessages || (Form.ActiveForm != null && Form.ActiveForm != this))
                return;

            if (_tabs.TryGetValue(msg.TabSection, out var tab))
            {
                SetActiveTab(msg.TabSection, tab);
                return;
            }

            tab = GetControlToActivate(msg.TabSection);
            if (tab == null)
                return;

            var result = SetActiveTab(msg.TabSection, tab);
            if (result.IsError)
                ExceptionSvc.HandleErrorResult(result);
        }

        #endregion
    }
}
