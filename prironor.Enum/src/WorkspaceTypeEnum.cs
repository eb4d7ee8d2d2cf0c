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

		None = 999,

		// Other names the callers use for the members above. Some are no longer used and still
		// stay: these names are printed (log lines, messages), and the name printed for a value
		// with several names depends on all of them.
		Member = MembershipList,
		Activity = ActivityList,
		Groups = GroupList,
		Members = MembershipList,
		Group = GroupList,
		ReportViewer = Reports,
		Membership = MembershipList,
		bvNotSet = Undefined,
		Activities = ActivityList,
		SystemDocuments = Documents,
		Unknown = Undefined,
		NotApplicable = None,
		Mailings = Email,
		MemberWorkspace = MembershipList,
		GroupWorkspace = GroupList,
		ActivityWorkspace = ActivityList,
		FrontDeskWorkspace = FrontDesk,
		ReportWorkspace = Reports,
		DocumentWorkspace = Documents,
		WsMember = MembershipList,
		WsGroup = GroupList,
		WsActivity = ActivityList,

		MemberStandard = 108,
		Main = 109,
		FdOccurrenceDetailForm = 110,
		Everything = 111,
		ByTransaction = 112,
		ByPosting = 113,
		ByAutoQuery = 114,
		// The advanced criteria lists of members (items, e-mail recipients) and of groups ("Biblio").
		Ministry = MembershipList,
		Publishing = GroupList,
		Letter = MemberDocuments,
		Form = GroupDocuments,
		Freight = 119,
		Fund = 120,
		Credit = 121,
		Itinerary = 122,
		CallList = 123,
		Project = 124,
		All = 125,
		Std = 126,
		Views = 127,
		GroupBatchPostings = 128,
		Individuals = MembershipList,
		Organizations = GroupList,
		PostFrontDeskPayments = 131,
		RecordMaintenance = 132,
		DocumentTemplateMaintenance = 133,
		MonitorMaintenance = 134,
		// The group list, whose records are the clubs table's rows (the website lookup).
		Clubs = GroupList,
		RestorationWork = 136,
		BillingQueue = 137,
		Alumni = 138,
		// The workspaces whose records take flags (Toggle Flag): members and groups.
		LoadType = MembershipList,
		Task = GroupList,
		HomeWorkspace = 141,
		Estimating = 142,
		WordDocument = MemberDocuments,
		HtmlDocument = GroupDocuments,
		PersonDetail = 145,
		WorkorderBilling = MemberDocuments,
		WorkorderBase = GroupDocuments,
		Account = 148,
		DuesProfessional = 149,
		GroupMember = 150,
		Persons = 151,
		Deposits = 152,
		Transactional = 153,
		ReportListGroupedByCanteen = MemberReports,
		ReportListGroupedByCanteenPublished = GroupReports,
		ReportListGroupedByWindow = ActivityReports,
		ReportListGroupedByWindowPublished = PostingReports,
		Modal = 158,
		StandardMergeDocuments = MemberDocuments,
		ListMergeDocuments = GroupDocuments,
		General = 161,
		Agenda = 162,
	}
}
