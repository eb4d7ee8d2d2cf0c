/*
 * Runs the upgrade program as a separate process and checks its console output for the help text,
 * a missing input file and a full download-and-install run. For the full run, a small program
 * compiled on the spot logs its arguments and working folder. It is served once over a loopback
 * HTTP listener, and the test checks that it was downloaded, run with installer switches from the
 * download folder, and that the main program was then started.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.CSharp;
using Xunit;

namespace prironor.Tests
{
    public class UpgradeTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("/?")]
        public void Help_IsShown_WithNoArgumentOrQuestionMark(string args)
        {
            var output = ProgramRunner.Run("prironor.Upgrade.exe", args);
            Assert.Contains("This program is called when a new upgrade is available", output);
        }

        [Fact]
        public void MissingJsonFile_ReportsFileNotFound()
        {
            // A new GUID file name in the temp folder, quoted for paths with spaces, names a file
            // that does not exist.
            var output = ProgramRunner.Run("prironor.Upgrade.exe", "\"" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json") + "\"");
            Assert.Contains("Unable to complete installation.", output);
            Assert.Contains("File not found.", output);
        }

        [Fact]
        public void Installer_IsDownloadedAndRun_ThenMainProgramStarts()
        {
            var work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "upgrade-" + Guid.NewGuid())).FullName;
            var downloadDir = Directory.CreateDirectory(Path.Combine(work, "download")).FullName;
            // One small program serves as installer and as main program: it logs its arguments and folder.
            var installer = Path.Combine(work, "setup.exe");
            // The program is compiled at run time. Its Main writes its arguments joined by spaces,
            // a bar and the current directory to a .log file beside its own exe.
            var compiled = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = installer },
                "class P { static void Main(string[] a) { System.IO.File.WriteAllText(System.Reflection.Assembly.GetEntryAssembly().Location + \".log\", string.Join(\" \", a) + \"|\" + System.Environment.CurrentDirectory); } }");
            Assert.False(compiled.Errors.HasErrors);
            var mainProgram = Path.Combine(work, "main.exe");
            // A copy serves as the main program, so its log lands beside main.exe and is told
            // apart from the installer's.
            File.Copy(installer, mainProgram);

            // Binding to port 0 lets the system choose a free port; the listener is stopped so
            // HttpListener can take that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var http = new HttpListener();
            http.Prefixes.Add($"http://127.0.0.1:{port}/");
            http.Start();
            // Serves a single request with the compiled exe's bytes, whatever path was asked for.
            var server = new Thread(() =>
            {
                try
                {
                    var context = http.GetContext();
                    var bytes = File.ReadAllBytes(installer);
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (HttpListenerException)
                {
                    // The listener was closed before a request came.
                }
            });
            server.Start();

            var json = Path.Combine(work, "install.json");
            File.WriteAllText(json, $"{{\"WebFile\":\"http://127.0.0.1:{port}/setup.exe\",\"DownloadDir\":\"{downloadDir}\",\"MainProgram\":\"{mainProgram}\"}}");
            try
            {
                var output = ProgramRunner.Run("prironor.Upgrade.exe", "\"" + json + "\"");
                Assert.Matches(@"Downloading, please wait\.\.\.\.* Done\.", output);
                var installerLog = Path.Combine(downloadDir, "setup.exe.log");
                Assert.True(File.Exists(installerLog), output);
                // The installer must run with these switches and with the download folder as its
                // current directory.
                Assert.Equal("/SP- /SILENT /CLOSEAPPLICATIONS|" + downloadDir, File.ReadAllText(installerLog));
                var mainLog = mainProgram + ".log";
                // The main program is started without being waited for, so its log is polled for
                // up to about 10 s (100 × 100 ms).
                for (var i = 0; i < 100 && !File.Exists(mainLog); i++) { Thread.Sleep(100); }
                Assert.True(File.Exists(mainLog), output);
            }
            finally
            {
                // Closing the listener makes a still-waiting GetContext throw
                // HttpListenerException, which ends the server thread.
                http.Close();
            }
        }
    }
}
