using System.Windows.Forms;
using prironor.Enum;
using prironor.Shared.DTOs.Members;

namespace prironor.Shared.Messages.Custom;

/// <summary>
/// Sent when a custom member button is clicked: the form, the member shown, and which button.
/// </summary>
public class MemberCustomButtonClickMessage
{
	#region Constructor(s)

	public MemberCustomButtonClickMessage(Form parentForm, MemberDto member, ExtMemberBtnNbr buttonNumber)
	{
		ParentForm = parentForm;
		Member = member;
		ButtonNumber = buttonNumber;
	}

	#endregion

	#region Properties

	public Form ParentForm { get; }

	public MemberDto Member { get; }

	public ExtMemberBtnNbr ButtonNumber { get; }

	#endregion
}
