/*
 * Message type with no data; its type alone is the signal.
 */
namespace prironor.DatabaseToolkit.Messages
{
	public class ToolkitRefreshProfiles
	{
		#region Constructor(s)

		public ToolkitRefreshProfiles()
		{
		}

		#endregion
	}
}
