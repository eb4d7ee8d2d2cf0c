/*
 * Whether report queries are joined by UNION, UNION ALL, or neither.
 */
namespace prironor.Enum
{
	public enum ReportUnionType
	{
		None = 0,
		Union = 1,
		UnionAll = 2,
	}
}
