/*
 * Holds one link between two members as a bindable record, with properties mapped to database
 * columns by DbColumn attributes and shown in a grid by the display attributes. Each link carries
 * a type, a date and comments for each direction. Two computed properties turn the first names and
 * type labels into readable sentences. Some setters prompt those sentences to be refreshed when
 * their inputs change.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using prironor.Enum;
using prironor.Shared.Attributes;
using prironor.Shared.Attributes.GridViewColumns;
using prironor.Shared.Base;
using prironor.Shared.DTOs.General;

namespace prironor.Shared.DTOs.Members
{
    [StoredProcedureUpdate("sp_MEM_ModifyMemberRel")]
    [StoredProcedureGetMultiple("sp_MEM_GetMemberRels", "pvMember_Id")]
    public class MemberRelDto : DtoBase
    {
        /// <summary>
        /// A link is held from both sides: the plain fields describe it from the member's side, and
        /// the fields ending in Rel describe the reverse link from the linked member's side.
        /// </summary>
        private int _memberRelId;
        private string _memberIdRelFullName;
        private string _relTypeIdName;
        private DateTime? _relDate;
        private string _relComments;
        private int _memberId;
        private string _memberIdFirstName;
        private string _memberIdFullName;
        private int _relTypeId;
        private int _memberIdRel;
        private string _memberIdRelFirstName;
        private int _relTypeIdRel;
        private string _relTypeIdRelName;
        private DateTime? _relDateRel;
        private string _relCommentsRel;

        [DbColumn("id", null, "MemberRelId", IsKey = true)]
        [Browsable(false)]
        public int MemberRelId
        {
            get { return _memberRelId; }
            // Every stored setter passes its backing field, the new value and its own name to
            // SetValue from DtoBase.
            set { SetValue(ref _memberRelId, value, nameof(MemberRelId)); }
        }

        public string SampleForLink
        {
            get
            {
                // A type id of 0 or less means no type is set, so the sentence is empty rather
                // than showing a blank label.
                if (RelTypeId <= 0)
                {
                    return "";
                }

                // With MemberIdRelFirstName "Y", RelTypeIdName "Z" and MemberIdFirstName "X", the
                // result is "Y is the [Z] of X.".
                return $"{MemberIdRelFirstName} is the [{RelTypeIdName}] of {MemberIdFirstName}.";
            }
        }

        public string SampleForLinkRel
        {
            get
            {
                // Mirrors SampleForLink for the reverse direction, checking RelTypeIdRel instead
                // of RelTypeId.
                if (RelTypeIdRel <= 0)
                {
                    return "";
                }

                // The names swap places here: with the same X and Y and a RelTypeIdRelName of "W",
                // the result is "X is the [W] of Y.".
                return $"{MemberIdFirstName} is the [{RelTypeIdRelName}] of {MemberIdRelFirstName}.";
            }
        }

        [DbColumn("member_id_rel_fullname", null, "MemberIdRelFullName")]
        [GridColumnWidth(150)]
        [GridColumnSort(1)]
        [DisplayName("Linked Member")]
        public string MemberIdRelFullName
        {
            get { return _memberIdRelFullName; }
            set { SetValue(ref _memberIdRelFullName, value, nameof(MemberIdRelFullName)); }
        }

        /// <summary>
        /// The type label is flagged IgnoreOnUpdate, unlike the RelTypeId it labels.
        /// </summary>
        [DbColumn("rel_type_id_name", null, "RelTypeIdName", IgnoreOnUpdate = true)]
        [DisplayName("Type")]
        [GridColumnWidthMax(150)]
        public string RelTypeIdName
        {
            get { return _relTypeIdName; }
            set { SetValue(ref _relTypeIdName, value, nameof(RelTypeIdName));
                // RefreshSamples runs after the new label is stored, so both sentences are
                // signalled with the label already in place.
                RefreshSamples();
            }
        }

        [DbColumn("rel_date", null, "RelDate")]
        [GridColumnDisplayType(ColumnDisplayTypeEnum.DateWithTime)]
        [DisplayName("Date")]
        public DateTime? RelDate
        {
            get { return _relDate; }
            set { SetValue(ref _relDate, value, nameof(RelDate)); }
        }

        [DbColumn("rel_comments", null, "RelComments")]
        [GridColumnWidth(500)]
        [MaxLength(100)]
        [DisplayName("Comments")]
        public string RelComments
        {
            get { return _relComments; }
            set { SetValue(ref _relComments, value, nameof(RelComments)); }
        }

        [DbColumn("member_id", null, "MemberId")]
        [Browsable(false)]
        [RequiredProperty("Member", false)]
        public int MemberId
        {
            get { return _memberId; }
            set { SetValue(ref _memberId, value, nameof(MemberId)); }
        }
        [DbColumn("member_id_fname", null, "MemberIdFirstName", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string MemberIdFirstName
        {
            get { return _memberIdFirstName; }
            set { SetValue(ref _memberIdFirstName, value, nameof(MemberIdFirstName)); }
        }
        [DbColumn("member_id_fullname", null, "MemberIdFullName")]
        public string MemberIdFullName
        {
            get { return _memberIdFullName; }
            set { SetValue(ref _memberIdFullName, value, nameof(MemberIdFullName)); }
        }

        /// <summary>
        /// ZeroIntIsNull is set on this column, and SampleForLink treats a value of 0 or less as no
        /// type.
        /// </summary>
        [DbColumn("rel_type_id", null, "RelTypeId", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int RelTypeId
        {
            get { return _relTypeId; }
            set { SetValue(ref _relTypeId, value, nameof(RelTypeId)); }
        }

        [DbColumn("member_id_rel", null, "MemberIdRel")]
        [Browsable(false)]
        [RequiredProperty("Associated Member", false)]
        public int MemberIdRel
        {
            get { return _memberIdRel; }
            set { SetValue(ref _memberIdRel, value, nameof(MemberIdRel)); }
        }
        [DbColumn("member_id_rel_fname", null, "MemberIdRelFirstName")]
        [Browsable(false)]
        public string MemberIdRelFirstName
        {
            get { return _memberIdRelFirstName; }
            set { SetValue(ref _memberIdRelFirstName, value, nameof(MemberIdRelFirstName));
                // This name appears in both sentences, so both are signalled.
                RefreshSamples();
            }
        }
        [DbColumn("rel_type_id_rel", null, "RelTypeIdRel", ZeroIntIsNull = true)]
        [Browsable(false)]
        public int RelTypeIdRel
        {
            get { return _relTypeIdRel; }
            set { SetValue(ref _relTypeIdRel, value, nameof(RelTypeIdRel)); }
        }

        [DbColumn("rel_type_id_rel_name", null, "RelTypeIdRelName", IgnoreOnUpdate = true)]
        [Browsable(false)]
        public string RelTypeIdRelName
        {
            get { return _relTypeIdRelName; }
            set { SetValue(ref _relTypeIdRelName, value, nameof(RelTypeIdRelName));
                RefreshSamples();
            }
        }

        [DbColumn("rel_date_rel", null, "RelDateRel")]
        [Browsable(false)]
        public DateTime? RelDateRel
        {
            get { return _relDateRel; }
            set { SetValue(ref _relDateRel, value, nameof(RelDateRel)); }
        }

        [DbColumn("rel_comments_rel", null, "RelCommentsRel")]
        [Browsable(false)]
        [MaxLength(100)]
        public string RelCommentsRel
        {
            get { return _relCommentsRel; }
            set { SetValue(ref _relCommentsRel, value, nameof(RelCommentsRel)); }
        }

        /// <summary>
        /// The computed sentences have no setters, so their change is signalled here by passing
        /// both names to RaisePropertyChanged. Only the setters of RelTypeIdName,
        /// MemberIdRelFirstName and RelTypeIdRelName call it. Setting MemberIdFirstName, RelTypeId
        /// or RelTypeIdRel alone does not call it.
        /// </summary>
        private void RefreshSamples()
        {
            RaisePropertyChanged(nameof(SampleForLink));
            RaisePropertyChanged(nameof(SampleForLinkRel));
        }
    }
}
