/*
 * Receives the display id to offer a new member from sp_MEM_GetDefaultMemberId, which is called
 * with pvUser_Sec_Id. It also reports whether that id is a preloaded one. The class is only read:
 * it has no update procedure and no key column.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Members
{
    /// <summary>
    /// The display id a new member gets, for the current user: the next number or a preloaded id.
    /// </summary>
    [StoredProcedureGetSingle("sp_MEM_GetDefaultMemberId", "pvUser_Sec_Id")]
    public class DefaultMemberIdDto : DtoBase
    {
        private string _newDisplayId;
        [DbColumn("new_display_id")]
        public string NewDisplayId
        {
            get => _newDisplayId;
            set => SetValue(ref _newDisplayId, value, nameof(NewDisplayId));
        }

        /// <summary>
        /// A bool whose DbColumn names string as DbType, like the other indicator columns here.
        /// </summary>
        private bool _isPreloadedId;
        [DbColumn("preloaded_ind", DbType = typeof(string))]
        public bool IsPreloadedId
        {
            get => _isPreloadedId;
            set => SetValue(ref _isPreloadedId, value, nameof(IsPreloadedId));
        }

        /// <summary>
        /// A string next to NewDisplayId. It is mapped from its own column, source_preloaded_id.
        /// </summary>
        private string _sourcePreloadedId;
        [DbColumn("source_preloaded_id")]
        public string SourcePreloadedId
        {
            get => _sourcePreloadedId;
            set => SetValue(ref _sourcePreloadedId, value, nameof(SourcePreloadedId));
        }

        /// <summary>
        /// Set when a required preloaded id was not found, and read together with NewDisplayId.
        /// </summary>
        private bool _requiredPreloadedIdNotFound;
        [DbColumn("preloaded_not_found_ind", DbType = typeof(string))]
        public bool RequiredPreloadedIdNotFound
        {
            get => _requiredPreloadedIdNotFound;
            set => SetValue(ref _requiredPreloadedIdNotFound, value, nameof(RequiredPreloadedIdNotFound));
        }
    }
}
