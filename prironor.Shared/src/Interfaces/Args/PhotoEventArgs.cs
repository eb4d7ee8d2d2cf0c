/*
 * Carries a member photo both as a string value and as a MemberPhotoDto; both properties have
 * public setters.
 */
using System;
using prironor.Shared.DTOs.Members;

namespace prironor.Shared.Interfaces.Args;

public class PhotoEventArgs : EventArgs
{
	#region Constructors

	public PhotoEventArgs(string photoValue, MemberPhotoDto photoDto)
	{
		PhotoString = photoValue;

		PhotoDto = photoDto;
	}

	#endregion

	#region Properties

	public string PhotoString { get; set; }

	public MemberPhotoDto PhotoDto { get; set; }

	#endregion
}
