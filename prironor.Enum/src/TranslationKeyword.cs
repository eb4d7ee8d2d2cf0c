using System;

namespace prironor.Enum
{
	public enum TranslationKeyword
	{		
		// there is a reference to this table and proc in MemberDto, don't change below, or change that also
		Check = 1,
		State = 2,
		ZipCode = 3,

		// Other names the callers use for the members above.
		Zip = ZipCode,
		CheckNumber = Check,
		CHECK = Check,
		PostalCode = ZipCode,
		LabelCheck = Check,
	}
}
