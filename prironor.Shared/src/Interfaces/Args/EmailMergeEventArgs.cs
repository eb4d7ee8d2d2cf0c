/*
 * Hands a DataTable of merge data to a handler, along with a callback that receives the results as
 * a list of byte arrays.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace prironor.Shared.Interfaces.Args;

public class EmailMergeEventArgs : EventArgs
{
	#region Constructors

	public EmailMergeEventArgs(DataTable dataTable, Action<List<byte[]>> resultCallback)
	{
		DataTbl = dataTable; 
		
		ResultCallback = resultCallback;
	}

	#endregion

	#region Properties

	public DataTable DataTbl { get; }

	public Action<List<byte[]>> ResultCallback { get; }

	#endregion
}
