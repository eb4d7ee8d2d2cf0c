using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using prironor.Client.Common.UserControls.Workspace;
using prironor.Client.Common.ViewModels.Workspace;
using prironor.Client.Groups.UserControls;
using prironor.Client.Groups.ViewModels;
using prironor.Client.Groups.Views;
using prironor.Enum;
using prironor.Mef;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Group;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Services.CommonData;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Messages.Menu;
using prironor.Shared.UserControls;
using Xunit;

namespace prironor.Tests
{
    /// <summary>
    /// The Groups tab's jobs as its ribbon buttons send them to the group list, and the group
    /// record's tabs, through the views and view models MEF joins, on the fixture's private MariaDB.
    /// </summary>
    [Collection("Client")]
    public class GroupsTests
    {
        private readonly ClientFixture _f;

        public GroupsTests(ClientFixture fixture)
        {
            _f = fixture;
            _f.Shown.Clear();
            _f.AnswerYes = false;
            _f.LogIn();
        }

        private IViewService ViewSvc => MefService.GetExportedValue<IViewService>();

        private string Db(string sql) => _f.Sql(sql.Replace("{db}", MariaDbFixture.DatabaseFolder));

        [Fact]
        public void GroupsTab_AddsEditsCopiesAndDeletesAGroup()
        {
            var name = "Choir " + Guid.NewGuid().ToString("N").Substring(0, 6);
            WhileOpen<GroupListView>(list =>
            {
                var vm = ListVm(list);

                // Add: an empty name is refused beside the name box; a named group is saved.
                WhileOpen<GroupRecordView>(record =>
                {
                    var general = Find<GroupTabGeneralUserControl>(record);
                    var nameBox = Find<MtTextBoxControl>(general, "tbGroupName");
                    Find<MtTextBoxControl>(general, "tbComments").Text = "sings";
                    Find<SaveCloseUserControl>(record).btnSave.PerformClick();
                    Assert.Equal("Please enter a value.", ErrorOf(general, nameBox));
                    Assert.Equal("0", Db("SELECT COUNT(*) FROM {db}.clubs WHERE comments = 'sings'"));

                    nameBox.Text = name;
                    Find<SaveCloseUserControl>(record).btnSave.PerformClick();
                }, () => Messenger.Default.Send(new ActionAddRecordMessage(), MessageToken.GroupsWorkspace));
                var groupId = int.Parse(Db($"SELECT id FROM {{db}}.clubs WHERE clubname = '{name}'"));
                ClientFixture.WaitFor(() => vm.MainListData.Any(r => r.RecordId == groupId));

                // Copy under a new name.
                vm.SelectedRecord = vm.MainListData.Single(r => r.RecordId == groupId);
                WhileOpen<CopyGroupView>(copy =>
                {
                    Find<MtTextBoxControl>(copy, "tbNewGroupName").Text = name + " 2";
                    Find<SaveCloseUserControl>(copy).btnSave.PerformClick();
                }, () => Messenger.Default.Send(new ActionCopyRecordMessage(), MessageToken.GroupsWorkspace));
                Assert.Equal("sings", Db($"SELECT comments FROM {{db}}.clubs WHERE clubname = '{name} 2'"));

                // Delete the copy.
                var copyId = int.Parse(Db($"SELECT id FROM {{db}}.clubs WHERE clubname = '{name} 2'"));
                ClientFixture.WaitFor(() => vm.MainListData.Any(r => r.RecordId == copyId));
                _f.AnswerYes = true;
                Select(list, copyId);
                Messenger.Default.Send(new ActionDeleteRecordMessage(), MessageToken.GroupsWorkspace);
                Assert.Equal("0", Db($"SELECT COUNT(*) FROM {{db}}.clubs WHERE id = {copyId}"));
                Assert.DoesNotContain(vm.MainListData, r => r.RecordId == copyId);
            }, () => ViewSvc.OpenDialog("GroupListView", null));
            Assert.Equal(new[] { "This record will be permanently deleted." }, _f.Shown);
        }

        [Fact]
        public void GroupRecord_EveryTabLoadsAndSaves()
        {
            var group = NewGroup("Tabs");
            var duesType = Save(new PostingTypeListDto { PostingTypeName = "Group Fee " + group.GroupId, DebitCreditType = "D", AvailabilityId = 4, IsActive = true });
            var category = Save(new ItemCategoryListDto { ItemCategoryName = "Kit " + group.GroupId, WorkspaceTypeId = 2 });
            var item = Save(new ItemListDto { ItemName = "Banner " + group.GroupId, ItemCategoryId = category.ItemCategoryId, WorkspaceTypeId = 2, IsActive = true });
            var field = Save(new CustomFieldDefinitionDto { CustomFieldName = "Region " + group.GroupId, RecordUsageId = (int)RecordUsageTypeEnum.Groups, ColumnTypeId = 1, CriteriaTypeId = 1 });
            // The group fields are read once a session; the program's next start would read this one.
            var groupFields = MefService.GetExportedValue<GroupCommonData>().CustomFieldMetadataList;
            if (groupFields.All(c => c.ColumnDisplayName != field.CustomFieldName))
                groupFields.Add(_f.DataSvc.GetCollection<CustomFieldColumnDetailDto>(2).Single(c => c.ColumnDisplayName == field.CustomFieldName));

            WhileOpenGroup(group, view =>
            {
                Find<MtTextBoxControl>(view, "tbContactName").Text = "Ms Tabs";
                SaveButton(view).PerformClick();

                var dues = AddRow(view, TabSectionEnum.GroupDues);
                var posting = (GroupPostingDto)dues.GetActiveRecord();
                ((GroupPostingsChildViewModel)dues).SelectedPostingType = ((GroupPostingsChildViewModel)dues).PostingTypeList.Single(t => t.PostingTypeId == duesType.PostingTypeId);
                posting.AmountEdit = 30;
                SaveButton(view).PerformClick();

                var items = (GroupItemUsageChildViewModel)AddRow(view, TabSectionEnum.GroupItems);
                items.SelectedCategory = items.CategoryList.Single(c => c.ItemCategoryId == category.ItemCategoryId);
                items.SelectedItem = items.ItemList.Single(i => i.ItemId == item.ItemId);
                SaveButton(view).PerformClick();

                var toDo = AddRow(view, TabSectionEnum.GroupToDo);
                ((GroupToDoDto)toDo.GetActiveRecord()).Description = "Book the hall";
                SaveButton(view).PerformClick();

                var custom = (Control)OpenTab(view, TabSectionEnum.GroupCustomFields);
                var region = FindAll<ICustomFieldUserControl>(custom).Single(c => c.FieldLabelText == field.CustomFieldName);
                region.GetUnderlyingControl().Text = "North";
                SaveButton(view).PerformClick();
            });

            Assert.True(!_f.Shown.Any(), string.Join("\n", _f.Shown));
            Assert.Equal("Ms Tabs", Db($"SELECT contactname FROM {{db}}.clubs WHERE id = {group.GroupId}"));
            Assert.Equal(-30m, _f.DataSvc.GetCollection<GroupPostingDto>(group.GroupId, (int)PostingAvailabilityType.GroupDues).Single().Amount);
            Assert.Equal(item.ItemId, _f.DataSvc.GetCollection<GroupItemUsageDto>(group.GroupId).Single().ItemId);
            Assert.Equal("Book the hall", _f.DataSvc.GetCollection<GroupToDoDto>(ToDoTypeEnum.Group, group.GroupId).Single().Description);
            var data = _f.DataSvc.Get<CustomFieldDataDto>(2, group.GroupId);
            Assert.Contains("North", data.Properties.Select(p => p.GetValue(data)));
        }

        #region Helpers

        private T Save<T>(T dto) where T : class, IDto, new()
        {
            var result = _f.DataSvc.Update(dto);
            Assert.True(result.IsOk, typeof(T).Name + ": " + result.Message);
            return dto;
        }

        private GroupDto NewGroup(string name) => Save(new GroupDto { GroupName = name + " " + Guid.NewGuid().ToString("N").Substring(0, 6) });

        /// <summary>
        /// Opens a group's record window as the list's Edit does.
        /// </summary>
        private void WhileOpenGroup(GroupDto group, Action<GroupRecordView> check)
        {
            var record = new WorkspaceListDto { RecordId = group.GroupId, SearchName = group.GroupName };
            WhileOpen(check, () => ViewSvc.OpenDialogWithParm("GroupRecordView", new ViewDataEditDto<WorkspaceListDto>(record, new BindingList<WorkspaceListDto> { record }), null));
        }

        private static MtButton SaveButton(Form view) => Find<SaveCloseUserControl>(view).btnSave;

        /// <summary>
        /// What the record window's tab button does once the window is in front (no window
        /// manager here makes it so).
        /// </summary>
        private IMtWorkspaceRecordTabSection OpenTab(WorkspaceRecordViewBase view, TabSectionEnum section)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            var tab = (IMtWorkspaceRecordTabSection)view.GetType().GetMethod("GetControlToActivate", flags).Invoke(view, new object[] { section });
            Assert.True(tab != null, section + ": " + string.Join("\n", _f.Shown));
            typeof(WorkspaceRecordViewBase).GetMethod("SetActiveTab", flags).Invoke(view, new object[] { section, tab });
            return tab;
        }

        /// <summary>
        /// Opens a list tab and presses its Add: the tab's editor, in edit mode on the new row.
        /// </summary>
        private IListMaintChildViewModelBase AddRow(WorkspaceRecordViewBase view, TabSectionEnum section)
        {
            var tab = (Control)OpenTab(view, section);
            FindI<IListMaintParentUserControl>(tab).GetSourceViewModel().AddRecord();
            var editor = FindI<IListMaintChildUserControl>(tab).GetSourceViewModel();
            Assert.True(editor.IsEditMode);
            return editor;
        }

        private static T FindI<T>(Control root) where T : class => FindAll<T>(root).FirstOrDefault();

        private static IEnumerable<T> FindAll<T>(Control root) where T : class
        {
            foreach (Control control in root.Controls)
            {
                if (control is T t) yield return t;
                foreach (var found in FindAll<T>(control)) yield return found;
            }
        }

        /// <summary>
        /// The message the screen shows beside a control that failed its validation.
        /// </summary>
        private static string ErrorOf(MtUserControlBase screen, Control control) =>
            ((ErrorProvider)typeof(prironor.Shared.Services.ValidationService).GetField("_errorProvider", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(screen.ValidationSvc)).GetError(control);

        private static WorkspaceListViewModel ListVm(GroupListView list)
        {
            var control = Find<WorkspaceListUserControl>(list);
            var vm = (WorkspaceListViewModel)typeof(WorkspaceListUserControl).GetProperty("SourceVm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
            ClientFixture.WaitFor(() => !vm.IsRetrieveInProgress);
            return vm;
        }

        /// <summary>
        /// Selects the list's row of a record, as a click on it does.
        /// </summary>
        private static void Select(GroupListView list, int recordId)
        {
            var grid = Find<MtGrid>(list);
            grid.ClearSelection();
            grid.Rows.Cast<Telerik.WinControls.UI.GridViewRowInfo>().Single(r => ((WorkspaceListDto)r.DataBoundItem).RecordId == recordId).IsSelected = true;
        }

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
                if (!form.IsDisposed) form.Close();
            }
            Application.Idle += OnIdle;
            try { open(); }
            finally { Application.Idle -= OnIdle; }
            if (failure != null) throw new Exception(failure.Message, failure);
            Assert.True(checkedForm, typeof(TForm).Name + " did not open.");
        }

        private static T Find<T>(Control root, string name = null) where T : Control
        {
            foreach (Control control in root.Controls)
            {
                var found = control is T t && (name == null || control.Name == name) ? t : Find<T>(control, name);
                if (found != null) return found;
            }
            return null;
        }

        #endregion
    }
}
