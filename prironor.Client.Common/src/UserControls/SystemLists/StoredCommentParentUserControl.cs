/*
 * Stored comments screen. InitializeStart builds a StoredCommentParentViewModel over VmSvcPkg and
 * starts it with this control. If the start reports an error, that result is returned and nothing
 * else is configured. On success the view model is bound as the grid source, the button bar is set
 * up with stored comment keywords, and the grid is sorted by StoredCommentListDto. Add, edit,
 * delete and copy are all requested.
 */
#region Using

using System.ComponentModel;
using System.ComponentModel.Composition;

using prironor.Enum;

using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.ViewModels;

using prironor.Client.Common.ViewModels.SystemLists;

#endregion

namespace prironor.Client.Common.UserControls.SystemLists
{
    /// <summary>
    /// Parent list screen for stored comments with add, edit, delete and copy.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class StoredCommentParentUserControl : MtListMaintParentUserControl
    {
        #region Designer Fields

        /// <summary>
        /// Designer container, assigned in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components;

        #endregion

        #region Construction and Destruction

        public 
        StoredCommentParentUserControl()
        {
            InitializeComponent();

            SetTransparentBackground();
        }

        /// <summary>
        /// Disposes the container only on an explicit dispose, not from a finalizer path, and
        /// always passes the call on to the base class.
        /// </summary>
        protected override void
        Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion
        
        #region Private Properties

        /// <summary>
        /// Holds the stored comment view model between its start and its hand-off to
        /// SetSourceViewModel, so both act on one instance.
        /// </summary>
        private
        IListMaintParentViewModel<StoredCommentListDto> 
        SourceVm { get; set; }

        #endregion

        #region Initializaiton

        protected override IResult
        InitializeStart(object[] args)
        {
            // Initialization order matters: the view model must start before it is handed to the
            // base class.
            SourceVm = new StoredCommentParentViewModel(VmSvcPkg);

            var result = SourceVm.Initialize(this);
            // Returning early leaves the grid unbound and the buttons unset.
            if (result.IsError)
                return result;

            SetSourceViewModel<StoredCommentListDto>(SourceVm);

            SetupButtons();

            // Sorting is applied after the source is set so it acts on the bound list.
            gvList.SetSort<StoredCommentListDto>();

            // The start result is returned unchanged whether it arrived from the early exit or
            // after full setup.
            return result;
        }

        #endregion

        #region Setup

        private void 
        SetupButtons()
        {
            // Copy shares ADD_STORED_COMMENT with Add, so copying a stored comment needs the add
            // right, not the change right.
            var visibleButtons
                = new ListMaintButtonBarSettingsDto
                {
                    AllowAdd = true, 
                    AllowEdit = true, 
                    AllowDelete = true, 
                    AllowCopy = true, 
                    AddSecurityKeyword = SecurityKey.ADD_STORED_COMMENT,
                    EditSecurityKeyword = SecurityKey.CHG_STORED_COMMENT, 
                    DeleteSecurityKeyword = SecurityKey.DEL_STORED_COMMENT,
                    CopySecurityKeyword = SecurityKey.ADD_STORED_COMMENT
                };

            SetVisibleButtons(visibleButtons);            
        }

        #endregion

        #region Component Designer generated code

        private void
        InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion
    }
}
