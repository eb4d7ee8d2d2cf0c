/*
 * A plain data object holding three settable string values: a web file, a download directory and a
 * main program, with no behaviour.
 */
namespace prironor.Upgrade
{
    public class AutoInstallDto
    {
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public string WebFile { get; set; }
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public string DownloadDir { get; set; }
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public string MainProgram { get; set; }
    }
}
