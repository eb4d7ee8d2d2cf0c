/*
 * Shows a tree of system list definitions and, for the chosen list, an embedded parent/child
 * editor beside it. InitializeStart takes the save/close button bar as its only argument and
 * builds the view model. InitializeDataBindings then fills the tree from the view model's parent
 * and child lists. Selecting a category node shows a prompt to expand it. Selecting a list node
 * maps its ListId to a SystemListEnum and sets up the editor with that list's DTO, parent control
 * and child control types. IsListDirty drives the Save button's Enabled state and blocks tree
 * navigation while it is true; save and cancel are passed on to the embedded editor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Client.Common.ViewModels.SystemLists;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.CustomControls;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Helpers;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Notifications;
using prironor.Shared.Results;
using prironor.Shared.Services;
using prironor.Shared.UserControls;
using Telerik.WinControls.UI;

namespace prironor.Client.Common.UserControls.SystemLists {
    public class SystemListsUserControl : MtUserControlBase {
        #region Private Fields
        /// <summary>
        /// Received as InitializeStart's only argument. Its Save button is bound to IsListDirty,
        /// and it is passed to the editor on every list selection and, for custom field lists, to
        /// the child control.
        /// </summary>
        private SaveCloseUserControl _buttonBar;
        /// <summary>
        /// Set on each list-node selection, even when the id maps to Unknown, and read by the
        /// switch in SetupListEntry.
        /// </summary>
        private SystemListEnum _activeListEnum;
        private bool _isListDirty;
        private IContainer components;
        private RadTreeView tvSystemLists;
        private MtLabelTitle lblNodeName;
        private MtLabelTitle lblSectionHeader;
        private SystemListParentChildUserControl ucParentChild;
        #endregion
        #region Construction / Initialization
        public SystemListsUserControl() {
            InitializeComponent();
            // The editor and the category prompt start hidden, so the right-hand pane stays empty
            // until a tree node is chosen.
            SetTransparentBackground();
            ucParentChild.Hide();
            lblSectionHeader.Hide();
        }

        /// <summary>
        /// Null until InitializeStart runs, so the bindings that read ParentList and ChildList must
        /// be set up after it.
        /// </summary>
        private SystemListsViewModel SourceVm { get; set; }

        /// <summary>
        /// Bound one-way to the Save button's Enabled property, and checked by the
        /// SelectedNodeChanging handler to decide whether the tree may move to another node.
        /// </summary>
        public bool IsListDirty {
            get => _isListDirty;
            set => SetValue(ref _isListDirty, value);
        }

        protected override IResult InitializeStart(params object[] args) {
            // A wrong or missing argument returns an error before the view model is created, so
            // SourceVm stays null.
            if (!CheckArgs(args, typeof(SaveCloseUserControl))) {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }
            _buttonBar = (SaveCloseUserControl)args[0];
            SourceVm = new SystemListsViewModel(VmSvcPkg);
            // The view model's result is returned as is, but the name label is cleared first
            // whether or not that result is an error.
            var result = SourceVm.Initialize(this);
            SetDefaultText();
            return result;
        }

        protected override IResult InitializeDataBindings() {
            BindingService.SetOneWay(_buttonBar.SaveButton, "Enabled", this, () => IsListDirty);
            // The tree's top level comes from ParentList and is refreshed whenever the view model
            // reports a change to it.
            BindingService.Set(tvSystemLists, "DataSource", SourceVm, () => SourceVm.ParentList, DataSourceUpdateMode.OnPropertyChanged);
            tvSystemLists.DisplayMember = "DisplayName";
            tvSystemLists.ValueMember = "ListId";
            // Turns ChildList rows into child nodes by matching their ParentListId against a
            // parent's ListId, shown and keyed the same way as the top level.
            tvSystemLists.RelationBindings.Add(SourceVm.ChildList, "DisplayName", "ListId", "ParentListId", "ListId");
            tvSystemLists.ShowNodeToolTips = true;
            // SelectedNodeChanging fires first and can cancel the move; SelectedNodeChanged then
            // loads the new node.
            tvSystemLists.SelectedNodeChanged += TvPreferences_SelectedNodeChanged;
            tvSystemLists.SelectedNodeChanging += TvPreferences_SelectedNodeChanging;
            return new Ok();
        }
        #endregion
        #region Public Overloads
        /// <summary>
        /// Save and cancel act on whichever list the editor last loaded.
        /// </summary>
        public override bool SaveChanges() =>
            ucParentChild.SaveChanges();
        public override void CancelChanges() =>
            ucParentChild.CancelChanges();
        #endregion
        #region EventHandlers
        /// <summary>
        ///     Sets the label to empty.
        /// </summary>
        private void SetDefaultText() {
            lblNodeName.Text = string.Empty;
        }

        /// <summary>
        ///     Keeps the current selection while there are unsaved changes.
        /// </summary>
        private void TvPreferences_SelectedNodeChanging(object sender, RadTreeViewCancelEventArgs e) {
            // Cancelling keeps the current node, so the loaded editor and its edits stay in place.
            // The user gets a notification message instead, and the Changed handler does not run.
            if (IsListDirty) {
                Messenger.Default.Send(new NotificationSavePendingFirstMessage());
                e.Cancel = true;
            }
        }

        /// <summary>
        ///     Set the header text when the user makes a selection.
        ///     Remembers the list enum and sets up the selected list.
        /// </summary>
        private void TvPreferences_SelectedNodeChanged(object sender, RadTreeViewEventArgs e) {
            // Nodes whose bound item is not a SystemListDefinitionDto are ignored, and the
            // right-hand pane keeps what it showed before.
            var definitionDto = e.Node.DataBoundItem as SystemListDefinitionDto;
            if (definitionDto != null) {
                // Layout is suspended around the visibility changes and the editor's rebuild, so
                // the editor lays out once when it resumes.
                ucParentChild.SuspendLayout();
                if (definitionDto.IsCategory) {
                    SelectCategoryNode(e, definitionDto);
                } else {
                    SelectListNode(e, definitionDto);
                }
                ucParentChild.ResumeLayout();
            }
        }

        private void SelectCategoryNode(RadTreeViewEventArgs args, SystemListDefinitionDto dto) {
            // Hiding the editor's two halves as well as the editor itself means that a later list
            // selection, which only makes the editor visible again, starts with both halves
            // hidden.
            ucParentChild.HideParentControl();
            ucParentChild.HideChildControl();
            ucParentChild.Hide();
            lblSectionHeader.Show();
            lblNodeName.Text = dto.DisplayName;
        }

        private void SelectListNode(RadTreeViewEventArgs args, SystemListDefinitionDto dto) {
            lblSectionHeader.Visible = false;
            ucParentChild.Visible = true;
            // When the id maps to Unknown, the editor is made visible but the name label and the
            // editor's contents are left as they were.
            _activeListEnum = EnumHelper.GetEnumById<SystemListEnum>(dto.ListId);
            if (_activeListEnum == SystemListEnum.Unknown) {
                return;
            }
            lblNodeName.Text = dto.DisplayName;
            SetupListEntry(dto);
        }

        private void SetupListEntry(SystemListDefinitionDto definitionDto) {
            // On every list selection the editor is reset and then given the button bar and
            // definition, before the type-specific setup below.
            ucParentChild.Reset();
            IResult result = ucParentChild.Initialize(_buttonBar, definitionDto);
            // An error here is reported, but the type-specific setup still runs.
            if (result.IsError) {
                ExceptionSvc.HandleErrorResult(result);
            }
            // Each case picks the DTO type plus the parent and child control types that the editor
            // creates for that list.
            switch (_activeListEnum) {
                case SystemListEnum.ActivityLocations:
                    result = ucParentChild.InitializeParentChild<ActivityLocationListDto, ActivityLocationParentUserControl,
                        ActivityLocationChildUserControl>();
                    break;
                case SystemListEnum.ActivityLocationTypes:
                    result = ucParentChild.InitializeParentChild<LocationTypeListDto, LocationTypeParentUserControl,
                        LocationTypeChildUserControl>();
                    break;
                case SystemListEnum.ActivityTypes:
                    result = ucParentChild.InitializeParentChild<ActivityTypeListDto, ActivityTypeParentUserControl,
                        ActivityTypeChildUserControl>();
                    break;
                case SystemListEnum.AddressFormats:
                    result = ucParentChild.InitializeParentChild<AddressFormatDto, AddressFormatParentUserControl,
                        AddressFormatChildUserControl>();
                    break;
                case SystemListEnum.AddressTypes:
                    result = ucParentChild.InitializeParentChild<AddressTypeListDto, AddressTypeParentUserControl,
                        AddressTypeChildUserControl>();
                    break;
                case SystemListEnum.AssociationTypes:
                    result = ucParentChild.InitializeParentChild<AssociationTypeListDto, AssociationTypeParentUserControl,
                        AssociationTypeChildUserControl>();
                    break;
                case SystemListEnum.AttendanceRoles:
                    result = ucParentChild.InitializeParentChild<AttendanceRoleListDto, AttendanceRoleParentUserControl,
                        AttendanceRoleChildUserControl>();
                    break;
                case SystemListEnum.AttendanceStatuses:
                    result = ucParentChild.InitializeParentChild<AttendanceStatusListDto, AttendanceStatusParentUserControl,
                        AttendanceStatusChildUserControl>();
                    break;
                case SystemListEnum.Categories:
                    result = ucParentChild.InitializeParentChild<ItemCategoryListDto, ItemCategoryParentUserControl,
                        ItemCategoryChildUserControl>();
                    break;
                case SystemListEnum.Cities:
                    result = ucParentChild.InitializeParentChild<CityListDto, CityParentUserControl, CityChildUserControl>();
                    break;
                case SystemListEnum.Counties:
                    result = ucParentChild.InitializeParentChild<CountyListDto, CountyParentUserControl, CountyChildUserControl>();
                    break;
                case SystemListEnum.Countries:
                    result = ucParentChild.InitializeParentChild<CountryListDto, CountryParentUserControl, CountryChildUserControl>();
                    break;
                case SystemListEnum.CustomFieldsGroups:
                    // The two custom field lists share one DTO and one pair of controls. They
                    // differ only in the RecordUsageTypeEnum handed over by these getters, which
                    // are set before InitializeParentChild. The child getter also supplies the
                    // button bar; the parent getter supplies only the usage type.
                    ucParentChild.SetChildArgumentsGetter(() =>
                        new object[] {_buttonBar, RecordUsageTypeEnum.Groups});
                    ucParentChild.SetParentArgumentsGetter(() =>
                        new object[] {RecordUsageTypeEnum.Groups});
                    result = ucParentChild.InitializeParentChild<CustomFieldDefinitionDto,
                        CustomFieldDefinitionParentUserControl, CustomFieldDefinitionChildUserControl>();
                    break;
                case SystemListEnum.CustomFieldsMembers:
                    ucParentChild.SetChildArgumentsGetter(() =>
                        new object[] {_buttonBar, RecordUsageTypeEnum.Members});
                    ucParentChild.SetParentArgumentsGetter(() =>
                        new object[] {RecordUsageTypeEnum.Members});
                    result = ucParentChild.InitializeParentChild<CustomFieldDefinitionDto,
                        CustomFieldDefinitionParentUserControl, CustomFieldDefinitionChildUserControl>();
                    break;
                case SystemListEnum.Genders:
                    result = ucParentChild.InitializeParentChild<GenderListDto, GenderParentUserControl, GenderChildUserControl>();
                    break;
                case SystemListEnum.GroupTypes:
                    result = ucParentChild.InitializeParentChild<GroupTypeListDto, GroupTypeParentUserControl,
                        GroupTypeChildUserControl>();
                    break;
                case SystemListEnum.Items:
                    result = ucParentChild.InitializeParentChild<ItemListDto, ItemParentUserControl, ItemChildUserControl>();
                    break;
                case SystemListEnum.ItemsEntryLabels:
                    result = ucParentChild.InitializeParentChild<ItemLabelListDto, ItemLabelParentUserControl,
                        ItemLabelChildUserControl>();
                    break;
                case SystemListEnum.OccupationNames:
                    result = ucParentChild.InitializeParentChild<OccupationListDto, OccupationParentUserControl,
                        OccupationChildUserControl>();
                    break;
                case SystemListEnum.PaymentMethodTypes:
                    result = ucParentChild.InitializeParentChild<PaymentMethodTypeListDto, PaymentMethodTypeParentUserControl,
                        PaymentMethodTypeChildUserControl>();
                    break;
                case SystemListEnum.PhoneTypes:
                    result = ucParentChild.InitializeParentChild<PhoneTypeListDto, PhoneTypeParentUserControl,
                        PhoneTypeChildUserControl>();
                    break;
                case SystemListEnum.PostingTypes:
                    result = ucParentChild.InitializeParentChild<PostingTypeListDto, PostingTypeParentUserControl,
                        PostingTypeChildUserControl>();
                    break;
                case SystemListEnum.PreloadedMemberIDs:
                    result = ucParentChild.InitializeParentChild<PreloadedMemberIdDto, MemberIdParentUserControl,
                        MemberIdChildUserControl>();
                    break;
                case SystemListEnum.References:
                    result = ucParentChild.InitializeParentChild<ReferenceListDto, ReferenceParentUserControl, ReferenceChildUserControl>();
                    break;
                case SystemListEnum.States:
                    result = ucParentChild.InitializeParentChild<StateListDto, StateParentUserControl, StateChildUserControl>();
                    break;
                case SystemListEnum.StatusGeneral:
                    result = ucParentChild.InitializeParentChild<StatusCodeListDto, StatusParentUserControl,
                        StatusChildUserControl>();
                    break;
                case SystemListEnum.StatusInterest:
                    result = ucParentChild.InitializeParentChild<StatusInterestListDto, StatusInterestParentUserControl,
                        StatusInterestChildUserControl>();
                    break;
                case SystemListEnum.StatusAutoPost:
                    result = ucParentChild.InitializeParentChild<StatusAutoPostListDto, StatusAutoPostParentUserControl,
                        StatusAutoPostChildUserControl>();
                    break;
                case SystemListEnum.StoredComments:
                    result = ucParentChild.InitializeParentChild<StoredCommentListDto, StoredCommentParentUserControl,
                        StoredCommentChildUserControl>();
                    break;
                // Reached for any enum value without a case above. The error names the list's
                // display name, for example "Unsupported system list type Foo." when the node's
                // DisplayName is Foo.
                default:
                    result = new AppErrorInvalidArg(string.Format("Unsupported system list type {0}.", definitionDto.DisplayName),
                        "Invalid parameter.");
                    break;
            }
            // A failure from the type-specific setup, including the unsupported case, is reported
            // here rather than thrown.
            if (result.IsError) {
                ExceptionSvc.HandleErrorResult(result);
            }
        }
        #endregion
        #region Designer
        protected override void Dispose(bool disposing) {
            // components holds only designer-created non-control components; the child controls
            // are disposed by the base class through the Controls collection.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree is a fixed 274-pixel column on the left, anchored to the top and bottom. The
        /// labels and the editor start at about x 283–286, and the editor is anchored on all four
        /// sides, so it takes up the rest of the 946 by 512 area when resized.
        /// </summary>
        private void InitializeComponent() {
            tvSystemLists = new RadTreeView();
            lblNodeName = new MtLabelTitle();
            lblSectionHeader = new MtLabelTitle();
            ucParentChild = new SystemListParentChildUserControl();
            ((ISupportInitialize)tvSystemLists).BeginInit();
            ((ISupportInitialize)lblNodeName).BeginInit();
            ((ISupportInitialize)lblSectionHeader).BeginInit();
            SuspendLayout();
            //
            // tvSystemLists
            //
            tvSystemLists.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            tvSystemLists.Location = new Point(3, 6);
            tvSystemLists.Name = "tvSystemLists";
            tvSystemLists.Size = new Size(274, 503);
            tvSystemLists.SpacingBetweenNodes = -1;
            tvSystemLists.TabIndex = 0;
            //
            // lblNodeName
            //
            lblNodeName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblNodeName.AutoSize = false;
            lblNodeName.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblNodeName.Location = new Point(286, 6);
            lblNodeName.Name = "lblNodeName";
            lblNodeName.Size = new Size(651, 18);
            lblNodeName.TabIndex = 2;
            lblNodeName.Text = "Name";
            lblNodeName.ThemeName = "ControlDefault";
            lblNodeName.ToolTipText = null;
            //
            // lblSectionHeader
            //
            lblSectionHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblSectionHeader.AutoSize = false;
            lblSectionHeader.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSectionHeader.Location = new Point(283, 30);
            lblSectionHeader.Name = "lblSectionHeader";
            lblSectionHeader.Size = new Size(356, 97);
            lblSectionHeader.TabIndex = 3;
            lblSectionHeader.Text = "This section contains multiple items. \r\n\r\nClick [+] to expand the section and choose a list to display.";
            lblSectionHeader.TextAlignment = ContentAlignment.TopLeft;
            lblSectionHeader.ThemeName = "ControlDefault";
            lblSectionHeader.ToolTipText = null;
            //
            // ucParentChild
            //
            ucParentChild.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ucParentChild.Font = new Font("Segoe UI", 8.25F);
            ucParentChild.Location = new Point(286, 33);
            ucParentChild.Name = "ucParentChild";
            ucParentChild.Size = new Size(653, 476);
            ucParentChild.TabIndex = 4;
            //
            // SystemListsUserControl
            //
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(ucParentChild);
            Controls.Add(lblSectionHeader);
            Controls.Add(lblNodeName);
            Controls.Add(tvSystemLists);
            Name = "SystemListsUserControl";
            Size = new Size(946, 512);
            ((ISupportInitialize)tvSystemLists).EndInit();
            ((ISupportInitialize)lblNodeName).EndInit();
            ((ISupportInitialize)lblSectionHeader).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
