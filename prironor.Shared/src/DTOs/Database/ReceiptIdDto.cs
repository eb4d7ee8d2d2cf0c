/*
 * A receipt number counter, read by sp_SYS_GetReceiptId and written by sp_SYS_ModifyReceiptId,
 * that exposes the stored current value and the number one above it.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{

    [StoredProcedureUpdate("sp_SYS_ModifyReceiptId")]

    [StoredProcedureGetSingle("sp_SYS_GetReceiptId", "pvAvailabilityTypeId", "pvIncrement")]
    public class ReceiptIdDto : DtoBase
    {

        #region Backing Fields

        private int _availabilityId;

        private int _currentId;

        #endregion

        #region Public Properties

        [DbColumn("id", null, nameof(AvailabilityId), IsKey = true)]
        public int AvailabilityId
        {
            get => _availabilityId;
            set => SetValue(ref _availabilityId, value);
        }

        [DbColumn("current_id", null, nameof(CurrentId))]
        public int CurrentId
        {
            get => _currentId;
            set
            {
                // The next receipt number shown follows the counter, also when it is put back.
                if (SetValue(ref _currentId, value))
                    RaisePropertyChanged(nameof(NextReceiptId));
            }
        }

        /// <summary>
        /// Derived from CurrentId on each read and stored only through it: setting 500 makes
        /// CurrentId 499, which, if that changed it, also raises a change for NextReceiptId.
        /// </summary>
        public int NextReceiptId
        {
            get => CurrentId + 1;
            set
            {
                // Zero and negative values are ignored, leaving CurrentId unchanged.
                if (value > 0)
                    CurrentId = value - 1;
            }
        }

        #endregion
    }
}
