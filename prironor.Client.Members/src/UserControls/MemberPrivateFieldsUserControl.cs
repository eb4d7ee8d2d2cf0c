/*
 * Edits eight per-member private text fields and a comment field, whose captions come from label
 * data held in a shared member container. InitializeStart accepts only a MemberDataContainer
 * argument, builds the view model around that same container, and points the comment helper
 * buttons at the comment box. InitializeDataBindings relies on both properties set there: text
 * boxes bind to the view model's field data and captions to the container's label data.
 * SaveChanges skips unchanged data and fills in a missing id before handing off to the view model.
 * [Export] with a NonShared policy gives each MEF import its own instance.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Forms;

using prironor.Client.Members.Services;
using prironor.Client.Members.ViewModels;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using prironor.Shared.Services;

namespace prironor.Client.Members.UserControls {
    /// <summary>
    /// Control for displaying and handling the specialized membership columns used to track things like
    /// annuity account numbers, or client protfolio numbers that are tailored for a specific client.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MemberPrivateFieldsUserControl : MtUserControlBase {
        #region Constructors
        public MemberPrivateFieldsUserControl() {
            InitializeComponent();

            SetTransparentBackground();

            // The designer anchors this button to the bottom-right, so a resize moves it; this
            // handler then stretches the comment box to match.
            btnStoredComments.LocationChanged += BtnStoredComments_LocationChanged;
        }
        #endregion
        #region Initialization
        protected override IResult InitializeStart(object[] args) {
            // A mismatched argument list returns an error result instead of throwing, and leaves
            // MemberData and SourceVm unset.
            if (!CheckArgs(args, new Type[] {typeof(MemberDataContainer)})) {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            MemberData = (MemberDataContainer)args[0];
            // The view model receives the same container instance that the label bindings below
            // read from.
            SourceVm = new MemberPrivateFieldsViewModel(VmSvcPkg, MemberData);

            IResult result = SourceVm.Initialize(this);

            // On an initialization error the method returns before SetupButtons, so the comment
            // buttons are never given a target box.
            if (result.IsError) {
                return result;
            }

            SetupButtons();

            return result;
        }

        /// <summary>
        /// This needs SourceVm, which only InitializeStart assigns.
        /// </summary>
        protected override IDto GetDebugPropertyDto() {
            return SourceVm.PrivateFieldData;
        }

        /// <summary>
        /// Typed text reaches the data object on each property change rather than on leaving the
        /// box. Labels bind to MemberData rather than SourceVm, so captions follow the container's
        /// label data.
        /// </summary>
        protected override IResult InitializeDataBindings() {
            BindingService.Set(tbPrivate01, nameof(tbPrivate01.Text), SourceVm.PrivateFieldData,
                               () => SourceVm.PrivateFieldData.PrivateField01, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbPrivate02, nameof(tbPrivate02.Text), SourceVm.PrivateFieldData,
                               () => SourceVm.PrivateFieldData.PrivateField02, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbPrivate03, nameof(tbPrivate03.Text), SourceVm.PrivateFieldData,
                               () => SourceVm.PrivateFieldData.PrivateField03, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbPrivate04, nameof(tbPrivate04.Text), SourceVm.PrivateFieldData,
                               () => SourceVm.PrivateFieldData.PrivateField04, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbPrivate05, nameof(tbPrivate05.Text), SourceVm.PrivateFieldData,
                               () => SourceVm.PrivateFieldData.PrivateField05, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbPrivate06, nameof(tbPrivate06.Text), SourceVm.PrivateFieldData,
                               () => SourceVm.PrivateFieldData.PrivateField06, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbPrivate07, nameof(tbPrivate07.Text), SourceVm.PrivateFieldData,
                               () => SourceVm.PrivateFieldData.PrivateField07, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbPrivate08, nameof(tbPrivate08.Text), SourceVm.PrivateFieldData,
                               () => SourceVm.PrivateFieldData.PrivateField08, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(tbComments, nameof(tbComments.Text), SourceVm.PrivateFieldData,
                               () => SourceVm.PrivateFieldData.Comments, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(lblPrivate01, nameof(lblPrivate01.Text), MemberData.PrivateLabelData,
                               () => MemberData.PrivateLabelData.PrivateLabel01, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(lblPrivate02, nameof(lblPrivate02.Text), MemberData.PrivateLabelData,
                               () => MemberData.PrivateLabelData.PrivateLabel02, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(lblPrivate03, nameof(lblPrivate03.Text), MemberData.PrivateLabelData,
                               () => MemberData.PrivateLabelData.PrivateLabel03, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(lblPrivate04, nameof(lblPrivate04.Text), MemberData.PrivateLabelData,
                               () => MemberData.PrivateLabelData.PrivateLabel04, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(lblPrivate05, nameof(lblPrivate05.Text), MemberData.PrivateLabelData,
                               () => MemberData.PrivateLabelData.PrivateLabel05, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(lblPrivate06, nameof(lblPrivate06.Text), MemberData.PrivateLabelData,
                               () => MemberData.PrivateLabelData.PrivateLabel06, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(lblPrivate07, nameof(lblPrivate07.Text), MemberData.PrivateLabelData,
                               () => MemberData.PrivateLabelData.PrivateLabel07, DataSourceUpdateMode.OnPropertyChanged, true);

            BindingService.Set(lblPrivate08, nameof(lblPrivate08.Text), MemberData.PrivateLabelData,
                               () => MemberData.PrivateLabelData.PrivateLabel08, DataSourceUpdateMode.OnPropertyChanged, true);

            return new Ok();
        }
        #endregion
        #region Data Save
        /// <summary>
        /// Returning true when nothing is dirty reports success without calling the view model at
        /// all.
        /// </summary>
        public override bool SaveChanges() {
            // Nothing to do if no properties have changed.
            if (!SourceVm.PrivateFieldData.IsDirty) {
                return true;
            }

            // An Id of 0 is replaced by the member id, e.g. MemberId 57 gives Id 57, so the saved
            // field data carries the member's id.
            if (SourceVm.PrivateFieldData.Id == 0) {
                SourceVm.PrivateFieldData.Id = MemberData.GeneralData.MemberId;
            }

            return SourceVm.SaveChanges();
        }

        /// <summary>
        /// Reverting is left entirely to the view model.
        /// </summary>
        public override void CancelChanges() {
            SourceVm.CancelChanges();
        }
        #endregion
        #region Methods
        public override void SetInitialCursorPosition() {
            // tbPrivate01 also has TabIndex 0, so the initial focus matches the start of the tab
            // order.
            tbPrivate01.Focus();
        }

        private void SetupButtons() {
            // Both helper buttons write into tbComments, so neither can touch the private field
            // boxes.
            btnStoredComments.SetTargetTextBox(tbComments);
            btnDateStamp.SetTargetTextBox(tbComments);
        }

        private void BtnStoredComments_LocationChanged(object sender, EventArgs e) {
            // The bottom edge of the box is kept level with the button's bottom. With the designer
            // values, the box top is 376 and the button sits at 402 with a height of 22, so its
            // bottom is 424 and the height is 424 − 376 = 48, the designer's own height.
            int newHeight = btnStoredComments.Bottom;
            tbComments.Size = new System.Drawing.Size(tbComments.Width, newHeight - tbComments.Top);
        }
        #endregion
        #region Properties
        /// <summary>
        /// This is the container passed to InitializeStart; it supplies the captions and the member
        /// id used when saving.
        /// </summary>
        private MemberDataContainer MemberData {
            get;
            set;
        }

        // Specialized ViewModel for this control.
        private MemberPrivateFieldsViewModel SourceVm {
            get;
            set;
        }
        /// <summary>
        /// Called to see if child controls data allows for the main record editor page to be saved.
        /// </summary>
        public bool IsSaveAllowed => ValidateChildren();
        #endregion
    }
}
