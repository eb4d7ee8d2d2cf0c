namespace prironor.Enum
{
	/// <summary>
	/// Only the first member is numbered; the rest follow as 1, 2 and 3, so inserting a member
	/// shifts their stored values.
	/// </summary>
	public enum ReferenceDataType
	{
		ParentMemberDto = 0, // will use the default member reference data (MemberDto.AltIDRefData), but with titles for Parent names
		MemberInMemberDto, // will use the default member reference data (MemberDto.AltIDRefData), but with titles for Member names
		MemberInGroupDto, // will use the default member reference data (MemberDto.AltIDRefData), but with titles for Member names
		MemberInActivityDto, // will use the default member reference data (MemberDto.AltIDRefData), but with titles for Member names

		// Other names the callers use for the members above.
		Member = ParentMemberDto,
		EditMemberMemberDto = MemberInMemberDto,
		MemberGroupRel = MemberInGroupDto,

		RecordInRecord = 4,
		PreselectedActivityId = 5,
		RelationshipType = 6,
		MemberFile = 7,
	}
}
