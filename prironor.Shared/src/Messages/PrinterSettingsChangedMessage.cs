using System.Drawing.Printing;

namespace prironor.Shared.Messages;

/// <summary>
/// Carries the printer settings the user chose.
/// </summary>
public class PrinterSettingsChangedMessage
{
	#region Constructor(s)

	public PrinterSettingsChangedMessage(PrinterSettings settings)
	{
		Settings = settings;
	}

	#endregion

	#region Properties

	public PrinterSettings Settings { get; }

	#endregion
}
