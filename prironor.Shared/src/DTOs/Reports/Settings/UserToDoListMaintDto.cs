using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the to-do report: which user, which status and whether future items show.
    /// </summary>
    public class UserToDoListMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private int _userId;
        [DirtyCheck]
        public int UserId
        {
            get => _userId;
            set => SetValue(ref _userId, value);
        }

        private int _todoStatusId;
        /// <summary>
        /// 1 open, 2 completed, 0 any (ToDoListStatusDto).
        /// </summary>
        [DirtyCheck]
        public int TodoStatusId
        {
            get => _todoStatusId;
            set => SetValue(ref _todoStatusId, value);
        }

        private bool _isShowFuture;
        [DirtyCheck]
        public bool IsShowFuture
        {
            get => _isShowFuture;
            set => SetValue(ref _isShowFuture, value);
        }

        #endregion Properties
    }
}
