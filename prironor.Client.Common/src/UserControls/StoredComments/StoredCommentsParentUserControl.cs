/*
 * Provides the list side of the stored comments maintenance screen. InitializeStart builds the
 * parent view model and returns early if its Initialize fails. Otherwise it registers the view
 * model with the base class, sets the window title, configures which list buttons appear and sets
 * the grid's sort for StoredCommentListDto rows.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.UserControls.StoredComments
{
    public partial class StoredCommentsParentUserControl : MtListMaintParentUserControl
    {
        public StoredCommentsParentUserControl()
        {
            InitializeComponent();
            SetTransparentBackground();
        }

        private IListMaintParentViewModel<StoredCommentListDto> SourceVm { get; set; }

        /// <summary>
        ///     initialize the source view model
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            SourceVm = new ViewModels.StoredComments.StoredCommentsParentViewModel(VmSvcPkg);
            var result = SourceVm.Initialize(this);
            if (result.IsError)
                return result;
            // Registration happens only after a successful Initialize, so the base class never
            // receives a view model that failed to start.
            SetSourceViewModel(SourceVm);
            WindowTitle = "Stored Comments";
            SetupButtons();
            gvList.SetSort<StoredCommentListDto>();
            return result;
        }

        private void SetupButtons()
        {
            // Add, edit and delete are all allowed, each paired with its own security keyword for
            // SetVisibleButtons to use.
            var bb = new ListMaintButtonBarSettingsDto
            {
                AllowAdd = true,
                AllowEdit = true,
                AllowDelete = true,
                AddSecurityKeyword = SecurityKey.STDC_STORED_COMMENTS_ADD,
                EditSecurityKeyword = SecurityKey.STDC_STORED_COMMENTS__EDIT,
                DeleteSecurityKeyword = SecurityKey.STDC_STORED_COMMENTS_DELETE
            };
            SetVisibleButtons(bb);
        }
    }
}
