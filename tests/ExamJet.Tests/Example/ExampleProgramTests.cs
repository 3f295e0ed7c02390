/*
 * Runs the built example program as a separate process under mono and checks it from outside.
 * Given a new database path, it must create and seed the file and keep running. Given no argument,
 * or a file that is not a database, it must exit with a non-zero code. The test reads the file the
 * example writes through its own data layer, after loading a connection string for that path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ExamJet.Core.Enumerations;
using ExamJet.Data.Data;
using ExamJet.Data.Tools;
using Xunit;

namespace ExamJet.Tests.Example
{
    public class ExampleProgramTests
    {
        /// <summary>
        /// Walks up from the test binary's directory until it finds ExamJet.sln, then starts the
        /// example's Debug net48 build with mono. Standard error is redirected so the tests can
        /// read it.
        /// </summary>
        private static Process Start(string arguments)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "ExamJet.sln")))
                dir = dir.Parent;
            var exe = Path.Combine(dir.FullName, "examples", "ExamJet.Example", "bin", "Debug", "net48", "ExamJet.Example.exe");
            return Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, RedirectStandardError = true });
        }

        [Fact]
        public void CreatesAndSeedsANewFileThenKeepsItsWindowOpen()
        {
            var path = TestDatabase.NewPath();
            // The test points its own data layer at the path before the example creates the file,
            // so TestData reads what the example writes.
            new DatabaseSetup().LoadConnectionString(new DatabaseSetup.DatabaseSettings { ConnectionType = DatabaseConnectionType.LocalDb, LocalDatabasePath = path });
            using (var example = Start("\"" + path + "\""))
            {
                try
                {
                    var waited = 0;
                    // Polls every 500 ms until the file opens and holds one test. It stops after
                    // 120000 ms (240 polls) or as soon as the process exits.
                    while (!(SettingsData.TestConnectionCe(path) && TestData.GetTests().Count == 1) && waited < 120000 && !example.HasExited)
                    {
                        Thread.Sleep(500);
                        waited += 500;
                    }
                    // Waits 3 more seconds so that an exit soon after seeding still fails the
                    // test.
                    Thread.Sleep(3000);

                    // If the process has exited, its standard error becomes the failure message.
                    Assert.False(example.HasExited, example.HasExited ? example.StandardError.ReadToEnd() : null);
                    Assert.Equal("Sample Test", TestData.GetTests()[0].Name);
                }
                finally
                {
                    // The example keeps running on success, so it is killed here even when an
                    // assert has failed.
                    if (!example.HasExited)
                        example.Kill();
                }
            }
        }

        [Fact]
        public void RefusesNoArgumentAndAFileItCannotOpen()
        {
            var notDatabase = TestDatabase.NewPath();
            File.WriteAllText(notDatabase, "not a database");

            // Both processes are started before either is waited on, so they run at the same time.
            using (var noArgument = Start(""))
            using (var badFile = Start("\"" + notDatabase + "\""))
            {
                noArgument.WaitForExit();
                badFile.WaitForExit();

                Assert.NotEqual(0, noArgument.ExitCode);
                Assert.NotEqual(0, badFile.ExitCode);
                // Only the bad-file run is checked for this message; the no-argument run is judged
                // by its exit code alone.
                Assert.Contains("Cannot open", badFile.StandardError.ReadToEnd());
            }
        }
    }
}
