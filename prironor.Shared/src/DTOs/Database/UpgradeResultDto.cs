/*
 * Carries the outcome of an upgrade and its notes; a new instance reads Cancelled until Result is
 * set.
 */
using prironor.Enum;

namespace prironor.Shared.DTOs.Database
{
    public class UpgradeResultDto
    {
        public UpgradeResultDto()
        {
            Result = UpgradeResultEnum.Cancelled;
        }
        public UpgradeResultEnum Result { get; set; }

        public string PostUpgradeNotes { get; set; }
    }
}
