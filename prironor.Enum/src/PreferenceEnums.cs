/*
 * Declares three enums of fixed numeric codes for preferences. Preference names each setting.
 * PreferenceDisplayType names the kind of editor a setting is shown with. PreferenceScopeEnum
 * picks between two scopes. Nothing here links the three; other code combines them. Many members
 * are extra names for an existing value, so two names can compare equal, and a switch can carry
 * only one case label for each value.
 */
using System;

namespace prironor.Enum
{
	/// <summary>
	/// Numbers are grouped by hundreds per settings area (front desk below 100, activities 101,
	/// database 401, and so on); gaps inside a group are unused, so new members take a free number
	/// in their group.
	/// </summary>
	public enum Preference
	{
		/// <summary>
		/// Zero is the default of an unset Preference, so it marks a value never assigned.
		/// </summary>
		Undefined = 0,

		// Front Desk

		FrontDeskAllowNewDues = 3,
		/// <summary>
		/// Front desk numbers run from 3 to 22 with 8 and 10 unused. Casting 8 to Preference gives
		/// a value with no name, which Enum.IsDefined rejects and ToString prints as "8".
		/// </summary>
		FrontDeskLimitSynopsis = 4,
		FrontDeskEndDateVal = 5,
		FrontDeskPopupExpired = 6,
		FrontDeskRepeatCheckinPrompt = 7,
		FrontDeskResetOnCheckIn = 9,
		FrontDeskFavoriteSearchField = 11,
		FrontDeskShowPhoto = 12,
		FrontDeskLimitCurrentToday = 13,
		FrontDeskShowComments = 14,
		FrontDeskUnattendStopOnError = 15,
		FrontDeskUnattendLogNotFound = 16,
		FrontDeskUnattendMode = 17,
		FrontDeskUnattendScanText = 18,
		FrontDeskUnattendTerminator = 19,
		FrontDeskUnattendWelcomeText = 20,
		FrontDeskUnattendCanSelectActivity = 21,
		FrontDeskUnattendActivityText = 22,

		// Activities

		ActivitiesCurrentBookNbr = 101,
		ActivitiesAttendanceTabLimitDays = 104,
		ActivitiesAutoSave = 105,
		ActivitiesStartInSearch = 106,

		// Address

		AddressAddressName = 201,

		// My Organization

		OrganizationClubName = 301,
		OrganizationFiscalYear = 302,
		OrganizationLicense = 304,

		// Database

		DatabaseBackupFrequency = 401,
		/// <summary>
		/// BackupDate and DatabaseLastBackup below are the same 402, so code using any of the three
		/// names gets this one value.
		/// </summary>
		DatabaseLastBackupDate = 402,
		DatabaseMaxStoredFileKb = 404,
		DatabaseMaxStoredPhotoKb = 405,
		DatabaseTableMaintFreq = 406,
		DatabaseTimeoutSeconds = 407,
		DatabaseProfiles = 408,
		DatabaseAllFileStorageOptions = 409,
		DatabaseAutoLogin = 410,
		DatabaseWildcardCharacter = 411,
		/// <summary>
		/// 412 is unused, but 416 in the Database hundred is taken further down by
		/// BackupLastDateAttempt, so the next free Database number is 417.
		/// </summary>
		DatabaseStaleConnectionHours = 413,
		DatabaseLastTableMaintDate = 414,
		DatabaseValidateBackup = 415,

		// Donations

		DonationsCurrentBookNbr = 501,

		// Dues

		DuesAppFee = 604,
		DuesIncrementMonths = 605,
		/// <summary>
		/// Several aliases below equal 606, such as ReceiptBookNumber and DefaultCashReceiptBook,
		/// so they compare equal to this member.
		/// </summary>
		DuesCurrentBookNbr = 606,
		DuesDefaultSyncStatus = 607,
		DuesEditReceiptBook = 608,

		// Groups

		GroupsCurrentBookNbr = 706,
		GroupsAutoSave = 707,
		GroupsStartInSearch = 708,

		// Membership

		MembersShowSystemId = 901,
		MembersStartDate = 902,
		MembersEndDate = 903,
		MembersStartInFname = 904,
		MembersRecyclePreloadedId = 905,
		MembersDeleteAction = 906,
		MembersIdPrefix = 907,
		MembersSetFlagOnNew = 908,
		MembersResetEndDateOnExpire = 909,
		MembersEnableAddFromDlScan = 910,
		MembersAttendanceTabLimitDays = 913,
		MembersAttendanceTabLimitToActId = 914,
		MembersNameFormat = 915,
		MembersPreloadedIdRequired = 916,
		MembersAutoSave = 918,
		MembersResetCopiedItemDate = 919,
		MembersCheckForDuplicate = 920,
		MembersMiddleInitialPeriod = 921,
		MembersStartInSearch = 922,
		MembersExportSelection = 923,
		MembersExportFormat = 924,
		/// <summary>
		/// Membership goes on at 926 and 927 after the alias block (UseMemberDisplayId,
		/// PhotoLocation), so a new Membership member starts at 928.
		/// </summary>
		MembersPersonAllowCheckIn = 925,

		// Misc

		MiscDeletePrompt = 1002,
		MiscDebitCredit = 1003,
		MiscAutoClearDues = 1004,
		/// <summary>
		/// NumbericMemId, NumericSortIds and PreloadedIdNumericOnly below are all 1006, the same
		/// value as this member.
		/// </summary>
		MiscNumericMemId = 1006,
		MiscDefaultItemDate = 1007,
		MiscAutoCloseSearch = 1016,
		MiscLastBackupDir = 1019,
		MiscEnableEventLog = 1021,
		MiscLastExportDir = 1022,
		MiscLastImageDir = 1023,
		MiscMaxCustomFieldCount = 1024,
		MiscEmailAttachmentDir = 1025,
		MiscEmailFormat = 1026,
		MiscEmailPreview = 1027,
		MiscLastFileRelDir = 1028,
		MiscDisplayAssignNow = 1029,

		MiscLanguage = 1031,
		MiscLastImportDir = 1032,

		MiscGeneralToDoInclMember = 1033,
		MiscGeneralToDoInclGroup = 1034,
		MiscGeneralToDoInclFuture = 1035,
		MiscGeneralToDoInclComplete = 1036,
		MiscPreferenceAutoSave = 1037,
		MiscSaveWindowState = 1038,
		MiscLastDownloadDir = 1039,
		MiscHtmlHelpDir = 1040,
		MiscDefaultBrowser = 1041,
		MiscRemoveBlankLines = 1042,
		MiscSentMailFromDate = 1043,
		/// <summary>
		/// Misc carries on at 1045 to 1053 in the members listed after the aliases, so the next
		/// free Misc number is 1054, not 1045.
		/// </summary>
		MiscSentMailToDate = 1044,

		// Reports

		ReportReturnAddr = 1105,
		ReportExtraInfoType = 1106,
		ReportHideCountry = 1107,
		ReportExtraInfoText = 1108,
		ReportDefaultLogo = 1110,
		ReportShowCompany = 1111,
		ReportTagLine = 1113,
		ReportUseAltNameLabel = 1125,
		ReportUseAltNameCard = 1126,
		ReportUseAltNameGeneral = 1127,
		ReportChooseNow = 1128,
		ReportLastPreviewMode = 1129,
		DocumentLastPreviewMode = 1130,
		/// <summary>
		/// Reports goes on at 1132 to 1136 below (ReportFolder through Print_Preview_Enabled), so
		/// the next free Reports number is 1137.
		/// </summary>
		ReportUseAltNameUserDef = 1131,

		// Shutdown

		ShutDownDeleteDeletes = 1201,
		ShutDownIdleTimeOut = 1202,

		// Startup

		StartupSyncAddrAtLogin = 1301,
		StartupToDoPrompt = 1302,
		StartupUpdateCheckDays = 1303,
		StartupUpdateCheckLast = 1304,
		StartupAutoUpdate = 1305,
		StartupUpdateCheckIncludeMinor = 1306,
		/// <summary>
		/// From here the Startup members use 1404 to 1409, which lie in the 1400 hundred. Grouping
		/// by value divided by 100 separates them from the rest of Startup: 1301 / 100 is 13, but
		/// 1404 / 100 is 14.
		/// </summary>
		StartupStartupList = 1404,
		StartupMessageOfTheDay = 1405,
		StartupLastMassSetAddrDate = 1407,
		StartupTipOfTheDay = 1408,
		StartupLastTipId = 1409,

		// Private Fields

		PrivateFieldLabelParent = 1501,
		/// <summary>
		/// Label n is 1501 + n, one above the parent, so PrivateFieldLabel01 is 1502 and
		/// PrivateFieldLabel08 is 1509.
		/// </summary>
		PrivateFieldLabel01 = 1502,
		PrivateFieldLabel02 = 1503,
		PrivateFieldLabel03 = 1504,
		PrivateFieldLabel04 = 1505,
		PrivateFieldLabel05 = 1506,
		PrivateFieldLabel06 = 1507,
		PrivateFieldLabel07 = 1508,
		PrivateFieldLabel08 = 1509,

		// Other names the callers use for the members above. Some are no longer used and still
		// stay: these names are printed (log lines, messages), and the name printed for a value
		// with several names depends on all of them.
		None = Undefined,
		/// <summary>
		/// Each alias compares equal to its target. A switch can label a value with only one of its
		/// names, since two case labels with the same constant do not compile.
		/// </summary>
		DefaultBrowser = MiscDefaultBrowser,
		HelpFile = MiscHtmlHelpDir,
		DbToolkit_LastMaintTablesDateTime = DatabaseLastTableMaintDate,
		BackupDate = DatabaseLastBackupDate,
		DirectoriesLastExportDir = MiscLastExportDir,
		DirectoriesLastImportDir = MiscLastImportDir,
		/// <summary>
		/// None, NoPreference and NotSet are all 0, so default(Preference) equals each of them as
		/// well as Undefined.
		/// </summary>
		NoPreference = Undefined,
		TodIncludeMembers = MiscGeneralToDoInclMember,
		TodIncludeGroups = MiscGeneralToDoInclGroup,
		TodIncludeFuture = MiscGeneralToDoInclFuture,
		TodIncludeComplete = MiscGeneralToDoInclComplete,
		SentMailFilterDateFrom = MiscSentMailFromDate,
		SentMailFilterDateTo = MiscSentMailToDate,
		/// <summary>
		/// Each sent mail date has three names. 1043, for example, is MiscSentMailFromDate,
		/// SentMailFilterDateFrom and SentMailGridFromDate.
		/// </summary>
		SentMailGridFromDate = MiscSentMailFromDate,
		SentMailGridToDate = MiscSentMailToDate,
		DefaultMembersIdPrefix = MembersIdPrefix,
		NumbericMemId = MiscNumericMemId,
		AutoSave = MiscPreferenceAutoSave,
		NotSet = Undefined,
		OrganizationName = OrganizationClubName,
		LicenseKey = OrganizationLicense,
		MaxFileUploadSize = DatabaseMaxStoredFileKb,
		MaxPhotoUploadSize = DatabaseMaxStoredPhotoKb,
		ToolkitBackupDirectory = MiscLastBackupDir,
		ReportHeading = ReportDefaultLogo,
		NumericSortIds = MiscNumericMemId,
		TableCheckDate = DatabaseLastTableMaintDate,
		ActUserPrefFocusSearch = ActivitiesStartInSearch,
		GruUserPrefFocusSearch = GroupsStartInSearch,
		MemUserPrefFocusSearch = MembersStartInSearch,
		BackupTimeout = DatabaseTimeoutSeconds,
		VerifyBackup = DatabaseValidateBackup,
		BackupPath = MiscLastBackupDir,
		GeneralPrefsDefaultImageDirectory = MiscLastImageDir,
		AutoComputerCheckDays = StartupUpdateCheckDays,
		AutoComputerLastChecked = StartupUpdateCheckLast,
		AutoComputerNotifyUpdate = StartupAutoUpdate,
		DirectoryDownload = MiscLastDownloadDir,
		AutoComputerIncludeBuild = StartupUpdateCheckIncludeMinor,
		EmailFormatType = MiscEmailFormat,
		ShowEmailPreviewDialog = MiscEmailPreview,
		DefaultCashReceiptBook = DuesCurrentBookNbr,
		DefaultFrontDeskReceiptBook = ActivitiesCurrentBookNbr,
		ExportGrid_ExportSelected = MembersExportSelection,
		ExportGrid_Format = MembersExportFormat,
		AssignNotificationReceiptNow = MiscDisplayAssignNow,
		MaxUploadPhotoSizeInKb = DatabaseMaxStoredPhotoKb,
		MaxUploadFileSizeInKb = DatabaseMaxStoredFileKb,
		MergeRemoveBlankLines = MiscRemoveBlankLines,
		EnableEventLog = MiscEnableEventLog,
		DuesSignConvention = MiscDebitCredit,
		/// <summary>
		/// An alias's name need not match its target's area. ReceiptBookForSubscription below is
		/// 706, the Groups book number, and ReceiptBookForGeneral is 101, the Activities one.
		/// </summary>
		ReceiptBookForGeneral = ActivitiesCurrentBookNbr,
		ReceiptBookForMembership = DuesCurrentBookNbr,
		ReceiptBookForSubscription = GroupsCurrentBookNbr,
		ReceiptBookForDonation = DonationsCurrentBookNbr,
		IncrementEndDate = DuesIncrementMonths,
		NextReceiptBook = GroupsCurrentBookNbr,
		PreloadedIdNumericOnly = MiscNumericMemId,
		FILE_MGT_LAST_SOURCE_DIRECTORY = MiscLastFileRelDir,
		FILE_STORAGE_METHOD = DatabaseAllFileStorageOptions,
		AddMiddleInitialPeriod = MembersMiddleInitialPeriod,
		StandardAddressName = AddressAddressName,
		MemberDeleteMode = MembersDeleteAction,
		AutoUpdateCheck = StartupAutoUpdate,
		MinorBuildsCheck = StartupUpdateCheckIncludeMinor,
		AutoDeleteByStatusFlag = ShutDownDeleteDeletes,
		PromptBeforeSave = MiscDeletePrompt,
		EMAIL_ATTACH_LAST_SOURCE_DIRECTORY = MiscEmailAttachmentDir,
		RemoveBlankLinesEmail = MiscRemoveBlankLines,
		LastUpdateDownloadPath = MiscLastDownloadDir,
		UserTipOfDayActive = StartupTipOfTheDay,
		LastUserTipOfDay = StartupLastTipId,
		IsPostingsAssignNowEnabled = MiscDisplayAssignNow,
		ReceiptBookIsEditable = DuesEditReceiptBook,
		IsPostingsAlwaysSyncStatus = DuesDefaultSyncStatus,
		BackupStorageDirectory = MiscLastBackupDir,
		ImportFolder = MiscLastImportDir,
		ExportFolder = MiscLastExportDir,
		GeneralEventLogging = MiscEnableEventLog,
		IsItemUsageDateAutoAssignEnabled = MiscDefaultItemDate,
		DefaultNewItemDatesToToday = MiscDefaultItemDate,
		OpeningWindow = StartupStartupList,
		ToDoDisplayOpenItems = StartupToDoPrompt,
		DailyMessage = StartupMessageOfTheDay,
		TipDailyDisplay = StartupTipOfTheDay,
		AppInactivityTimeout = ShutDownIdleTimeOut,
		CONTACT_ALLOW_CHECKIN_LAST_DEFAULT = MembersPersonAllowCheckIn,
		DatabaseBackupInterval = DatabaseBackupFrequency,
		DatabaseLastBackup = DatabaseLastBackupDate,
		MaintainTablesInterval = DatabaseTableMaintFreq,
		MaintainTablesLastDate = DatabaseLastTableMaintDate,
		MembershipActivityHistory_Settings = MembersAttendanceTabLimitDays,
		MembershipActivityHistory_Sort = MembersAttendanceTabLimitToActId,
		MemberShowId = MembersShowSystemId,
		GenFieldsFirstNameColumn = MembersStartInFname,
		AskForDuplicateWhenSaveCheck = MembersCheckForDuplicate,
		AutoLogin = DatabaseAutoLogin,
		ReceiptBookNumber = DuesCurrentBookNbr,
		PmtReceiptBookNumber = DonationsCurrentBookNbr,
		ViewerBookNumber = GroupsCurrentBookNbr,
		PostingReceiptWindow = ActivitiesCurrentBookNbr,
		PmtDefaultEndDate = DuesIncrementMonths,
		DefaultStartDate = MembersStartDate,
		DefaultEndDate = MembersEndDate,
		ExchangePhotos = DatabaseAllFileStorageOptions,
		SaveWindowState = MiscSaveWindowState,
		PrinterLogo = ReportDefaultLogo,
		UpdateCheck = StartupUpdateCheckDays,

		/// <summary>
		/// These members carry their own numbers inside their area's hundred: 416 Database, 305 to
		/// 307 Organization, 926 and 927 Membership, 1045 to 1053 Misc, 1132 to 1136 Reports. A new
		/// number must be checked against them as well as against the groups above.
		/// </summary>
		BackupLastDateAttempt = 416,
		DoNotSaveViewStates = 1045,
		Print_Preview_Enabled = 1136,
		ToDoHideCompleted = 1046,
		ToDoHighlightOverdue = 1047,
		ToDoHighlightDueToday = 1048,
		ToDoHighlightPending = 1049,
		TemplateType = 305,
		UseMemberDisplayId = 926,
		PhotoLocation = 927,
		DefaultDocumentLoadFolder = 1050,
		ExtLicense = 306,
		// Other names of the receipt book preferences.
		NextReceiptNumberForOperatingFees = ActivitiesCurrentBookNbr,
		NextReceiptNumberForHealthInsuranceClaims = DonationsCurrentBookNbr,
		NextReceiptNumberForAddressChargeCalcs = GroupsCurrentBookNbr,
		NextReceiptNumberForDuesRemittanceReport = DuesCurrentBookNbr,
		/// <summary>
		/// From here on, ReportFolder through CaptionImagesPath are new values, not aliases, even
		/// though they follow the receipt book names.
		/// </summary>
		ReportFolder = 1132,
		FinancialExportFolder = 1133,
		LetterTemplateFolder = 1134,
		GifsForLettersFolder = 1135,
		LicenseKeyWasSet = 307,
		SendData = 1052,
		Store = 1053,
		CaptionImagesPath = 1051,
	}

	/// <summary>
	/// Tells the preferences screen which editor to show for a value; 99 and above are not plain
	/// editors.
	/// </summary>
	public enum PreferenceDisplayType
	{
		/// <summary>
		/// NotSet, None and UndefinedOrDirty below are also 0. Any of them equals
		/// default(PreferenceDisplayType), so an unset editor type matches all four names.
		/// </summary>
		Undefined = 0,

		TextBox = 1,
		FolderBrowse = 2,
		Toggle = 3,
		Number = 4,
		Dropdown = 5,
		MultilineTextBox = 6,
		/// <summary>
		/// 7 is unused, so a cast from 7 gives an editor type with no name, and ToString prints
		/// "7".
		/// </summary>
		FontList = 8,
		Image = 9,
		Currency = 10,
		FileBrowse = 11,

		/// <summary>
		/// Custom and FilePhotoStorage below are the same 99, so a comparison against either also
		/// matches SpecialView.
		/// </summary>
		SpecialView = 99,
		Internal = 100,
		SubHeading = 101,

		// Other names the callers use for the members above.
		NotSet = Undefined,
		None = Undefined,
		Custom = SpecialView,
		OptionList = Dropdown,
		UndefinedOrDirty = Undefined,
		TextBoxSingleLine = TextBox,
		ComboBox = Dropdown,
		TextBoxMultiLine = MultilineTextBox,
		FileBrowser = FileBrowse,
		FolderBrowser = FolderBrowse,
		FilePhotoStorage = SpecialView,
		Category = SubHeading,

		/// <summary>
		/// 102 lies above SubHeading, so a test for values of 99 and above takes in this member
		/// along with SpecialView, Internal and SubHeading.
		/// </summary>
		NumberDecimal = 102,
	}

	/// <summary>
	/// A preference is held either once for the whole system or separately for each user.
	/// </summary>
	public enum PreferenceScopeEnum
	{
		/// <summary>
		/// No member is 0, so default(PreferenceScopeEnum) has no name, and Enum.IsDefined returns
		/// false for it.
		/// </summary>
		System = 1,
		User = 2,
	}
}
