/*
 * Runs the two console programs as separate mono processes against a LocalServer, then checks
 * their output and the files they write. Run starts a process with stdout redirected and, if
 * asked, with http_proxy set, and returns the trimmed output. xUnit builds a new instance for each
 * test, so each test gets its own server and its own empty temp folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace FileDownloader.Tests
{
    /// <summary>
    /// The console downloader and the tester, each run as its own program under mono.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        private readonly LocalServer server = new LocalServer();
        /// <summary>
        /// A GUID-named folder under the temp path, so repeated or parallel runs never share
        /// targets.
        /// </summary>
        private readonly string sDir = Path.Combine(Path.GetTempPath(), "fdtest_" + Guid.NewGuid().ToString("N"));

        public ProgramTests()
        {
            Directory.CreateDirectory(sDir);
        }

        public void Dispose()
        {
            server.Dispose();
        }

        private static string Run(string sExe, string sArguments, string sProxy = null)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + sExe + "\" " + sArguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            if (sProxy != null)
            {
                start.EnvironmentVariables["http_proxy"] = sProxy;
            }
            using (Process process = Process.Start(start))
            {
                // Stdout is read to the end before waiting, so a child that fills the pipe cannot
                // stall both processes; a child still running after 60 seconds fails the test.
                string sOutput = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                return sOutput.Trim();
            }
        }

        private static string Console(string sArguments)
        {
            return Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileDownloaderConsole.exe"), sArguments);
        }

        [Fact]
        public void ConsoleDownloadsTheUrlToTheTarget()
        {
            server.Files["/files/a.bin"] = Guid.NewGuid().ToByteArray();
            string sTarget = Path.Combine(sDir, "a.bin");

            // A successful download prints nothing at all.
            Assert.Equal("", Console(server.BaseUrl + "files/a.bin \"" + sTarget + "\""));

            Assert.Equal(server.Files["/files/a.bin"], File.ReadAllBytes(sTarget));
        }

        [Fact]
        public void ConsolePrintsWhyItCannotDownload()
        {
            // Each call trips one check in turn: a single argument, a non-http scheme, a target
            // with no extension, and a target in a missing folder. The last call is valid but asks
            // for a path the server does not hold, so its 404 shows in the output.
            Assert.Equal("Número de parámetros incorrecto.", Console(server.BaseUrl + "a.bin"));
            Assert.Equal("URL con un formato incorrecto", Console("ftp://127.0.0.1/a.bin \"" + Path.Combine(sDir, "a.bin") + "\""));
            Assert.Equal("Fichero de destino no válido.", Console(server.BaseUrl + "a.bin \"" + Path.Combine(sDir, "a") + "\""));
            Assert.Equal("El directorio de destino no existe.", Console(server.BaseUrl + "a.bin \"" + Path.Combine(sDir, "none", "a.bin") + "\""));
            Assert.Contains("404", Console(server.BaseUrl + "a.bin \"" + Path.Combine(sDir, "a.bin") + "\""));
        }

        [Fact]
        public void TesterDownloadsItsSetupBesideItself()
        {
            // The tester writes Setup.exe beside its own executable, so the tester and its library
            // are copied into the temp folder first.
            foreach (string sFile in new[] { "FileDownloaderTester.exe", "HttpUtils.dll" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sFile), Path.Combine(sDir, sFile));
            }
            server.Files["/files/public/tweakvi-basic-sfx.exe"] = new byte[150000];
            // Seed 5 gives the same 150000 bytes on every run.
            new Random(5).NextBytes(server.Files["/files/public/tweakvi-basic-sfx.exe"]);

            // With http_proxy set to the server, the tester's request for another host reaches the
            // server in proxy form, and the server answers it by path.
            Run(Path.Combine(sDir, "FileDownloaderTester.exe"), "", server.BaseUrl);

            Assert.Equal(server.Files["/files/public/tweakvi-basic-sfx.exe"], File.ReadAllBytes(Path.Combine(sDir, "Setup.exe")));
            Assert.Contains("GET http://files.example/files/public/tweakvi-basic-sfx.exe", server.Requests[0]);
        }
    }
}
