/*
 * Carries the data type and criteria type of a custom field to handlers; the constructor's column
 * parameters land in DataTypeDto and CriteriaTypeDto, and both are read-only.
 */
using System;
using prironor.Shared.DTOs.Picklists;

namespace prironor.Shared.Interfaces.Args;

public class CustomFieldDefinitionChangedEventArgs : EventArgs
{
	#region Constructors

	public CustomFieldDefinitionChangedEventArgs(CustomFieldDataTypeDto columnDataTypeDto,
		CustomFieldCriteriaTypeDto columnCriteriaTypeDto)
	{
		DataTypeDto = columnDataTypeDto;

		CriteriaTypeDto = columnCriteriaTypeDto;
	}

	#endregion

	#region Properties

	public CustomFieldDataTypeDto DataTypeDto { get; }

	public CustomFieldCriteriaTypeDto CriteriaTypeDto { get; }

	#endregion
}
