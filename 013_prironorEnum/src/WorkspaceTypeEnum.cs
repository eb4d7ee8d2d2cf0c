using System;
using System.Collections.Generic;

namespace prironor.Enum
{
	// should match the main workspace item(s) in the nav bar
	public enum WorkspaceTypeEnum
	{
		/// <summary>
		/// List views are 1 to 8 and detail views 100 to 107; None at 999 is kept apart from
		/// Undefined at zero.
		/// </summary>
		Undefined = 0,

		// Primary List Views
		MembershipList = 1,
		GroupList = 2,
		ActivityList = 3,
		FrontDesk = 4,
		Reports = 5,
		/// <summary>
		/// Kept at this number so it keeps its place in the nav bar.
		/// </summary>
		Documents = 6, // legacy place in nav bar
		Email = 7,
		Snapshots = 8,

		// Workspace is view / details window 
		Preferences = 100,
		SystemLists = 101,
		MemberDocuments = 102,
		GroupDocuments = 103,
		MemberReports = 104,
		GroupReports = 105,
		ActivityReports = 106,
		PostingReports = 107,

		None = 999
	}
}
