using System.Windows.Forms;

namespace prironor.Shared.Interfaces.Services
{
    /// <summary>
    /// Opens a record remotely for phone, fax, email, address and website actions
    /// </summary>
    public interface IRemoteRecordService
    {
        /// <summary>
        /// Opens a member record remotely
        /// </summary>
        DialogResult OpenMember(int memberId, Form parentForm, string recordName = null, string emailAddress = null);

        /// <summary>
        /// Opens a group record remotely
        /// </summary>
        DialogResult OpenGroup(int groupId, Form parentForm, string recordName = null, string emailAddress = null);

        /// <summary>
        /// Opens a member record remotely while in a member workspace
        /// </summary>
        DialogResult OpenMemberInMember(int parentMemberId, int memberId, Form parentForm, string recordName = null, string emailAddress = null);

        /// <summary>
        /// Opens a member record remotely while in a group workspace
        /// </summary>
        DialogResult OpenMemberInGroup(int parentGroupId, int memberId, Form parentForm, string recordName = null, string emailAddress = null);

        /// <summary>
        /// Opens a member record remotely while in an activity workspace
        /// </summary>
        DialogResult OpenMemberInActivity(int parentActivityId, int memberId, Form parentForm, string recordName = null, string emailAddress = null);

    }
}
