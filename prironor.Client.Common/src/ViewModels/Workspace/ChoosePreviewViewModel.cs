/*
 * Lets the current user pick which preview type, if any, is shown in the left, center and right
 * preview positions of one workspace type, and saves those picks. OnInitialize loads the available
 * preview types into three separate copies, one per position. It then loads the user's stored
 * choices and selects the matching type in each position. Every change to a selected preview,
 * including clearing it by switching a position off, goes through SetPreviewChoice. That method
 * edits, adds or marks deleted the record for that position in the shared _previewChoices list.
 * SaveChanges later deletes or updates each record in that list and, on success, sends a reload
 * message chosen by the workspace type.
 */
using prironor.Enum;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Picklists;
using prironor.Shared.DTOs.Settings;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using System;
using System.ComponentModel;
using System.Linq;
using AM = AgileObjects.AgileMapper.Mapper;
using MS = prironor.Shared.Messages;
using MV = prironor.Mvvm.Messenging.Messenger;

namespace prironor.Client.Common.ViewModels.Workspace
{
    /// <summary>
    /// OnInitialize must run before any selection setter or IsSaveAllowed is used, because both
    /// read _previewChoices, which is loaded there.
    /// </summary>
    public class ChoosePreviewViewModel : MtViewModelBase
    {
        #region WpfVars

        private bool _isLeftPreviewActive;
        private bool _isCenterPreviewActive;
        private bool _isRightPreviewActive;
        private BindingList<PreviewTypeListDto> _leftPreviewTypes;
        private BindingList<PreviewTypeListDto> _centerPreviewTypes;
        private BindingList<PreviewTypeListDto> _rightPreviewTypes;
        private PreviewTypeListDto _selectedLeftPreview;
        private PreviewTypeListDto _selectedCenterPreview;
        private PreviewTypeListDto _selectedRightPreview;

        #endregion WpfVars

        #region Vars

        /// <summary>
        /// The preview types as loaded for WorkspaceType; it is used only as the source that each
        /// position's list is cloned from.
        /// </summary>
        private BindingList<PreviewTypeListDto> _previewTypes;
        private WorkspaceTypeEnum _workspaceType;
        /// <summary>
        /// The user's choice records; a position's record is the first one with its
        /// PreviewPositionId, and records cleared in the UI stay here flagged IsDeleted so
        /// SaveChanges can delete them.
        /// </summary>
        private BindingList<PreviewChoiceDto> _previewChoices;

        #endregion Vars

        #region Constructors

        /// <summary>
        /// The workspace type set here keys both data lookups in OnInitialize and the token picked
        /// in SendReloadPreviewMessage.
        /// </summary>
        public ChoosePreviewViewModel(VmServicePkg svcPkg, WorkspaceTypeEnum workspaceType) : base(svcPkg)
        {
            WorkspaceType = workspaceType;
        }

        #endregion Constructors

        #region WpfProperties

        public bool IsLeftPreviewActive
        {
            get => _isLeftPreviewActive;
            set
            {
                // The rest runs only when SetValue reports a change, so setting the same flag
                // again leaves the selection alone.
                if (!SetValue(ref _isLeftPreviewActive, value))
                {
                    return;
                }

                // Switching a position off clears its selection, which in turn marks that
                // position's stored record deleted; switching it on selects nothing by itself.
                if (value == false)
                {
                    SelectedLeftPreview = null;
                }
            }
        }

        public bool IsCenterPreviewActive
        {
            get => _isCenterPreviewActive;
            set
            {
                if (!SetValue(ref _isCenterPreviewActive, value))
                {
                    return;
                }

                if (value == false)
                {
                    SelectedCenterPreview = null;
                }
            }
        }

        public bool IsRightPreviewActive
        {
            get => _isRightPreviewActive;
            set
            {
                if (!SetValue(ref _isRightPreviewActive, value))
                {
                    return;
                }

                if (value == false)
                {
                    SelectedRightPreview = null;
                }
            }
        }

        public BindingList<PreviewTypeListDto> LeftPreviewTypes
        {
            get => _leftPreviewTypes;
            set => SetValue(ref _leftPreviewTypes, value);
        }

        public BindingList<PreviewTypeListDto> CenterPreviewTypes
        {
            get => _centerPreviewTypes;
            set => SetValue(ref _centerPreviewTypes, value);
        }

        public BindingList<PreviewTypeListDto> RightPreviewTypes
        {
            get => _rightPreviewTypes;
            set => SetValue(ref _rightPreviewTypes, value);
        }

        public PreviewTypeListDto SelectedLeftPreview
        {
            get => _selectedLeftPreview;
            set
            {
                SetValue(ref _selectedLeftPreview, value);
                // SetPreviewChoice runs even when SetValue reports no change, so assigning null to
                // an already empty position still flags an existing record for it as deleted.
                SetPreviewChoice(SelectedLeftPreview, PreviewPosition.Left);
            }
        }

        public PreviewTypeListDto SelectedCenterPreview
        {
            get => _selectedCenterPreview;
            set
            {
                SetValue(ref _selectedCenterPreview, value);
                SetPreviewChoice(SelectedCenterPreview, PreviewPosition.Center);
            }
        }

        public PreviewTypeListDto SelectedRightPreview
        {
            get => _selectedRightPreview;
            set
            {
                SetValue(ref _selectedRightPreview, value);
                SetPreviewChoice(SelectedRightPreview, PreviewPosition.Right);
            }
        }

        /// <summary>
        /// True once any record is dirty or flagged deleted; it has no backing field, so
        /// SetPreviewChoice raises its change notification.
        /// </summary>
        public bool IsSaveAllowed => _previewChoices.FirstOrDefault(p => p.IsDirty || p.IsDeleted) != null;

        #endregion WpfProperties

        #region Properties

        public WorkspaceTypeEnum WorkspaceType
        {
            get => _workspaceType;
            set => SetValue(ref _workspaceType, value);
        }

        #endregion Properties

        #region Overrides

        protected override IResult OnInitialize(object[] args)
        {
            try
            {
                // A failure here ends initialization with a DbError before any list or selection
                // is set.
                _previewTypes = DataSvc.GetCollection<PreviewTypeListDto>(DataSvc.CurrentUserId, WorkspaceType);
            }
            catch (Exception e)

            {
                return new DbError(e);
            }

            // Each position gets its own deep copy, so the three lists share no item objects, and
            // a position's selection must be found in its own list by PreviewTypeId.
            LeftPreviewTypes = AM.DeepClone(_previewTypes);
            CenterPreviewTypes = AM.DeepClone(_previewTypes);
            RightPreviewTypes = AM.DeepClone(_previewTypes);
            // This call must follow the three assignments above, since it searches those lists; it
            // leaves _previewChoices null when loading fails, which the check below turns into an
            // error.
            SetCurrentPreviewChoices();
            if (_previewChoices == null)
            {
                return new DbError(new InvalidOperationException("Preview choices could not be loaded."));
            }

            return new Ok();
        }

        #endregion Overrides

        #region Interface methods

        /// <summary>
        /// Returns false without writing when nothing is dirty or deleted. Otherwise every record
        /// is written in list order, including unchanged ones through Update. The first error goes
        /// to ExceptionSvc and stops the loop, and records already written stay written. The reload
        /// message is sent only when all writes succeed.
        /// </summary>
        public bool SaveChanges()
        {
            if (!IsSaveAllowed)
            {
                return false;
            }

            foreach (PreviewChoiceDto selection in _previewChoices)
            {
                IResult result;
                if (selection.IsDeleted)
                {
                    result = DataSvc.Delete(selection);
                }
                else
                {
                    result = DataSvc.Update(selection);
                }

                if (result.IsError)
                {
                    ExceptionSvc.HandleErrorResult(result);
                    return false;
                }
            }

            SendReloadPreviewMessage();
            return true;
        }

        #endregion Interface methods

        #region Private methods

        /// <summary>
        /// Selections are set before the active flags so each flag shows whether a match was found;
        /// for example, a stored Left record with PreviewTypeId 7 selects the Left item with id 7
        /// and turns IsLeftPreviewActive on.
        /// </summary>
        private void SetCurrentPreviewChoices()
        {
            try
            {
                _previewChoices = DataSvc.GetCollection<PreviewChoiceDto>(DataSvc.CurrentUserId, WorkspaceType);
            }
            catch (Exception e)
            {
                ExceptionSvc.HandleException(e);
                return;
            }

            // A position without a stored record gives null here, and the ?. then makes the lookup
            // below select nothing.
            PreviewChoiceDto positionSelection = _previewChoices.FirstOrDefault(p => p.PreviewPositionId == (int) PreviewPosition.Left);
            // Assigning through the setter routes back into SetPreviewChoice, which writes the
            // found type's id into the record and clears IsDeleted; if the stored type is not in
            // the list, the null selection marks that record deleted.
            SelectedLeftPreview = LeftPreviewTypes.FirstOrDefault(p => p.PreviewTypeId == positionSelection?.PreviewTypeId);
            positionSelection = _previewChoices.FirstOrDefault(p => p.PreviewPositionId == (int) PreviewPosition.Center);
            SelectedCenterPreview = CenterPreviewTypes.FirstOrDefault(p => p.PreviewTypeId == positionSelection?.PreviewTypeId);
            positionSelection = _previewChoices.FirstOrDefault(p => p.PreviewPositionId == (int) PreviewPosition.Right);
            SelectedRightPreview = RightPreviewTypes.FirstOrDefault(p => p.PreviewTypeId == positionSelection?.PreviewTypeId);
            IsLeftPreviewActive = SelectedLeftPreview != null;
            IsCenterPreviewActive = SelectedCenterPreview != null;
            IsRightPreviewActive = SelectedRightPreview != null;
        }

        /// <summary>
        /// Keeps _previewChoices in step with one position's current selection.
        /// </summary>
        private void SetPreviewChoice(PreviewTypeListDto previewType, PreviewPosition position)
        {
            PreviewChoiceDto selection = _previewChoices.FirstOrDefault(p => p.PreviewPositionId == (int) position);
            // For an existing record, a null type flags it deleted instead of removing it, and a
            // later non-null type reuses it and clears the flag.
            if (selection != null)
            {
                if (previewType == null)
                {
                    selection.IsDeleted = true;
                }
                else
                {
                    selection.PreviewTypeId = previewType.PreviewTypeId;
                    selection.IsDeleted = false;
                }
            }
            else if (previewType != null)
            {
                // With no record and a type chosen, a new record for the current user and this
                // position is appended; for example, choosing type 3 for Right adds PreviewTypeId
                // 3 with PreviewPositionId (int)PreviewPosition.Right. With no record and a null
                // type, nothing changes.
                selection = new PreviewChoiceDto
                            {
                                PreviewTypeId = previewType.PreviewTypeId,
                                PreviewPositionId = (int) position,
                                UserSecId = DataSvc.CurrentUserId,
                                IsDeleted = false
                            };
                _previewChoices.Add(selection);
            }

            // Raised on every call, because any branch above can change the result of
            // IsSaveAllowed.
            RaisePropertyChanged(() => IsSaveAllowed);
        }

        private void SendReloadPreviewMessage()
        {
            // Workspace types without a case keep None, and no reload message is sent for them
            // after saving. The member, group and activity lists reload their previews under their
            // workspace's token.
            MessageToken token = MessageToken.None;

            switch (WorkspaceType)
            {
                case WorkspaceTypeEnum.MembershipList:
                    token = MessageToken.SelectedRibbonMenu;
                    break;
                case WorkspaceTypeEnum.GroupList:
                    token = MessageToken.ActiveWorkspaceScreenUpdated;
                    break;
                case WorkspaceTypeEnum.ActivityList:
                    token = MessageToken.MainToken;
                    break;
            }

            if (token != MessageToken.None)
            {
                // The message is created with no arguments, so the token alone decides which
                // listeners receive it.
                MV.Default.Send(new MS::ReloadPreviewsMessage(), token);
            }
        }

        #endregion Private methods
    }
}
