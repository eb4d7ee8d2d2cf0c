/*
 * Sent by ToolkitUserControlBase when a control becomes active, passing that control so the
 * receiver can update its menus.
 */
using prironor.Shared.Interfaces.Controls;

namespace prironor.DatabaseToolkit.Messages
{
	public class ToolkitUserControlActivatedMessage
	{
		#region Constructor(s)

		public ToolkitUserControlActivatedMessage(IToolkitUserControl tkUserControl)
		{
			ActivatedUserControl = tkUserControl;
		}

		#endregion

		#region Properties

		public IToolkitUserControl ActivatedUserControl { get; set; }

		#endregion
	}
}
