using System;
using System.Collections.Generic;
using System.ComponentModel;
using prironor.Client.Common.UserControls.Address;
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.ViewModels;

namespace prironor.Client.Common.Base
{
    /// <summary>
    /// Base for the data shared by the tabs of one workspace record window (member, group,
    /// activity): the record being edited, its lookup data, and whether anything is waiting to be
    /// saved. IsAnyDirty is raised as a property change, so a Save button can be bound to it.
    /// </summary>
    public abstract class WorkspaceDataContainerBase : ObservableObject, IWorkspaceDataContainer
    {
        private readonly List<IDataContainerTrackedViewModel> _trackedViewModels = new List<IDataContainerTrackedViewModel>();
        private AddressPageViewUserControl _addressPageView;
        private bool _isAddressDirty;
        private bool _isAnyDirty;
        private SecurityKey _editKeyword = SecurityKey.None;

        protected WorkspaceDataContainerBase(WorkspaceTypeEnum workspaceType, IExceptionService exceptionSvc, INameHelper nameHelperSvc, ISecurityService securitySvc, IDataService dataSvc)
        {
            WorkspaceType = workspaceType;
            ExceptionSvc = exceptionSvc;
            NameHelperSvc = nameHelperSvc;
            SecuritySvc = securitySvc;
            DataSvc = dataSvc;
        }

        /// <summary>
        /// Raised by Reset, after the container's own data is cleared, so a derived container can
        /// clear its record.
        /// </summary>
        public event EventHandler OnReset;

        #region Properties

        protected IExceptionService ExceptionSvc { get; }
        protected ISecurityService SecuritySvc { get; }
        protected IDataService DataSvc { get; }
        public INameHelper NameHelperSvc { get; }

        public WorkspaceTypeEnum WorkspaceType { get; }

        public int WorkspaceRecordId => GetWorkspaceRecordId();

        public ViewDataEditDto<WorkspaceListDto> ViewData { get; private set; }

        public Dictionary<ReferenceDataType, IDto> ReferenceData { get; set; }

        /// <summary>
        /// Address types, loaded once by the address page and shared by its address tabs.
        /// </summary>
        public BindingList<AddressTypeListDto> AddressTypeList { get; set; }

        /// <summary>
        /// True when the user may not change the record: the edit security key set with the view
        /// data is not allowed.
        /// </summary>
        public bool IsReadOnly => _editKeyword != SecurityKey.None && !SecuritySvc.CheckAllowed(_editKeyword);

        /// <summary>
        /// The auto-save preference of the workspace's record type.
        /// </summary>
        public bool IsAutoSave
        {
            get
            {
                switch (WorkspaceType)
                {
                    case WorkspaceTypeEnum.Members:
                        return DataSvc.GetPreference(Preference.MembersAutoSave).BoolValueDisplay;
                    case WorkspaceTypeEnum.Groups:
                        return DataSvc.GetPreference(Preference.GroupsAutoSave).BoolValueDisplay;
                    case WorkspaceTypeEnum.Activities:
                        return DataSvc.GetPreference(Preference.ActivitiesAutoSave).BoolValueDisplay;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// True when the record, its addresses or a tracked view model has changes waiting. Set by
        /// RefreshDirtyChecks.
        /// </summary>
        public bool IsAnyDirty
        {
            get => _isAnyDirty;
            private set
            {
                if (_isAnyDirty == value) return;
                _isAnyDirty = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region Abstract

        public abstract int GetWorkspaceRecordId();

        /// <summary>
        /// True when the derived container's own record has changes waiting.
        /// </summary>
        public abstract bool ChangesPending();

        #endregion

        #region Methods

        public void SetViewData(ViewDataEditDto<WorkspaceListDto> viewData, SecurityKey editKeyword)
        {
            ViewData = viewData;
            _editKeyword = editKeyword;
        }

        /// <summary>
        /// Clears the tracked view models, the address page and the dirty state, then raises
        /// OnReset.
        /// </summary>
        public void Reset()
        {
            _trackedViewModels.Clear();
            SetAddressPageView(null);
            _isAddressDirty = false;
            OnReset?.Invoke(this, EventArgs.Empty);
            RefreshDirtyChecks();
        }

        public void SetTrackedViewModel(IDataContainerTrackedViewModel viewModel)
        {
            if (viewModel != null && !_trackedViewModels.Contains(viewModel))
            {
                _trackedViewModels.Add(viewModel);
            }
        }

        /// <summary>
        /// The address page reports its dirty state to the container, which adds it to IsAnyDirty.
        /// </summary>
        public void SetAddressPageView(AddressPageViewUserControl addressPageView)
        {
            if (_addressPageView != null)
            {
                _addressPageView.OnAddressDirtyChanged -= AddressPageView_OnAddressDirtyChanged;
            }

            _addressPageView = addressPageView;
            _isAddressDirty = false;

            if (_addressPageView != null)
            {
                _addressPageView.OnAddressDirtyChanged += AddressPageView_OnAddressDirtyChanged;
            }
        }

        public void CancelAddressChanges()
        {
            _addressPageView?.CancelChanges();
            _isAddressDirty = false;
        }

        public void RefreshDirtyChecks()
        {
            var isDirty = _isAddressDirty || ChangesPending();
            foreach (var viewModel in _trackedViewModels)
            {
                isDirty = isDirty || viewModel.ChangesPending();
            }

            IsAnyDirty = isDirty;
        }

        public void DtoDirtyChanged()
        {
            RefreshDirtyChecks();
        }

        /// <summary>
        /// A row added, removed or changed in a list the tabs edit refreshes the dirty state.
        /// </summary>
        public void DtoListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshDirtyChecks();
        }

        private void AddressPageView_OnAddressDirtyChanged(object sender, bool isDirty)
        {
            _isAddressDirty = isDirty;
            RefreshDirtyChecks();
        }

        #endregion
    }
}
