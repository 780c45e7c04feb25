using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ElreNex.Tests
{
    public class DownloaderTests
    {
        // J12: a download lands complete in a folder that did not exist; a missing file is not OK
        [Fact]
        public void Downloads_into_a_new_folder_and_fails_on_a_missing_file()
        {
            string folder = Path.Combine(Path.GetTempPath(), "elrenex-dl-" + Guid.NewGuid().ToString("N"), "_resources");
            using (Server server = new Server())
            {
                string url = "http://127.0.0.1:" + server.Port + "/downloads/PELVETO%20Modtools%20Patch%20v1.0.6.zip";
                FileInfo target = new FileInfo(Path.Combine(folder, "PELVETO Modtools Patch v1.0.6.zip"));
                using (Downloader downloader = new Downloader(url, "Downloading PELVETO Modtools Patch..", "b1e818791fd033893700e8b9e718971b", target))
                {
                    Assert.Equal(DialogResult.OK, downloader.ShowDialog());
                }
                Assert.Equal(new System.Net.WebClient().DownloadData(url), File.ReadAllBytes(target.FullName));

                FileInfo missing = new FileInfo(Path.Combine(folder, "missing.zip"));
                using (Downloader downloader = new Downloader(url.Replace("Patch", "Nothing"), "Downloading..", "", missing))
                {
                    Assert.NotEqual(DialogResult.OK, downloader.ShowDialog());
                }
                Assert.False(missing.Exists);
            }
        }
    }
}
