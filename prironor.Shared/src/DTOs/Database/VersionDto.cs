/*
 * Holds one version record keyed by version type, read singly or in bulk by the same
 * sp_SYS_GetVersionInfo procedure with pvId and written by sp_SYS_ModifyVersion. Two computed
 * strings give it a display form.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{

    [StoredProcedureGetSingle("sp_SYS_GetVersionInfo","pvId")]
    [StoredProcedureGetMultiple("sp_SYS_GetVersionInfo","pvId")]
    [StoredProcedureUpdate("sp_SYS_ModifyVersion")]
    public class VersionDto : DtoBase
    {
        #region Backing Fields

        private int _versionTypeId;

        /// <summary>
        /// Starts as empty text rather than null, so a new record reads "" here.
        /// </summary>
        private string _versionSubtype = "";

        private int _majorVersion;

        private int _minorVersion;

        private int _patchVersion;

        private int _buildVersion;

        #endregion

        #region Public Properties

        [DbColumn("id", null, nameof(VersionTypeId), IsKey = true)]
        public int VersionTypeId
        {
            get => _versionTypeId;
            set => SetValue(ref _versionTypeId, value);
        }

        [DbColumn("version_subtype", null, nameof(VersionSubtype))]
        public string VersionSubtype
        {
            get => _versionSubtype;
            set => SetValue(ref _versionSubtype, value);
        }

        [DbColumn("major", null, nameof(MajorVersion))]
        public int MajorVersion
        {
            get => _majorVersion;
            set => SetValue(ref _majorVersion, value);
        }

        [DbColumn("minor", null, nameof(MinorVersion))]
        public int MinorVersion
        {
            get => _minorVersion;
            set => SetValue(ref _minorVersion, value);
        }

        /// <summary>
        /// Patch and build give 0 as the second DbColumn argument, where major and minor give null.
        /// </summary>
        [DbColumn("patch", 0, nameof(PatchVersion))]
        public int PatchVersion
        {
            get => _patchVersion;
            set => SetValue(ref _patchVersion, value);
        }

        [DbColumn("build", 0, nameof(BuildVersion))]
        public int BuildVersion
        {
            get => _buildVersion;
            set => SetValue(ref _buildVersion, value);
        }

        public string VersionString => $"{MajorVersion}.{MinorVersion}.{PatchVersion}.{BuildVersion}";

        public string VersionStringShort => $"{MajorVersion}.{MinorVersion}.{PatchVersion}";

        #endregion
    }
}
