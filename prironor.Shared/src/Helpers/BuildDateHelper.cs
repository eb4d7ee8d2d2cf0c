using System;
using System.IO;
using System.Reflection;

namespace prironor.Shared.Helpers;

/// <summary>
/// Reads the build time from the PE header of the prironor.Mef assembly.
/// </summary>
public static class BuildDateHelper
{
	public static DateTime GetBuildDateUtc()
	{
		var assm = Assembly.Load("prironor.Mef");
		return GetLinkerTimestampUtc(assm);
	}
	/// <summary>
	/// Retrieves the linker timestamp.
	/// </summary>
	/// <param name="assembly">The assembly.</param>
	private static DateTime GetLinkerTimestampUtc(Assembly assembly)
	{
		var filePath = assembly.Location;
		return GetLinkerTimestampUtc(filePath);
	}

	/// <summary>
	/// Retrieves the linker timestamp.
	/// </summary>
	/// <param name="filePath">The file path.</param>
	private static DateTime GetLinkerTimestampUtc(string filePath)
	{
		// Offset 60 holds the position of the PE header; the timestamp lies 8 bytes after it, as
		// Unix seconds.
		const int peHeaderOffset = 60;
		const int linkerTimestampOffset = 8;
		// Only the first 2048 bytes are read, so the PE header must start within them.
		var b = new byte[2048];
		using (var s = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
		{
			var i = s.Read(b, 0, b.Length);
		}
		var i2 = BitConverter.ToInt32(b, peHeaderOffset);
		var secondsSince1970 = BitConverter.ToInt32(b, i2 + linkerTimestampOffset);
		var dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		return dt.AddSeconds(secondsSince1970);
	}
}
