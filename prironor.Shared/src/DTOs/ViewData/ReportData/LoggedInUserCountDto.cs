using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.ViewData.ReportData
{
    /// <summary>
    /// How many users are signed in from other computers, counted for the licence's seat limit.
    /// </summary>
    [StoredProcedureGetSingle("sp_SYS_GetLoggedInUserCount", "pvLocal_Ip")]
    [CachableCollection(false)]
    public class LoggedInUserCountDto : DtoBase
    {
        #region Properties

        private int _activeUserCount;
        /// <summary>
        /// Signed-in users other than this computer's address.
        /// </summary>
        [DbColumn("active_user_count", DbType = typeof(long))]
        public int ActiveUserCount
        {
            get => _activeUserCount;
            set => SetValue(ref _activeUserCount, value);
        }

        #endregion Properties
    }
}
