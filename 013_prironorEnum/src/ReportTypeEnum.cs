using System;

namespace prironor.Enum
{
	/// <summary>
	/// Printed layouts are 1 to 7; Document sits apart at 100 so it stays clear of that range.
	/// </summary>
	public enum ReportTypeEnum
	{
		Report = 1,
		BusinessCard = 2,
		PhotoCard = 3,
		Label = 4,
		PostCard = 5,
		LogoCard = 6,
		Roster = 7,

		Document = 100,

		// Other names the callers use for the members above, as the report helpers size them: the
		// label takes the whole label, the cards leave room on the left for the photo (1.5 in) or
		// logo (1.7 in), the post card keeps its address half, the roster lays out lines in columns.
		MailingLabel = PhotoCard,
		IdCard = Roster,
		List = Report,

		FormattedLabel = Label,
		DynamicMergeLabel = LogoCard,
		Envelope = BusinessCard,
		AddressGeneral = PostCard,
	}
}
