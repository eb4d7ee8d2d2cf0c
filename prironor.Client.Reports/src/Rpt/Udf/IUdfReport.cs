namespace prironor.Client.Reports.Rpt.Udf
{
	/// <summary>
	/// Marks a report class as a template for user-defined reports. UserReportFactory asks MEF for
	/// the template by its export name and fills in the detail items itself.
	/// </summary>
	public interface IUdfReport
	{
	}
}
