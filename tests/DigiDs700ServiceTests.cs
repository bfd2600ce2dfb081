/*
 * Runs the built service as its own process in a scratch folder and checks what it writes when a
 * stubbed serial scale sends readings. The constructor prepares the folder, each test calls Serve
 * once, and Dispose stops the scale stub and deletes the folder. Serve builds the config from the
 * shipped App.config, starts the stub and then the service, and sends each reading while polling
 * the reading file. It then kills the service through its lock file and returns the reading
 * snapshots followed by the error log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace EnterpriseApplications.Tests
{
    // Runs the service under mono-service, as the README starts it, over the pty scale of stubs/Serial.
    public class DigiDs700ServiceTests : IDisposable
    {
        static readonly string Root = FindRoot();
        static readonly string Scale = Path.Combine(Root, "stubs", "Serial", "scale.sh");
        readonly string dir = Path.Combine(Path.GetTempPath(), "digi" + Guid.NewGuid().ToString("N"));
        string baudrate = "9600";

        static string FindRoot()
        {
            // Climbs from the test binaries to the folder that holds the solution file. TrimEnd
            // drops the trailing separator, without which GetDirectoryName would return the same
            // folder again.
            var d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "EnterpriseApplications.sln"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        static void Run(string file, string args, string env = null)
        {
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false };
            if (env != null) psi.EnvironmentVariables["LD_PRELOAD"] = env;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(psi))
            {
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, file + " " + args);
            }
        }

        public DigiDs700ServiceTests()
        {
            Directory.CreateDirectory(dir);
            if (!File.Exists(Path.ChangeExtension(Path.Combine(Path.GetDirectoryName(Scale), "ptyshim"), ".so")))
                Run("bash", Scale + " build");
            var bin = Path.GetDirectoryName(typeof(DigiDs700Service.DigiDs700Service).Assembly.Location);
            File.Copy(Path.Combine(bin, "DigiDs700Service.exe"), Path.Combine(dir, "DigiDs700Service.exe"));
        }

        public void Dispose()
        {
            Run("bash", $"{Scale} stop {dir} 1");
            Directory.Delete(dir, true);
        }

        // Starts the service with the shipped settings but for Scales, writes the readings to the scale,
        // stops the service and gives the reading file after each reading, and the error log.
        string[] Serve(string scales, bool connectScale, params string[] readings)
        {
            var config = File.ReadAllText(Path.Combine(Root, "002_DigiDs700Service", "App.config"));
            // Only the literal value="DIGI" and value="9600" attributes are swapped. If the
            // shipped file changes either one, Replace matches nothing and the shipped value
            // stays.
            File.WriteAllText(Path.Combine(dir, "DigiDs700Service.exe.config"), config.Replace("value=\"DIGI\"", $"value=\"{scales}\"").Replace("value=\"9600\"", $"value=\"{baudrate}\""));
            if (connectScale) Run("bash", $"{Scale} start {dir} 1");
            string lockFile = Path.Combine(dir, "service.lock");
            Run("mono-service", $"-d:{dir} -l:{lockFile} DigiDs700Service.exe", Path.Combine(Path.GetDirectoryName(Scale), "ptyshim.so"));
            // One slot per reading plus a last one for the error log, so with no readings the log
            // is seen[0], which the port and baudrate tests read.
            var seen = new string[readings.Length + 1];
            string record = Path.Combine(dir, "DigiDs700.txt"), log = Path.Combine(dir, "DigiDs700Error.txt");
            // Waits up to 100 × 100 ms for the error log to appear, taken as the service having
            // started, then 500 ms more before sending.
            for (int t = 0; t < 100 && !File.Exists(log); t++) Thread.Sleep(100);
            Thread.Sleep(500);
            for (int i = 0; i < readings.Length; i++)
            {
                Run("bash", $"{Scale} send {dir} 1 {scales} {readings[i]}");
                // Waits up to 5 s for the file to hold this reading. The snapshot is taken either
                // way, trimmed of a byte order mark and line ends, and is null when there is no
                // file.
                for (int t = 0; t < 50 && !(File.Exists(record) && File.ReadAllText(record).Contains(readings[i])); t++) Thread.Sleep(100);
                seen[i] = File.Exists(record) ? File.ReadAllText(record).Trim('\uFEFF', '\r', '\n') : null;
            }
            // Stops the service through the process id in the lock file, then waits up to 10 s for
            // the lock file to disappear.
            Run("kill", File.ReadAllText(lockFile).Trim());
            for (int t = 0; t < 100 && File.Exists(lockFile); t++) Thread.Sleep(100);
            Assert.False(File.Exists(lockFile), "the service did not stop");
            seen[readings.Length] = File.ReadAllText(log);
            return seen;
        }

        [Fact]
        public void CasScaleLineBecomesTheReading()
        {
            var seen = Serve("CAS", true, "7.500", "8.250");
            Assert.Equal(new[] { "7.500", "8.250" }, new[] { seen[0], seen[1] });
            Assert.Contains("Port Açıldı.", seen[2]);
        }

        [Fact]
        public void DigiScaleIsPolledAndLatestWeightReplacesTheLast()
        {
            var seen = Serve("DIGI", true, "12.345", "0.870");
            // Each snapshot is only its own reading, so the second reading replaces the first in
            // the file rather than being appended.
            Assert.Equal(new[] { "12.345", "0.870" }, new[] { seen[0], seen[1] });
        }

        [Fact]
        public void MissingPortIsLogged()
        {
            var seen = Serve("DIGI", false);
            Assert.Contains("Hata:", seen[0]);
            Assert.DoesNotContain("Port Açıldı.", seen[0]);
        }

        [Fact]
        public void InvalidBaudrateIsLoggedAndTheServiceRunsUntilStopped()
        {
            baudrate = "-1";
            Assert.Contains("Hata:", Serve("DIGI", true)[0]);
        }
    }
}
