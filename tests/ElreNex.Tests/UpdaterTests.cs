/*
 * Tests the update check against the local server: a newer entry for this program is downloaded
 * into the program folder with progress reported, while equal, older and other-named entries are
 * not, and a failed check ends without an exception. Site builds a folder holding an Updater.xml
 * with one other-named entry and one modhelper entry, plus the file that entry's url names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace ElreNex.Tests
{
    public class UpdaterTests
    {
        static string Site(string version)
        {
            string site = Path.Combine(Path.GetTempPath(), "elrenex-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(site);
            File.WriteAllText(Path.Combine(site, "Updater.xml"),
                "<updates><update name=\"other\"><version>9.0</version><url>http://mapkit.example/other.zip</url></update>" +
                "<update name=\"modhelper\"><version>" + version + "</version><url>http://mapkit.example/update_" + version + ".bin</url></update></updates>");
            // Zero bytes; only the file's presence after the download is checked.
            File.WriteAllBytes(Path.Combine(site, "update_" + version + ".bin"), new byte[100000]);
            return site;
        }

        // J4: at start, a newer version is downloaded into the program's folder, the title showing its progress
        [Fact]
        public void A_newer_version_is_downloaded_at_start_with_progress_in_the_title()
        {
            string update = Path.Combine(Join.ProgramFolder, "modhelper_v0.0.2.5.zip");
            File.Delete(update);
            Join.NewRoot();
            Join.Program();
            using (new Server().AsProxy())
            using (Form1 form = new Form1())
            {
                List<string> titles = new List<string>();
                form.TextChanged += (s, e) => titles.Add(form.Text);
                form.Show();
                // The plain title is the last change, so waiting for it means the download has
                // finished.
                Join.WaitFor(() => titles.Contains("PELVETO Mod Helper"));
                Assert.True(File.Exists(update));
                // Progress titles come first, end at 100%, then the title reverts.
                Assert.Matches(@"^PELVETO Mod Helper - \d+%$", titles[0]);
                Assert.Equal("PELVETO Mod Helper - 100%", titles[titles.Count - 2]);
                Assert.Equal("PELVETO Mod Helper", titles[titles.Count - 1]);
            }
        }

        [Fact]
        public void Only_a_newer_version_of_this_program_is_fetched_and_failures_end_quietly()
        {
            foreach (string version in new[] { "0.0.2.6", "0.0.2.4", "0.0.1.9" })
            {
                string site = Site(version);
                using (new Server(site).AsProxy())
                {
                    List<int> progress = new List<int>();
                    AutoUpdater updater = new AutoUpdater();
                    updater.progressEvent += (s, e) => progress.Add(e.progress);
                    // The file is checked right after, so the call must finish its download before
                    // returning.
                    updater.checkForUpdates("http://mapkit.example/Updater.xml", "modhelper");

                    string downloaded = Path.Combine(Join.ProgramFolder, "update_" + version + ".bin");
                    Assert.Equal(version == "0.0.2.6", File.Exists(downloaded));
                    // -1 stands for no progress event at all.
                    Assert.Equal(version == "0.0.2.6" ? 100 : -1, progress.Count > 0 ? progress[progress.Count - 1] : -1);
                    File.Delete(downloaded);
                    // The other entry's higher version is ignored because its name differs.
                    Assert.False(File.Exists(Path.Combine(Join.ProgramFolder, "other.zip")));
                }
            }

            AutoUpdater offline = new AutoUpdater();
            // The proxy is null again after Dispose, and names under .example don't resolve, so
            // the request fails.
            offline.checkForUpdates("http://mapkit.example/Updater.xml", "modhelper"); //server gone: no exception
        }
    }
}
