namespace prironor.Enum
{
	// Some external programs request that specific reports and publications be executed and printed.

	public enum RemoteSystemReportEnum
	{
		/// <summary>
		/// Values are the report numbers that outside programs ask for, so they are out of order
		/// and must not be changed.
		/// </summary>
		MemberDuesReceiptReport = 42,
		MemberDonationsReceiptReport = 41,
		ActivityReceiptReport = 20,
		GroupReceiptReport = 95,
		RandomMembersReport = 97,

		// Other names the callers use for the members above.
		MemberPostingReceipt = MemberDuesReceiptReport,
		SponsorshipPostingReceipt = MemberDonationsReceiptReport,

		RandomMemberLabels = 98,
		DepositPostingReceiptCreditCard = 99,
		DepositPostingReceiptCheckGroup = 100,
		DepositPostingReceiptCheckMember = 101,
		DepositPostingReceiptInvoice = 102,
	}
}
