/*
 * Passes a QueryCriteriaDto to handlers that reload criteria data; the property is get-only.
 */
using System;
using prironor.Shared.DTOs.Queries;

namespace prironor.Shared.Interfaces.Args;

public class CriteriaDataReloadEventArgs : EventArgs
{
	#region Constructors

	public CriteriaDataReloadEventArgs(QueryCriteriaDto criteria)
	{
		CriteriaDto = criteria;
	}

	#endregion

	#region Properties

	public QueryCriteriaDto CriteriaDto { get; }

	#endregion
}
