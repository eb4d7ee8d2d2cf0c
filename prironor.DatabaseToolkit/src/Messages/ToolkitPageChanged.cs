/*
 * Message naming the selected tool and carrying login data plus two UI callbacks.
 * ToolkitUserControlBase compares ToolType and, on a match, stores the login data and adopts both
 * callbacks.
 */
using System;
using prironor.Enum;
using prironor.Shared.DTOs.Login;

namespace prironor.DatabaseToolkit.Messages
{
	public class ToolkitPageChanged
	{
		#region Constructor(s)

		public ToolkitPageChanged(ToolkitToolType toolType, LoginDto loginDto, Action<int, string> updateProgressBarCallback, Action<bool, string> updateResultTextCallback)
		{
			ToolType = toolType;
			LoginData = loginDto;
			UpdateProgressBarCallback = updateProgressBarCallback;
			UpdateResultTextCallback = updateResultTextCallback;
		}

		#endregion

		#region Properties

		public ToolkitToolType ToolType { get; }

		public LoginDto LoginData { get; }

		public Action<int, string> UpdateProgressBarCallback { get; }

		public Action<bool, string> UpdateResultTextCallback { get; }

		#endregion
	}
}
