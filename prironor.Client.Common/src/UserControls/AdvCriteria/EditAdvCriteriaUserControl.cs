#region Using Directives

using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Args;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using System;
using System.Windows.Forms;

#endregion

namespace prironor.Client.Common.UserControls.AdvCriteria
{
    public partial class EditAdvCriteriaUserControl : MtUserControlBase, IWorkspaceSearchUserControl
    {
        #region Constructor

        public EditAdvCriteriaUserControl()
        {
            // Removing the handler before adding it means it is attached at most once.
            InitializeComponent();

            //link event handler from the child editing user control
            ucChild.OnAdvCriteriaEditModeChanged -= UcChild_OnAdvCriteriaEditModeChanged;
            ucChild.OnAdvCriteriaEditModeChanged += UcChild_OnAdvCriteriaEditModeChanged;
        }

        #endregion

        #region Events

        public event EventHandler<ListMaintEditModeChangedEventArgs> OnAdvCriteriaEditModeChanged;

        #endregion

        #region Fields

        protected MtListMaintChildUserControl ChildUserControl;
        protected MtListMaintParentUserControl ParentUserControl;

        #endregion

        #region Methods

        #region Override Methods
        
        /// <summary>
        /// Expects args[0] to be a ViewDataOpenSearchDto. The child is initialized first, then the
        /// parent, then the two are linked. The first error result is returned as is, and the later
        /// steps are not run.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(ViewDataOpenSearchDto)))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            // CheckArgs has already confirmed the type of args[0], so this cast holds.
            var vDto = (ViewDataOpenSearchDto)args[0];

            //set the child user control and initialize
            ChildUserControl = ucChild;
            //pass the object references into the child so the child has direct access to the Save/Cancel buttons which are actually on THIS form
            var result = ChildUserControl.Initialize(new object[] { btnSave, btnCancel, vDto });
            // If the child fails, the parent is never initialized or linked.
            if (result.IsError)
            {
                return result;
            }

            //set the parent user control and initialize
            ParentUserControl = ucParent;
            //no special arguments needed in this case
            result = ParentUserControl.Initialize(new object[] { vDto });
            if (result.IsError)
            {
                return result;
            }

            //complete the parent-child link by ensuring the child knows who the parent is
            result = MefService.GetExportedValue<IListMaintHelper>()
                .LinkParentAndChild<QueryCriteriaDto>(ParentUserControl, ChildUserControl, true);
            if (result.IsError)
            {
                return result;
            }

            //finally, enable/disable save buttons when things happen (this MUST be done after the parent-child hookup is done)
            SetupButtons();

            return new Ok();
        }
        #endregion

        #region Query Methods

        //load an existing query into the parent-child relationship for editing/viewing
        public void LoadQuery(SavedQueryDto savedQuery)
        {
            // The parent owns the query state, so loading, saving, resetting and searching all go
            // through it.
            ucParent.LoadQuery(savedQuery);
        }

        //if the user decides to save the query
        public string SaveQuery()
        {
            //let the parent do the dirty work
            return ucParent.SaveQuery();
        }

        //reset the query by reloading the saved query data
        public void ResetQuery()
        {
            ucParent.ResetQuery();
        }

        /// <summary>
        /// isAutoClose is passed to the parent unchanged.
        /// </summary>
        public void Search(bool isAutoClose)
        {
            ucParent.Search(isAutoClose);
        }
        #endregion

        /// <summary>
        /// Call this only after LinkParentAndChild has succeeded, because the handlers act on the
        /// linked child.
        /// </summary>
        private void SetupButtons()
        {
            //OK button handling
            btnSave.Click -= (b, e) => ChildUserControl.SaveChanges();
            btnSave.Click += (b, e) => ChildUserControl.SaveChanges();

            //Cancel button handling
            btnCancel.Click += (b, e) => ChildUserControl.CancelChanges();
            btnCancel.Click -= (b, e) => ChildUserControl.CancelChanges();
        }
        #endregion

        #region Pass-Through Event Handlers

        /// <summary>
        /// Re-raises the child's event with the child as sender, so listeners on this control see
        /// the original source.
        /// </summary>
        private void UcChild_OnAdvCriteriaEditModeChanged(object sender, ListMaintEditModeChangedEventArgs e)
        {
            // If nothing has subscribed, the event is simply not raised.
            OnAdvCriteriaEditModeChanged?.Invoke(sender, e);
        }
        #endregion
    }
}
