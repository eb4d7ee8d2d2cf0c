/*
 * A search panel that plugs into a workspace as an IWorkspaceSearchUserControl and gets a new
 * instance each time it is requested. InitializeStart checks its single argument, builds an
 * ActivityListSearchBasicViewModel from that argument and the search criteria service, and
 * initializes it. InitializeDataBindings then ties the name and description boxes and the type
 * drop-down to that view model. Every later call, whether binding, search, load, reset or save,
 * goes through SourceVm, so all of them depend on InitializeStart having succeeded first.
 */
using System.ComponentModel.Composition;
using prironor.Client.Activities.ViewModels;
using prironor.Client.Common.Services;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;

namespace prironor.Client.Activities.UserControls
{
    /// <summary>
    /// The basic search panel of the activity list, as the member and group lists have theirs.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export("ActivityListSearchBasicUserControl", typeof(IWorkspaceSearchUserControl))]
    public partial class ActivityListSearchBasicUserControl : MtUserControlBase, IWorkspaceSearchUserControl
    {
        #region Constructors
        public ActivityListSearchBasicUserControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Null until InitializeStart sets it, so calling any of the forwarding methods below
        /// before a successful start throws a NullReferenceException.
        /// </summary>
        private ActivityListSearchBasicViewModel SourceVm { get; set; }
        #endregion

        #region Methods - Initializers

        protected override IResult InitializeStart(object[] args)
        {
            // The panel must be opened with exactly one ViewDataOpenSearchDto argument.
            if (!CheckArgs(args, new[] { typeof(ViewDataOpenSearchDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var p = (ViewDataOpenSearchDto)args[0];
            // The criteria service comes from MEF on every start, while the view model is new for
            // each panel.
            SourceVm = new ActivityListSearchBasicViewModel(VmSvcPkg, MefService.GetExportedValue<ISearchCriteriaService>(), p);
            var initValue = SourceVm.Initialize(this);
            // An initialization error is returned unchanged, and the last criteria are then not
            // reloaded.
            if (initValue.IsError) return initValue;

            // Only a last search of the Database type is restored into the fields.
            if (p.LastCriteriaType == (int)QueryTypeEnum.Database)
            {
                SourceVm.ReloadQuery(p.LastCriteriaList);
            }

            return initValue;
        }

        protected override IResult InitializeEnd()
        {
            // The designer's popTextContextMenu is attached to both text boxes; the type drop-down
            // gets no menu.
            var textContextMenuService = new QueryTextBoxContextMenuService(popTextContextMenu);
            textContextMenuService.SetFieldContextMenu(tbActivityName);
            textContextMenuService.SetFieldContextMenu(tbDescription);
            return new Ok();
        }

        protected override IResult InitializeDataBindings()
        {
            // The drop-down shows each ActivityTypeListDto's DisplayValueProperty, and its
            // selection is bound to SourceVm.SelectedActivityType.
            ddActivityType.DisplayMember = nameof(ActivityTypeListDto.DisplayValueProperty);
            ddActivityType.Set(c => c.DataSource, SourceVm, () => SourceVm.ActivityTypeList);
            ddActivityType.Set(c => c.SelectedValue, SourceVm, () => SourceVm.SelectedActivityType);

            tbActivityName.Set(c => c.Text, SourceVm, () => SourceVm.ActivityName);
            tbDescription.Set(c => c.Text, SourceVm, () => SourceVm.ActivityDescription);
            return new Ok();
        }

        #endregion

        #region Methods - IWorkspaceSearchUserControl

        /// <summary>
        /// The four query methods only forward to the view model, which does the loading,
        /// searching, resetting and saving of criteria.
        /// </summary>
        public void LoadQuery(SavedQueryDto query)
        {
            SourceVm.LoadSpecificQuery(query);
        }

        public void Search(bool isAutoClose)
        {
            SourceVm.Search(isAutoClose);
        }

        public void ResetQuery()
        {
            SourceVm.ResetQuery();
        }

        public string SaveQuery()
        {
            return SourceVm.SaveQuery();
        }

        #endregion

        #region Methods - Overrides
        public override void SetInitialCursorPosition()
        {
            // The name box, which has tab index 0, gets the first focus.
            tbActivityName.Focus();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The container also owns popTextContextMenu, because the designer created the menu
            // with it, so disposing the container releases the menu as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
