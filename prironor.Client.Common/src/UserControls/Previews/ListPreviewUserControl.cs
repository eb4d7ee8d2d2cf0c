/*
 * Shows up to three preview grids (left, center, right) for the single record selected in a
 * workspace list, under a "Preview:" caption. InitializeStart must run first: it picks the preview
 * service for the workspace type, hands it the three PreviewUserControl instances and collapses
 * the panels whose sides the service reports inactive. Selection changes arrive through
 * OnListSelectionChanged, which either clears all grids or calls LoadPreviews. LoadPreviews
 * fetches each active side's data on a background task and applies it on the UI thread only if the
 * same record is still selected, as tracked by _currentSelectedRecord.
 */
#region

using System;
using System.ComponentModel;
using System.Threading.Tasks;
using prironor.Enum;
using prironor.Mef;
using prironor.Shared.Base;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Interfaces.UserControls;
using prironor.Shared.Results;
using Telerik.WinControls.UI;

#endregion

namespace prironor.Client.Common.UserControls.Previews
{
    public partial class ListPreviewUserControl : MtUserControlBase
    {
        private const string PreviewNamePrefix = "Preview:";
        private const string PreviewNoneText = "None";
        private BindingList<IPreviewItemDto> _previewLeftData;
        private BindingList<IPreviewItemDto> _previewCenterData;
        private BindingList<IPreviewItemDto> _previewRightData;
        private readonly BindingList<IPreviewItemDto> _emptyData;
        /// <summary>
        /// Most recent record passed to LoadPreviews. The UI callbacks compare against it by
        /// reference to discard results that arrive after the selection has moved on, and
        /// InitializeStart reloads it if it was set before initialization.
        /// </summary>
        private WorkspaceListDto _currentSelectedRecord;

        public ListPreviewUserControl()
        {
            InitializeComponent();
            BackColor = prironor.Enum.CommonColors.FormBkgColor;
            lblPreviewRecordName.BackColor = prironor.Enum.CommonColors.PreviewRecordNameBkgColor;
            lblPreviewRecordName.ForeColor = prironor.Enum.CommonColors.PreviewRecordNameFgrColor;
        }

        private WorkspaceTypeEnum WorkspaceType { get; set; }
        private IPreviewService PreviewSvc { get; set; }

        public BindingList<IPreviewItemDto> PreviewLeftData
        {
            get => _previewLeftData;
            set => SetValue(ref _previewLeftData, value);
        }

        public BindingList<IPreviewItemDto> PreviewCenterData
        {
            get => _previewCenterData;
            set => SetValue(ref _previewCenterData, value);
        }

        public BindingList<IPreviewItemDto> PreviewRightData
        {
            get => _previewRightData;
            set => SetValue(ref _previewRightData, value);
        }

        /// <summary>
        /// Only exactly one selected row loads previews; a null collection, no rows or several rows
        /// all clear them. A row whose bound item is not a WorkspaceListDto yields null, which
        /// LoadPreviews also turns into a clear.
        /// </summary>
        public void OnListSelectionChanged(GridViewSelectedRowsCollection selectedRows)
        {
            if (selectedRows?.Count != 1)
            {
                ClearPreviews();
                return;
            }

            var selectedRecord = selectedRows[0].DataBoundItem as WorkspaceListDto;
            LoadPreviews(selectedRecord);
        }

        /// <summary>
        /// Expects args[0] to be a WorkspaceTypeEnum; otherwise it returns an invalid-argument
        /// error before any service is created. It returns Cancel when the chosen service has no
        /// active side, in which case all three panels are collapsed and nothing is loaded.
        /// </summary>
        protected override IResult InitializeStart(object[] args)
        {
            if (!CheckArgs(args, typeof(WorkspaceTypeEnum)))
                return new AppErrorInvalidArg(GetType().Name, "Invalid parameter.");

            WorkspaceType = (WorkspaceTypeEnum) args[0];
            var factory = MefService.GetExportedValue<IPreviewServiceFactory>();
            PreviewSvc = factory.GetPreviewService(WorkspaceType);

            PreviewSvc.Initialize(ucPreviewLeft, ucPreviewCenter, ucPreviewRight);

            HideInactivePreviews();

            if (!PreviewSvc.IsAnyPreviewActive)
                return new Cancel();

            if (_currentSelectedRecord != null)
                LoadPreviews(_currentSelectedRecord);

            return new Ok();
        }

        public void LoadPreviews(WorkspaceListDto selectedRecord)
        {
            // Recorded before anything else, including in the null case, so callbacks still in
            // flight for an earlier record see the change and drop their data.
            _currentSelectedRecord = selectedRecord;

            if (selectedRecord == null)
            {
                ClearPreviews();
                return;
            }

            var recordId = selectedRecord.RecordId;
            // With a SearchName of "ABC" the caption reads "Preview: ABC".
            lblPreviewRecordName.Text = $"{PreviewNamePrefix} {selectedRecord.SearchName}";

            if (PreviewSvc.IsLeftPreviewActive)
            {
                // The old list is emptied at once so stale rows disappear while new data loads.
                // The fetch then runs off the UI thread and blocks only that worker on .Result.
                PreviewLeftData?.Clear();
                Task.Run(() =>
                {
                    var data = PreviewSvc.GetPreviewDataAsync(recordId, PreviewPosition.Left).Result;

                    // A null result leaves the grid as it is; a result for a record that is no
                    // longer selected is dropped.
                    if (data == null)
                        return;

                    ChangeUiThread(() =>
                    {
                        // Runs on the UI thread. If the user has picked another record or cleared
                        // the selection in the meantime, the reference no longer matches and this
                        // result is ignored; for example, if A and then B are selected quickly,
                        // A's late data is dropped and B's is shown.
                        if (!ReferenceEquals(_currentSelectedRecord, selectedRecord))
                            return;
                        PreviewLeftData = data;
                        ucPreviewLeft?.SetDataSource(data);
                    });
                });
            }

            if (PreviewSvc.IsCenterPreviewActive)
            {
                PreviewCenterData?.Clear();
                Task.Run(() =>
                {
                    var data = PreviewSvc.GetPreviewDataAsync(recordId, PreviewPosition.Center).Result;

                    if (data == null)
                        return;

                    ChangeUiThread(() =>
                    {
                        if (!ReferenceEquals(_currentSelectedRecord, selectedRecord))
                            return;
                        PreviewCenterData = data;
                        ucPreviewCenter.SetDataSource(data);
                    });
                });
            }

            if (PreviewSvc.IsRightPreviewActive)
            {
                PreviewRightData?.Clear();
                Task.Run(() =>
                {
                    var data = PreviewSvc.GetPreviewDataAsync(recordId, PreviewPosition.Right).Result;

                    if (data == null)
                        return;

                    ChangeUiThread(() =>
                    {
                        if (!ReferenceEquals(_currentSelectedRecord, selectedRecord))
                            return;
                        PreviewRightData = data;
                        ucPreviewRight.SetDataSource(data);
                    });
                });
            }
        }

        /// <summary>
        /// Resets the caption to "Preview: None" and points all three properties and grids at the
        /// same _emptyData list.
        /// </summary>
        private void ClearPreviews()
        {
            Shared.Base.MtUserControlBase.Log.Debug($"Clearing {WorkspaceType} previews...");

            lblPreviewRecordName.Text = $"{PreviewNamePrefix} {PreviewNoneText}";

            PreviewLeftData = _emptyData;
            PreviewCenterData = _emptyData;
            PreviewRightData = _emptyData;

            ucPreviewLeft.SetDataSource(PreviewLeftData);
            ucPreviewCenter.SetDataSource(PreviewCenterData);
            ucPreviewRight.SetDataSource(PreviewRightData);
        }

        private void HideInactivePreviews()
        {
            spLeftPanel.Collapsed = !PreviewSvc.IsLeftPreviewActive;
            spCenterPanel.Collapsed = !PreviewSvc.IsCenterPreviewActive;
            spRightPanel.Collapsed = !PreviewSvc.IsRightPreviewActive;
        }
    }
}
