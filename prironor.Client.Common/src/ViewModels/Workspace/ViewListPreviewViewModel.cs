/*
 * Shows a preview of a view's columns and lets column widths be changed there. The widths are
 * edited on a deep clone of the view's column list, so the caller's list stays untouched until
 * SaveData. SaveData copies each changed width back, matching columns by ViewColumnId.
 */
using System.ComponentModel;
using System.Linq;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;
using prironor.Shared.DTOs.Workspaces;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Results;
using AgileObjects.AgileMapper;
using prironor.Shared.DTOs.ViewData;

namespace prironor.Client.Common.ViewModels.Workspace
{
    public class ViewListPreviewViewModel : MtViewModelBase
    {
        #region Fields

        private BindingList<ViewColumnDataDto> _workingColumnList;
        private BindingList<WorkspaceListDto> _previewData;
        /// <summary>
        /// Holds the caller's ViewDto. Its ColumnList is the target that SaveData writes widths
        /// into.
        /// </summary>
        private readonly ViewDataTDto<ViewDto> _viewData;
        private bool _isSomethingDirty;
        private int _limit = 50;

        #endregion

        #region Constructors

        public ViewListPreviewViewModel(VmServicePkg svcPkg, ViewDataTDto<ViewDto> viewData) : base(svcPkg)
        {
            _viewData = viewData;
            // Deep-cloned so that resizing columns in the preview does not change the view unless
            // SaveData is called.
            WorkingColumnList = Mapper.DeepClone(_viewData.Value.ColumnList);
        }

        #endregion

        #region MVVM Properties

        public BindingList<ViewColumnDataDto> WorkingColumnList
        {
            get { return _workingColumnList; }
            set { SetValue(ref _workingColumnList, value); }
        }

        public BindingList<WorkspaceListDto> PreviewData
        {
            get { return _previewData; }
            set { SetValue(ref _previewData, value); }
        }

        public int Limit
        {
            get { return _limit; }
            set { SetValue(ref _limit, value); }
        }

        public bool IsSomethingDirty
        {
            get { return _isSomethingDirty; }
            set { SetValue(ref _isSomethingDirty, value); }
        }


        #endregion

        #region Public Methods

        protected override IResult OnInitialize(object[] args)
        {
            return new Ok();
        }

        /// <summary>
        /// An id with no matching working column is ignored and leaves IsSomethingDirty unchanged.
        /// For example, resizing column 7 to 150 sets that working copy's width to 150 and flags
        /// the preview as changed.
        /// </summary>
        public void ColumnWidthChanged(int viewColumnId, int newWidth)
        {
            var record = WorkingColumnList.FirstOrDefault(p => p.ViewColumnId == viewColumnId);

            if (record != null)
            {
                record.ColumnWidth = newWidth;
                IsSomethingDirty = true;
            }
        }

        /// <summary>
        /// Runs only after some width was changed. It copies widths only from working columns
        /// reporting IsDirty, and columns missing from the caller's list are skipped. It always
        /// returns true.
        /// </summary>
        public bool SaveData()
        {
            if (IsSomethingDirty)
            {
                foreach (var changedDto in WorkingColumnList.Where(p => p.IsDirty))
                {
                    var record = _viewData.Value.ColumnList.FirstOrDefault(p => p.ViewColumnId == changedDto.ViewColumnId);

                    if (record != null)
                    {
                        record.ColumnWidth = changedDto.ColumnWidth;
                    }
                }
            }

            return true;
        }
    
        #endregion
    }
}
