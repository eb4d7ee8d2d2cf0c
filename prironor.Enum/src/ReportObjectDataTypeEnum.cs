/*
 * Data types a report object can hold; zero stands for undefined.
 */
using System;

namespace prironor.Enum
{
	public enum ReportObjectDataTypeEnum
	{
		Undefined = 0,
		Boolean = 1,
		DateTime = 2,
		Date = 3,
		Integer = 4,
		Float = 5,
		String = 6,
	}
}
