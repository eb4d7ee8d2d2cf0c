/*
 * Names one record taken into a merge view: the view, the record's id and name, and an e-mail
 * address. Only a modify procedure is declared, so rows are written one per merged record.
 */
using System;
using prironor.Shared.Attributes;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// One record merged by a merge view.
    /// </summary>
    [StoredProcedureUpdate("sp_SYS_ModifyMergeSource")]
    public class MergeSourceDto : DtoBase
    {
        private int _mergeSourceId;
        [DbColumn("id", IsKey = true)]
        public int MergeSourceId
        {
            get => _mergeSourceId;
            set => SetValue(ref _mergeSourceId, value, nameof(MergeSourceId));
        }

        private int _mergeViewId;
        /// <summary>
        /// MergeViewId ties the record to its view through the same merge_view_id column
        /// MergeColumnDto uses.
        /// </summary>
        [DbColumn("merge_view_id")]
        public int MergeViewId
        {
            get => _mergeViewId;
            set => SetValue(ref _mergeViewId, value, nameof(MergeViewId));
        }

        private int _recordId;
        [DbColumn("record_id")]
        public int RecordId
        {
            get => _recordId;
            set => SetValue(ref _recordId, value, nameof(RecordId));
        }

        private string _recordName;
        [DbColumn("record_name")]
        public string RecordName
        {
            get => _recordName;
            set => SetValue(ref _recordName, value, nameof(RecordName));
        }

        private string _emailAddress;
        /// <summary>
        /// EmailAddress is a plain string; this class applies no format rule to it.
        /// </summary>
        [DbColumn("email_address")]
        public string EmailAddress
        {
            get => _emailAddress;
            set => SetValue(ref _emailAddress, value, nameof(EmailAddress));
        }
    }
}
