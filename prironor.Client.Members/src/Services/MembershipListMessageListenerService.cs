/*
 * Handles menu action messages for the membership list window by opening dialogs. Initialize
 * stores the list form and its grid and registers one handler per message type on the default
 * messenger. Each handler reads from the grid (the selected rows, the current row or all rows),
 * packs the result into a view-data object and opens a named dialog owned by that form. The photo
 * handler also reads the photo location preference and loads the image from blob data or from a
 * file path before showing it.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using prironor.DataAccess.DataCommands;
using prironor.Enum;
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Members;
using prironor.Shared.DTOs.ViewData;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Controls;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Messages.Menu;
using prironor.Shared.Notifications;

namespace prironor.Client.Members.Services
{

    /// <summary>
    /// The contract name ties this listener to the membership list view; importers of
    /// IMessageListenerService must request "MembershipListView".
    /// </summary>
    [Export("MembershipListView", typeof(Shared.Interfaces.Services.IMessageListenerService))]
    public class MembershipListMessageListenerService : MtServiceBase,
        IMessageListenerService

    {
        private readonly IViewService _viewSvc;
        private readonly IBlobService _imageSvc;
        private readonly IExceptionService _exceptionSvc;
        private readonly IDataService _dataSvc;
        private Form _parentForm;
        private IMtGrid _mainGrid;


        [ImportingConstructor]
        public MembershipListMessageListenerService(IViewService viewSvc, IExceptionService exceptionSvc, IBlobService imageSvc, IDataService dataSvc)
        {
            _viewSvc = viewSvc;
            _imageSvc = imageSvc;
            _exceptionSvc = exceptionSvc;
            _dataSvc = dataSvc;
        }
        
        /// <summary>
        /// The handlers are registered only here, after both fields are assigned, so none of them
        /// can run while _mainGrid or _parentForm is unset.
        /// </summary>
        public void Initialize(Form workspaceList, IMtGrid mainGrid)
        {
            _mainGrid = mainGrid;
            _parentForm = workspaceList;
            Messenger.Default.Register<ActionAssignMemberToMessage>(this, ProcessActionAssignMemberToMessage);
            Messenger.Default.Register<ActionBulkPostMemberDuesMessage>(this, ProcessActionBulkPostMemberDuesMessage);
            Messenger.Default.Register<ActionDisplayPhotoMessage>(this, ProcessActionDisplayPhotoMessage);
            Messenger.Default.Register<ActionChangeDataBulkMessage>(this, ProcessActionChangeDataBulkMessage);
            Messenger.Default.Register<ActionChooseRandomMembersMessage>(this, ProcessActionChooseRandomMembersMessage);
        }

        private void ProcessActionAssignMemberToMessage(ActionAssignMemberToMessage msg)
        {
            // Values other than Group and Activity are ignored.
            switch (msg.AssignTo)
            {
                case AssignMemberToEnum.Group:
                    ProcessAssignGroup();
                    break;
                case AssignMemberToEnum.Activity:
                    ProcessAssignActivity();
                    break;
            }
        }
        private void ProcessAssignActivity()
        {
            var viewData = GetSelectedMembersViewData();

            _viewSvc.OpenDialogWithParm("AssignActivityView", viewData, _parentForm);
        }
        private void ProcessAssignGroup()
        {
            var viewData = GetSelectedMembersViewData();

            _viewSvc.OpenDialogWithParm("AssignGroupView", viewData, _parentForm);
        }

        private void ProcessActionBulkPostMemberDuesMessage(ActionBulkPostMemberDuesMessage msg)
        {
            var viewDataList = GetSelectedMembersViewData();

            // Need to separate the list here because if you pass another ViewDataDto to view
            // it will not be able to be used here.
            var memberDtoList = new List<WorkspaceListDto>();
            memberDtoList.AddRange(viewDataList.Value);

            // Unlike the other actions that use the selection, this one wraps the selected rows in
            // a mass posting DTO tagged with the Members workspace type.
            var passData = new ViewDataMassPostingDto(memberDtoList, WorkspaceTypeEnum.Members);

            _viewSvc.OpenDialogWithParm("MassPostingView", passData, _parentForm);

        }

        private void ProcessActionDisplayPhotoMessage(ActionDisplayPhotoMessage msg)
        {
            // Acts only when exactly one row is selected, and does nothing when that row is not a
            // WorkspaceListDto.
            if (!_mainGrid.IsOneRowSelected) return;

            var memberDto = _mainGrid.CurrentRowDto as WorkspaceListDto;
            if (memberDto == null) return;

            Image photoImage = null;
            var isPhotoSet = false;

            // Get Member Id
            var recordId = memberDto.RecordId;

            // Get Photo Location Pref
            var photoLocationPref = _dataSvc.GetPreference(Preference.PhotoLocation);

            MemberPhotoResultDto memberPhoto = null;

            // Uses the same preference codes that MemberDataContainer reads: "D" loads stored blob
            // data and "F" loads from a file path. Any other value loads nothing and leads to the
            // no-photo notice.
            if (photoLocationPref.PreferenceValue == "D")
            {
                // Get Image
                var photoData = _dataSvc.Get<MemberPhotoDto>(recordId, BlobDataType.MemberPhoto);
                if (photoData != null)
                {
                    memberPhoto = _imageSvc.GetPhotoImageFromBlobData(photoData);
                }
            }
            else if (photoLocationPref.PreferenceValue == "F")
            {
                var command = new GetMemberPhotoPathCommand(recordId);
                var dataCmdResult = _dataSvc.Command(command);
                if (dataCmdResult.IsError)
                {
                    // We already have error, we are not going to process the image.
                    _exceptionSvc.HandleErrorResult(dataCmdResult);
                    // An error result is reported, and the method stops without showing either a
                    // notice or a dialog.
                    return;
                }

                var path = dataCmdResult.OkReturnValue.ToString();
                // A missing file leaves memberPhoto null, which also ends in the no-photo notice.
                if (File.Exists(path))
                {
                    memberPhoto = _imageSvc.GetPhotoImageFromFileData(path);
                }
            }


            if (memberPhoto != null)
            {
                photoImage = memberPhoto.PhotoImage;
                isPhotoSet = memberPhoto.IsPhotoSet;
            }

            // Covers three cases: no photo data was found, the loaded result's IsPhotoSet is
            // false, or the location preference was not recognised.
            if (!isPhotoSet)
            {
                Messenger.Default.Send(new NotificationOkMessage("This record does not have a photo."));
                return;
            }

            var viewData = new ViewDataTDto<Image>(photoImage);
            _viewSvc.OpenDialogWithParm("PhotoFullView", viewData, _parentForm);
        }

        private void ProcessActionChangeDataBulkMessage(ActionChangeDataBulkMessage msg)
        {
            var viewData = GetSelectedMembersViewData();

            _viewSvc.OpenDialogWithParm("MemberMassChangeView", viewData, _parentForm);
        }
        
        private void ProcessActionChooseRandomMembersMessage(ActionChooseRandomMembersMessage msg)
        {
            // Uses every row in the grid, not just the selected ones.
            var list = _mainGrid.GetAllDtos<WorkspaceListDto>();

            var order = 0;
            var dict = new Dictionary<int, int>();
            foreach (var item in list)
            {
                order++;
                // Numbers rows from 1 in grid order. For example, rows with record ids 40, 7 and
                // 12 give {1:40, 2:7, 3:12}, and the keys stay unique even if a record id repeats.
                dict.Add(order, item.RecordId);
            }

            var viewData = new ViewDataTDto<Dictionary<int, int>>(dict);
            _viewSvc.OpenDialogWithParm("ChooseRandomMembersView", viewData, _parentForm);
        }

        /// <summary>
        /// Copies the grid's selected rows into a new list; the assign, bulk change and mass
        /// posting actions all use it.
        /// </summary>
        private ViewDataTDto<List<WorkspaceListDto>> GetSelectedMembersViewData()
        {
            // Need to separate the list here because if you pass another ViewDataDto to view
            // it will not be able to be used here.
            var memberDtoList = new List<WorkspaceListDto>();
            memberDtoList.AddRange(_mainGrid.GetSelectedDtos<WorkspaceListDto>());

            var viewData = new ViewDataTDto<List<WorkspaceListDto>>(memberDtoList);
            return viewData;
        }


    }
}
