/*
 * Report kinds numbered one to seven, with Document set apart at 100.
 */
using System;

namespace prironor.Enum
{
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
	}
}
