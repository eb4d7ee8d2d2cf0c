/*
 * Represents one choice in a recipient combo box, which is either a member or a group, loaded by a
 * list procedure that takes a workspace type parameter. The combo box value switches between
 * MemberId and GroupId depending on whether MemberId is zero.
 */
using prironor.Shared.Attributes;
using prironor.Shared.Base;
using prironor.Shared.Interfaces.Dtos;

namespace prironor.Shared.DTOs.Email
{
    /// <summary>
    /// Only a list procedure is declared, with one parameter, so no update procedure is named for
    /// this type.
    /// </summary>
    [StoredProcedureGetMultiple("sp_LST_GetEmailRecipients", new [] {"pvWorkspace_Type_Id"})]
    public class EmailRecipientListDto : DtoBase, IComboBoxIntDto
    {
        private int _memberId;
        private int _groupId;
        private string _sentToAddress;
        private string _sentToName;

        //MemberId (member_id)
        [DbColumn("member_id")]
        public int MemberId
        {
            get => _memberId;
            set => SetValue(ref _memberId, value);
        }

        //GroupId (club_id)
        [DbColumn("club_id")]
        public int GroupId
        {
            get => _groupId;
            set => SetValue(ref _groupId, value);
        }

        //SentToAddress (sent_addr)
        [DbColumn("sent_addr")]
        public string SentToAddress
        {
            get => _sentToAddress;
            set => SetValue(ref _sentToAddress, value);
        }

        //SentToName (sent_name)
        [DbColumn("sent_name")]
        public string SentToName
        {
            get => _sentToName;
            set => SetValue(ref _sentToName, value);
        }

        // Zero is treated as "no member"; any other value, including a negative one, counts as a
        // member.
        private bool IsMember => MemberId != 0;

        #region Combobox
        public string DisplayValueProperty { get => SentToAddress; set => SentToAddress = value; }
        public int DataValueProperty
        {
            // MemberId 12 with GroupId 5 gives 12; MemberId 0 with GroupId 5 gives 5.
            get => IsMember ? MemberId : GroupId;
            set
            {
                // The target is picked from the current MemberId, not the incoming value. On a new
                // object both ids are 0, so assigning 7 writes GroupId. Assigning 0 while it is a
                // member clears MemberId, and later reads then return GroupId.
                if (IsMember)
                {
                    MemberId = value;
                }
                else
                {
                    GroupId = value;
                }
            }
        }

        // A plain auto-property with no column behind it, so it starts false and holds whatever a
        // caller sets.
        public bool IsDefaultProperty { get; set; }
        #endregion
    }
}
