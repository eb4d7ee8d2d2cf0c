/*
 * Installs an upgrade from the console. The one argument is the path of a JSON file that
 * deserializes into AutoInstallDto. Its WebFile is downloaded into DownloadDir and run silently as
 * an installer, and then MainProgram is started. State passes through the static fields: CheckArgs
 * sets _autoInstallDto, DownloadAndInstallFile sets _installFile, and RunInstaller and
 * RunApplication read both, so these methods only work in the order Main calls them. Any exception
 * reaches Main, which prints a short reason and waits for a key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace prironor.Upgrade
{
    class Program
    {
        private static string _installFile;
        private static AutoInstallDto _autoInstallDto;

        static void Main(string[] args)
        {
            try
            {
                // False means help was shown or the argument count was wrong. A missing file or
                // unreadable JSON throws instead.
                if (!CheckArgs(args)) { return; }
                if (_autoInstallDto == null) { return; }

                ShowStart();

                Console.Write("Preparing... ");
                Thread.Sleep(1000);
                Console.WriteLine("Done");

                DownloadAndInstallFile();
            }
            catch (FileNotFoundException)
            {
                ShowError("File not found.");
            }
            catch (ArgumentException)
            {
                // This handler also catches subclasses of ArgumentException, for example the
                // ArgumentNullException from Path.Combine when DownloadDir is null.
                ShowError("Invalid argument.");
            }
            catch (Exception)
            {
                // Parse failures from CheckArgs arrive here as a plain Exception, so their
                // detailed message is not shown to the user.
                ShowError("Unable to continue.");
            }
        }

        private static bool CheckArgs(IReadOnlyList<string> args)
        {
            if (args.Count == 0 || (args.Count == 1 && args[0] == "/?"))
            {
                ShowHelp();
                return false;
            }

            // Two or more arguments end the program without any message.
            if (args.Count != 1) { return false; }

            var filePath = args[0];
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException(filePath);
            }

            try
            {
                _autoInstallDto = JsonConvert.DeserializeObject<AutoInstallDto>(File.ReadAllText(filePath));
                // A JSON text of null deserializes to null without throwing. This line sends that
                // case into the catch below.
                if (_autoInstallDto == null) { throw new Exception(""); }
            }
            catch (Exception ex)
            {
                throw new Exception($"Could not parse installer data. {ex.Message}");
            }

            return true;
        }

        private static void DownloadAndInstallFile()
        {
            if (string.IsNullOrEmpty(_autoInstallDto.WebFile)) { return; }

            // The file name is the last segment of the URL. For example, a WebFile ending in
            // /dl/setup.exe with DownloadDir C:\Temp gives C:\Temp\setup.exe.
            _installFile = Path.Combine(_autoInstallDto.DownloadDir, Path.GetFileName(_autoInstallDto.WebFile));
            if (File.Exists(_installFile)) { File.Delete(_installFile); }

            var uri = new Uri(_autoInstallDto.WebFile, UriKind.Absolute);
            Console.WriteLine($@"File will be downloaded to: {_installFile}...");


            using (var client = new WebClient())
            {
                var downloadTask = client.DownloadFileTaskAsync(uri, _installFile);
                Console.Write("Downloading, please wait...");
                var lastTime = DateTime.Now;
                // The download is awaited on a thread-pool thread while this thread loops on
                // IsCompleted. It prints a dot whenever the Milliseconds part of the time since
                // the last dot passes 300. Because lastTime resets at each dot, the dots come
                // about every 300 ms.
                Task.Run(() => { downloadTask.GetAwaiter().GetResult(); });
                while (!downloadTask.IsCompleted)
                {
                    var curTime = DateTime.Now;
                    if ((curTime - lastTime).Milliseconds > 300)
                    {
                        Console.Write(".");
                        lastTime = curTime;
                    }
                }

                // Only a completed download starts the installer. Cancelled and faulted downloads
                // print a line and return normally to Main.
                if (downloadTask.Status == TaskStatus.RanToCompletion)
                {
                    Console.WriteLine(@" Done.");
                    Thread.Sleep(500);
                    RunInstaller();
                    return;
                }

                if (downloadTask.IsCanceled)
                {
                    Console.WriteLine("Download cancelled");
                    return;
                }

                if (downloadTask.IsFaulted)
                {
                    Console.WriteLine($"Download error. {downloadTask.Exception?.Message}");
                }
            }
        }

        private static void RunInstaller()
        {
            // WaitForExit takes milliseconds: 1000 * 60 * 5 = 300000, which is five minutes.
            const int maxWaitSeconds = 1000 * 60 * 5;

            Console.Write("Preparing to Install...");
            Thread.Sleep(500);
            Console.WriteLine(" Done.");
            Thread.Sleep(500);

            // Run Installer
            Console.Write("Installing...");
            var psiSetup = new ProcessStartInfo
            {
                FileName = _installFile,
                WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(_installFile)),
                Arguments = "/SP- /SILENT /CLOSEAPPLICATIONS",
                ErrorDialog = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                Verb = "OPEN"
            };

            var process = new Process
            {
                StartInfo = psiSetup
            };
            process.Start();
            // This is true only when the installer exited within five minutes. Its exit code is
            // not checked, so a failed install still leads to the restart below whenever
            // MainProgram exists.
            var needToRestart = process.WaitForExit(maxWaitSeconds);
            Console.WriteLine(@" Done.");

            if (needToRestart && File.Exists(_autoInstallDto.MainProgram))
            {
                Thread.Sleep(500);
                Console.WriteLine($@"Starting WeltaLin...");
                RunApplication();
                Thread.Sleep(1000);
            }
        }

        private static void RunApplication()
        {
            var psiApp = new ProcessStartInfo
            {
                UseShellExecute = true,
                WorkingDirectory = Path.GetDirectoryName(_autoInstallDto.MainProgram) ?? string.Empty,
                FileName = _autoInstallDto.MainProgram,
                Verb = "OPEN"
            };
            new Process
            {
                StartInfo = psiApp
            }.Start();
        }

        private static void ShowError(string err)
        {
            Console.WriteLine("Unable to complete installation.");
            Console.WriteLine("");
            Console.WriteLine(err);
            Console.WriteLine("");
            Console.WriteLine("Press any key to close this window.");
            // Waits for a key so the console window stays open long enough to read the message.
            Console.ReadKey(false);
        }

        private static void ShowHelp()
        {
            ShowStart();
            Console.WriteLine("This program is called when a new upgrade is available \nand the Auto Install preference is turned on.");
            Console.WriteLine("");
            Console.WriteLine("It will install the upgrade and then attempt to restart WeltaLin.");
            Console.WriteLine("");
            Console.WriteLine("Press any key to close this window.");
            Console.ReadKey(false);
        }

        private static void ShowStart()
        {
            Console.WriteLine("===============================================");
            Console.WriteLine("WeltaLin Softare - Auto Installer");
            Console.WriteLine("===============================================");
            Console.WriteLine("");
        }
    }
}
