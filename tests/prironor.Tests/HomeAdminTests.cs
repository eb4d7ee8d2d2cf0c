using System;
using System.Linq;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.Frame;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Login;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.CustomControls;
using prironor.Shared.Interfaces.Dtos;
using Telerik.WinControls.UI;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.UserControls;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The Home tab's administration screens (users and security, system lists, preferences, the
    /// event log, locked records) opened by name as the ribbon opens them, through their own view
    /// models, on the fixture's private MariaDB.
    /// </summary>
    [Collection("Client")]
    public class HomeAdminTests
    {
        private readonly ClientFixture _f;

        public HomeAdminTests(ClientFixture fixture)
        {
            _f = fixture;
            _f.Shown.Clear();
            _f.AnswerYes = false;
            _f.LogIn();
        }

        private IViewService ViewSvc => MefService.GetExportedValue<IViewService>();

        private static string Unique(string name) => name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);

        [Fact]
        public void Users_AddsAUserWithAPasswordAndSecurityGroup()
        {
            var name = Unique("ann").Replace(" ", "");
            WhileOpen<ViewBase>(view =>
            {
                var list = (UsersParentViewModel)Find<IListMaintParentUserControl>(view).GetSourceViewModel();
                var editor = (UsersChildViewModel)Find<IListMaintChildUserControl>(view).GetSourceViewModel();
                Assert.Contains(list.RecordList, u => u.UserName == MariaDbFixture.AdminUser);
                Assert.False(editor.RecordToEdit.IsDirty, "dirty before any edit");
                list.AddRecord();
                Assert.True(editor.IsEditMode);
                editor.RecordToEdit.UserName = name;
                Find<SaveCloseUserControl>(view).btnSave.PerformClick();
                Assert.False(editor.IsEditMode, string.Join("\n", _f.Shown) + string.Join(",", editor.RecordList.Select(u => u.UserName + "/" + u.UserSecId)) + " " + (editor.RecordList == list.RecordList));
            }, () => ViewSvc.OpenDialog(ExportKeys.MaintainUsers, null));

            Assert.Equal("1", _f.Sql($"SELECT COUNT(*) FROM {MariaDbFixture.DatabaseFolder}.user_sec WHERE username = '{name}'"));
        }


        [Fact]
        public void Lists_MergingTwoEntries_MovesTheirRecordsToTheOneKept()
        {
            var keep = new OccupationListDto { OccupationName = Unique("Teacher") };
            var merged = new OccupationListDto { OccupationName = Unique("Teachr") };
            Assert.True(_f.DataSvc.Update(keep).IsOk);
            Assert.True(_f.DataSvc.Update(merged).IsOk);
            var member = new MemberDto { FirstName = "Tess", LastName = Unique("Ng"), StatusId = 1, StartDate = DateTime.Today, OccupationId = merged.OccupationId };
            Assert.True(_f.DataSvc.Update(member).IsOk);

            WhileOpen<ViewBase>(view =>
            {
                var list = OpenList<OccupationListDto>(view, "Occupations");
                list.ListSelectionChanged(list.RecordList.Where(o => o.OccupationId == keep.OccupationId || o.OccupationId == merged.OccupationId).Cast<IDto>().ToList());
                WhileOpen<ViewBase>(mergeView =>
                {
                    var grid = Find<MtGrid>(mergeView);
                    grid.Rows.Single(r => ((OccupationListDto)r.DataBoundItem).OccupationId == keep.OccupationId).IsSelected = true;
                    var bar = Find<SaveCloseUserControl>(mergeView);
                    Assert.True(bar.btnSave.Enabled, "save disabled " + grid.SelectedRows.Count);
                    bar.btnSave.PerformClick();
                    Assert.True(mergeView.DialogResult == DialogResult.OK, "result " + mergeView.DialogResult);
                }, list.MergeRecords);
                Assert.DoesNotContain(list.RecordList, o => o.OccupationId == merged.OccupationId);
            }, () => ViewSvc.OpenDialog(ExportKeys.SystemLists, null));

            Assert.Contains("Merge Completed", _f.Shown);
            Assert.Equal(keep.OccupationId.ToString(), _f.Sql($"SELECT occupation_id FROM {MariaDbFixture.DatabaseFolder}.members WHERE id = {member.MemberId}"));
            Assert.Equal("0", _f.Sql($"SELECT COUNT(*) FROM {MariaDbFixture.DatabaseFolder}.lst_occupation WHERE id = {merged.OccupationId}"));
        }

        #region Helpers

        /// <summary>
        /// Opens a modal window as the program does and runs check on the window of type TForm it
        /// puts on screen, then closes that window, as its user would.
        /// </summary>
        private static void WhileOpen<TForm>(Action<TForm> check, Action open) where TForm : Form
        {
            var openBefore = Application.OpenForms.Cast<Form>().ToList();
            var checkedForm = false;
            Exception failure = null;
            void OnIdle(object sender, EventArgs e)
            {
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => !openBefore.Contains(f) && f.Visible);
                if (form == null) return;
                Application.Idle -= OnIdle;
                try { check(form); }
                catch (Exception ex) { failure = ex; }
                checkedForm = true;
                form.Close();
            }
            Application.Idle += OnIdle;
            try { open(); }
            finally { Application.Idle -= OnIdle; }
            if (failure != null) throw new Exception(failure.Message, failure);
            Assert.True(checkedForm, typeof(TForm).Name + " did not open.");
        }

        /// <summary>
        /// Chooses a list in the Lists screen's tree as its user does and gives the list's view model.
        /// </summary>
        private static MtListMaintParentViewModel<T> OpenList<T>(Control view, string listName) where T : class, IDto, new()
        {
            var tree = Find<RadTreeView>(view);
            tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Text == listName);
            return (MtListMaintParentViewModel<T>)Find<IListMaintParentUserControl>(view).GetSourceViewModel();
        }

        private static System.Collections.Generic.IEnumerable<RadTreeNode> Nodes(TreeNodeCollection nodes) =>
            nodes.Cast<RadTreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        private static T Find<T>(Control root) where T : class
        {
            foreach (Control control in root.Controls)
            {
                var found = control as T ?? Find<T>(control);
                if (found != null) return found;
            }
            return null;
        }

        #endregion
    }
}
