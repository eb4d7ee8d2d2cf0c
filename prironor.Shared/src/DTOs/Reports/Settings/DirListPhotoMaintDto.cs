using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Reports.Settings
{
    /// <summary>
    /// Settings of the photo directory: whether records without a photo are left out.
    /// </summary>
    public class DirListPhotoMaintDto : DtoBase, IReportSettingsMaintDto
    {
        #region Properties

        private bool _showPhotosOnly;
        [DirtyCheck]
        public bool ShowPhotosOnly
        {
            get => _showPhotosOnly;
            set => SetValue(ref _showPhotosOnly, value);
        }

        #endregion Properties
    }
}
