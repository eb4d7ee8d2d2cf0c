using prironor.Shared.Attributes;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Workspaces
{
    /// <summary>
    /// Gets the valid Export rows options
    /// </summary>
    /// <seealso cref="prironor.Shared.DTOs.General.SystemListBaseDto" />
    [CachableCollection(true)]
    public class ExportRowsDto : SystemListBaseDto
    {
        /// <summary>
        /// Gets a value indicating whether this instance is selected rows only.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selected rows only; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelectedRowsOnly
        {
            // Only a stored value of exactly 1 means selected rows; every other value, including
            // 0, means all rows.
            get { return (this.DataValueProperty == 1); }
        }
    }
}
