/*
 * Tests the cleaning jobs against a throwaway folder. Each test writes files under a fresh random
 * temp directory holding a copy of Foxmail.exe, builds a Version and a Batches from it, scans, and
 * then checks the listed rows, what gets deleted, the culture fallback for descriptions and the
 * filtering by requirements. The constructor and Dispose share that folder and the process-wide
 * current directory with every test, which is why parallel runs are turned off.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FoxCleaner.Tests
{
    /// <summary>
    /// Runs the jobs as MainForm joins them, on a temporary folder holding the stand-in Foxmail.exe.
    /// </summary>
    public class CleanerTests : IDisposable
    {
        static readonly string binDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own empty folder.
        /// </summary>
        readonly string foxmailDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string FoxmailExe => Path.Combine(foxmailDir, "Foxmail.exe");

        public CleanerTests()
        {
            Directory.CreateDirectory(foxmailDir);
            File.Copy(Path.Combine(binDir, "Foxmail.exe"), FoxmailExe);
            // Batches opens the batch file by its bare name, as the program does from its own folder.
            Directory.SetCurrentDirectory(binDir);
            // Pins the formatting culture so expected strings such as "1.5 KB" do not depend on
            // the machine's locale, while en-US picks the English descriptions.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
        }

        public void Dispose()
        {
            // Moves the current directory back out first, because the requirements test sets it to
            // foxmailDir, and Windows will not delete a folder that is a current directory.
            Directory.SetCurrentDirectory(binDir);
            Directory.Delete(foxmailDir, true);
        }

        string MakeFile(string relativePath, int size)
        {
            string path = Path.Combine(foxmailDir, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The files are zero-filled because only their sizes are checked.
            File.WriteAllBytes(path, new byte[size]);
            return path;
        }

        Batches ScannedBatches()
        {
            // Every test that reads rows or cleans scans through this helper first.
            var jobs = new Batches(foxmailDir, new Version(FoxmailExe));
            jobs.Scan();
            return jobs;
        }

        [Fact]
        public void StandInVersionIsCompatibleAndNamesTheBatchFile()
        {
            var version = new Version(FoxmailExe);
            Assert.True(version.IsCompatibleVersion());
            Assert.Equal("fm7xbatches.json", version.JsonBatch);
            Assert.Equal("7.2", version.ToString());
        }

        [Fact]
        public void ScanListsEachBatchWithItsSizeAndDescription()
        {
            // 1536 bytes is 1.5 × 1024, giving "1.5 KB". The 4096-byte keep.txt does not add to
            // that row, and the file in Temp/sub does count.
            MakeFile("Logs/a.log", 1536);
            MakeFile("Logs/keep.txt", 4096);
            MakeFile("Temp/sub/t.tmp", 2048);
            // The folder name matches the installed version, so the Updates row counts its 100
            // bytes.
            MakeFile("Update/7.2.25.375/u.zip", 100);

            var rows = ScannedBatches().GetListViewInfo();

            Assert.Equal(new[] { "Logs", "1.5 KB", "Log files written by Foxmail" }, rows[0]);
            Assert.Equal(new[] { "Temporary files", "2.0 KB", "Temporary and cached files" }, rows[1]);
            Assert.Equal(new[] { "Updates", "100.0 bytes", "Downloaded updates of this version" }, rows[2]);
        }

        [Fact]
        public void CleanDeletesOnlyTheCheckedBatchAndKeepsItsRecursiveFolder()
        {
            string log = MakeFile("Logs/a.log", 10);
            MakeFile("Temp/sub/t.tmp", 10);
            MakeFile("Temp/t.tmp", 10);

            var jobs = ScannedBatches();
            // Checked items are matched by their display name, not by the batch's internal name.
            jobs.CheckedItems = new System.Collections.Generic.List<string> { "Temporary files" };
            jobs.Clean();

            string temp = Path.Combine(foxmailDir, "Temp");
            // The Temp folder itself stays, but its subfolder and its files are both removed.
            Assert.True(Directory.Exists(temp));
            Assert.Empty(Directory.GetFileSystemEntries(temp));
            Assert.True(File.Exists(log));
        }

        [Fact]
        public void WaitFormHandsOnWhatStoppedTheWorker()
        {
            // The program's message loop posts the closing back through this context.
            SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
            // The worker throws at once, and after the dialog closes, Error should hold that
            // exception.
            using (var waitF = new WaitForm(() => throw new IOException("in use")))
            {
                waitF.ShowDialog();
                Assert.IsType<IOException>(waitF.Error);
            }
        }

        /// <summary>
        /// 1000 bytes, although below 1024, still shows as 1.0 KB. 3 × 1024³ shows as exactly 3.0
        /// GB.
        /// </summary>
        [Theory]
        [InlineData(0, "0.0 bytes")]
        [InlineData(1000, "1.0 KB")]
        [InlineData(3L * 1024 * 1024 * 1024, "3.0 GB")]
        public void FormatSizeStepsUnitsAndRoundsUp(long bytes, string expected)
        {
            Assert.Equal(expected, Program.FileSizeFormatter.FormatSize(bytes));
        }

        [Fact]
        public void DescriptionFollowsUICultureThenEnglishThenEmpty()
        {
            var batch = new Batch
            {
                Descriptions = new[]
                {
                    new Description { cultureISOCode = "en", Label = "English" },
                    new Description { cultureISOCode = "fr", Label = "Français" },
                }
            };
            // Has neither a matching nor an English entry, so it should return an empty string.
            var spanishOnly = new Batch { Descriptions = new[] { new Description { cultureISOCode = "es", Label = "Español" } } };

            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
            Assert.Equal("Français", batch.GetDescription());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            Assert.Equal("English", batch.GetDescription());
            Assert.Equal("", spanishOnly.GetDescription());
        }

        [Fact]
        public void RequirementsHideBatchesByOSVersionAndUnknownKind()
        {
            // A null entry yields a batch named "none" with no Requirement. A satisfied bound
            // keeps its batch, while an unmet bound, an unreadable maximum or an unknown kind such
            // as "other" hides it.
            string[] requirements = { null, "osmin:0.1", "osmin:999", "osmin:bad", "osmax:999", "osmax:0.1", "osmax:bad", "other:1" };
            string json = "[" + string.Join(",", requirements.Select(r =>
                "{\"Name\":\"" + (r ?? "none") + "\",\"Descriptions\":[],\"Instructions\":[]" +
                (r == null ? "" : ",\"Requirement\":\"" + r + "\"") + "}")) + "]";
            File.WriteAllText(Path.Combine(foxmailDir, "fm7xbatches.json"), json);
            // Makes this handwritten file, not the one beside the test binaries, the one that is
            // found.
            Directory.SetCurrentDirectory(foxmailDir);

            var shown = ScannedBatches().GetListViewInfo().Select(row => row[0]);

            // The OS version under test is below 10, so the unreadable minimum hides its batch too.
            Assert.Equal(new[] { "none", "osmin:0.1", "osmax:999" }, shown);
        }

        [Fact]
        public void VersionOfAnExecutableThatIsNot7xIsRejected()
        {
            // The cleaner's own executable serves as a file that is not Foxmail 7.x, so no batch
            // file name is derived from it.
            var version = new Version(Path.Combine(binDir, "FoxCleaner.exe"));
            Assert.False(version.IsCompatibleVersion());
            Assert.Equal("", version.JsonBatch);
        }
    }
}
