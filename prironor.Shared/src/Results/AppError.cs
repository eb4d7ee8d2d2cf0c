/*
 * Result at the AppFailure level, built from a message, an exception, or both; the exception-only
 * form uses ex.Message as its text.
 */
using System;
using prironor.Shared.Base;


namespace prironor.Shared.Results
{
	public class AppError : ResultBase
	{
		public AppError(string message, Exception ex)
			: base(prironor.Enum.ErrorLevel.AppFailure, message, ex)
		{
		}

		public AppError(string message)
			: base(prironor.Enum.ErrorLevel.AppFailure, message, null)
		{
		}

		public AppError(Exception ex)
			: base(prironor.Enum.ErrorLevel.AppFailure, ex.Message, ex)
		{
		}

	}
}
