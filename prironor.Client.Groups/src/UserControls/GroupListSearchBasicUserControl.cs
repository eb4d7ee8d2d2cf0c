using System.ComponentModel.Composition;
using System.Windows.Forms;
using prironor.Client.Common.Base;
using prironor.Client.Common.Services;
using prironor.Client.Groups.ViewModels;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Queries;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Interfaces.ViewModels;
using prironor.Shared.Results;
using prironor.Shared.Services;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using prironor.Mef;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.Extensions;

namespace prironor.Client.Groups.UserControls
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export("GroupListSearchBasicUserControl", typeof(IWorkspaceSearchUserControl))]
    public partial class GroupListSearchBasicUserControl : MtUserControlBase, IWorkspaceSearchUserControl
    {
        #region Constructors
        public GroupListSearchBasicUserControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        private GroupListSearchBasicViewModel SourceVm { get; set; }

        private QueryTextBoxContextMenuService _textContextMenuService;
        protected QueryTextBoxContextMenuService TextContextMenuService
        {
            get => _textContextMenuService;
            set => SetValue(ref _textContextMenuService, value);
        }

        private QueryStatusCheckboxListContextMenuService _statusCheckboxListContextMenuService;
        public QueryStatusCheckboxListContextMenuService StatusCheckboxListContextMenuService
        {
            get => _statusCheckboxListContextMenuService;
            set => SetValue(ref _statusCheckboxListContextMenuService, value);
        }


        #endregion

        #region Methods - Initializers

        /// <summary>
        /// This initializer is called once, during the ShowWorkspace workflow,
        /// after the user control and its data context is instantiated, but before
        /// data binding or DB calls are made.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            // The panel must be opened with exactly one ViewDataOpenSearchDto argument. The cast
            // below relies on this check having passed.
            if (!CheckArgs(args, new[] { typeof(ViewDataOpenSearchDto) }))
            {
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");
            }

            var searchService = MefService.GetExportedValue<ISearchCriteriaService>();
            var p = (ViewDataOpenSearchDto) args[0];

            SourceVm = new GroupListSearchBasicViewModel(VmSvcPkg, searchService, p);
            var initValue = SourceVm.Initialize(this);
            // If Initialize fails, the method returns at once. The dropdown widths and label
            // translations below are then never applied.
            if (initValue.IsError) return initValue;

            // Only a last search of the Database type is restored into the fields. Any other type
            // leaves the fields as Initialize set them. This runs after Initialize so the view
            // model's lists exist when the saved criteria are applied.
            if (p.LastCriteriaType == (int)QueryTypeEnum.Database)
            {
                SourceVm.ReloadQuery(p.LastCriteriaList);
            }

            // The designer makes ddState 70 wide and ddCounty 145. These calls widen only their
            // open dropdown lists, by the given percentages.
            ddCounty.SetDropdownWidthPercentage(150);
            ddState.SetDropdownWidthPercentage(300);
            ddState.SetUseDropdownValue();
            SetTranslations();
            return initValue;
        }

        /// <summary>
        /// This initializer is called once, during the ShowWorkspace workflow,
        /// after the user control InitializeComponent() method is called, and
        /// after data binding to UI controls, but before the control is made
        /// visible.
        /// </summary>
        protected override IResult InitializeEnd()
        {
            // Wire up context menus
            TextContextMenuService = new QueryTextBoxContextMenuService(popTextContextMenu);
            // Only the free-text fields and the editable group combo get the text context menu.
            // The city, state, county and current-address dropdowns do not.
            TextContextMenuService.SetFieldContextMenu(tbContactName);
            TextContextMenuService.SetFieldContextMenu(ddGroup);
            TextContextMenuService.SetFieldContextMenu(tbEmail);
            TextContextMenuService.SetFieldContextMenu(tbPhone);
            TextContextMenuService.SetFieldContextMenu(tbWebsite);
            TextContextMenuService.SetFieldContextMenu(tbZipCode);
            return new Ok();
        }

        /// <summary>
        /// This initializer is called once, during the ShowWorkspace workflow,
        /// after the user control InitializeComponent() method is called and
        /// after the data context is instantiated and assigned to the data
        /// context property, but before the data context InitializeEnd() is called.
        /// </summary>
        protected override IResult InitializeDataBindings()
        {
            // The display member is set before the DataSource binding.
            ddGroup.DisplayMember = nameof(GroupNameListDto.DisplayValueProperty);
            ddGroup.Set(c => c.DataSource, SourceVm, () => SourceVm.GroupList);
            ddGroup.Set(c => c.SelectedValue, SourceVm, () => SourceVm.SelectedGroup);
            // ddGroup is an editable combo, so its Text is bound as well as SelectedValue. A typed
            // name that matches no list item still reaches the view model as GroupNameText.
            ddGroup.Set(c => c.Text, SourceVm, () => SourceVm.GroupNameText);

            ddCity.DisplayMember = nameof(CityListDto.DisplayValueProperty);
            ddCity.Set(c => c.DataSource, SourceVm, () => SourceVm.CityList);
            ddCity.Set(c => c.SelectedValue, SourceVm, () => SourceVm.SelectedCity);

            ddState.DisplayMember = nameof(StateListDto.DisplayValueProperty);
            ddState.Set(c => c.DataSource, SourceVm, () => SourceVm.StateList);
            ddState.Set(c => c.SelectedValue, SourceVm, () => SourceVm.SelectedState);

            ddCounty.DisplayMember = nameof(CountyListDto.DisplayValueProperty);
            ddCounty.Set(c => c.DataSource, SourceVm, () => SourceVm.CountyList);
            ddCounty.Set(c => c.SelectedValue, SourceVm, () => SourceVm.SelectedCounty);

            ddCurrentAddress.DisplayMember = nameof(ActiveAddressOptionListDto.DisplayValueProperty);
            ddCurrentAddress.Set(c => c.DataSource, SourceVm, () => SourceVm.CurrentAddressList);
            ddCurrentAddress.Set(c => c.SelectedValue, SourceVm, () => SourceVm.SelectedCurrentAddress);

            tbPhone.Set(c => c.Text, SourceVm, () => SourceVm.HomePhone);
            tbEmail.Set(c => c.Text, SourceVm, () => SourceVm.GroupEmail);
            tbWebsite.Set(c => c.Text, SourceVm, () => SourceVm.GroupWebsite);
            tbContactName.Set(c => c.Text, SourceVm, () => SourceVm.ContactName);
            tbZipCode.Set(c => c.Text, SourceVm, () => SourceVm.ZipCode);
            return new Ok();
        }

        #endregion

        #region Methods - IWorkspaceSearchUserControl

        /// <summary>
        /// Load a specified saved query into the control.
        /// </summary>
        /// <param name="query"></param>
        public void LoadQuery(SavedQueryDto query)
        {
            // SourceVm is created in InitializeStart. Calling any of these members before that
            // workflow has run throws a NullReferenceException.
            SourceVm.LoadSpecificQuery(query);
        }

        /// <summary>
        /// Make the control's search execution command.
        /// </summary>
        /// <param name="isAutoClose">Whether to autoclose.</param>
        public void Search(bool isAutoClose)
        {
            SourceVm.Search(isAutoClose);
        }

        /// <summary>
        /// Reset all the query fields in the control.
        /// </summary>
        public void ResetQuery()
        {
            SourceVm.ResetQuery();
        }

        /// <summary>
        /// Sets this control instance query as the current query and returns
        /// the capture's text value.
        /// </summary>
        public string SaveQuery()
        {
            return SourceVm.SaveQuery();
        }

        #endregion

        #region Methods - Overrides
        public override void SetInitialCursorPosition()
        {
            // ddGroup also has TabIndex 0 in the designer, so the initial focus matches the tab
            // order.
            ddGroup.Focus();
        }
        #endregion

        #region Methods
        private void SetTranslations()
        {
            // Only the state and postal code labels are translated at runtime. The other labels
            // keep their designer text.
            lblState.Text = TranslationService.GetTranslation(TranslationKeyword.State);
            lblZipCode.Text = TranslationService.GetTranslation(TranslationKeyword.ZipCode);
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menus created in InitializeComponent, so disposing it
            // releases them with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


    }
}
