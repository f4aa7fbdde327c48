/*
 * Tests Tppuplib.UpdateFiles against a local UpdateSite serving a temp folder whose mainFiles
 * subtree is the update source. WithUpurl writes upurl.txt to the current folder so UpdateFiles
 * can find the site's upinfo.json, and removes it afterwards. The cases are: a changed file is
 * downloaded while an identical one is left untouched; a served file that no longer matches its
 * listed hash leaves the local copy and makes the call return false; an unreachable site throws a
 * fixed message.
 */
using System;
using System.IO;
using UpdateServer;
using Xunit;

namespace Tests
{
    public class UpdaterTests
    {
        // UpdateFiles reads upurl.txt from the current folder
        static void WithUpurl(string url, Action test)
        {
            // Overwrites any upurl.txt already in the current folder. The finally block deletes it
            // even when an assertion inside test throws.
            File.WriteAllText("upurl.txt", url);
            try { test(); }
            finally { File.Delete("upurl.txt"); }
        }

        static string TempDir()
        {
            // GetRandomFileName only returns a name, so the folder is created explicitly.
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void UpdateFiles_DownloadsChangedFile_LeavesUnchangedOne()
        {
            string site = TempDir(), dest = TempDir();
            Directory.CreateDirectory(Path.Combine(site, "mainFiles", "sub"));
            File.WriteAllText(Path.Combine(site, "mainFiles", "sub", "a.txt"), "new");
            File.WriteAllText(Path.Combine(site, "mainFiles", "b.txt"), "same");
            Directory.CreateDirectory(Path.Combine(dest, "sub"));
            File.WriteAllText(Path.Combine(dest, "sub", "a.txt"), "old");
            var unchanged = Path.Combine(dest, "b.txt");
            File.WriteAllText(unchanged, "same");
            // Given an old write time: had UpdateFiles rewritten the file, the time would change
            // even though the content is the same.
            var stamp = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            File.SetLastWriteTimeUtc(unchanged, stamp);

            using (var server = new UpdateSite(site))
                WithUpurl(server.UpinfoUrl, () => Assert.True(Tppuplib.Tppuplib.UpdateFiles(dest, true, false, false)));

            Assert.Equal("new", File.ReadAllText(Path.Combine(dest, "sub", "a.txt")));
            Assert.Equal(stamp, File.GetLastWriteTimeUtc(unchanged));
        }

        /// <summary>
        /// Report calls Do directly on the reporting thread, unlike Progress&lt;T&gt;, so the file
        /// is changed before UpdateFiles moves past that report.
        /// </summary>
        class OnReport : IProgress<string>
        {
            public Action<string> Do;
            public void Report(string value) => Do(value);
        }

        [Fact]
        public void UpdateFiles_FileChangedAfterListing_KeepsLocalFile()
        {
            string site = TempDir(), dest = TempDir();
            Directory.CreateDirectory(Path.Combine(site, "mainFiles"));
            var served = Path.Combine(site, "mainFiles", "a.txt");
            File.WriteAllText(served, "new");
            File.WriteAllText(Path.Combine(dest, "a.txt"), "old");
            // the file the site sends no longer matches the hash in upinfo.json
            var info = new OnReport { Do = s => { if (s.EndsWith("をダウンロード中...")) File.WriteAllText(served, "altered"); } };

            using (var server = new UpdateSite(site))
                WithUpurl(server.UpinfoUrl, () => Assert.False(Tppuplib.Tppuplib.UpdateFiles(dest, true, false, false, info)));

            Assert.Equal("old", File.ReadAllText(Path.Combine(dest, "a.txt")));
        }

        [Fact]
        public void Updater_StartsTpp2InItsOwnFolder()
        {
            // The updater's target path must sit in the current working directory.
            Assert.Equal(Directory.GetCurrentDirectory(), Path.GetDirectoryName(tppupdater.Form1.TARGET_SOFT_PROCESS_NAME));
        }

        [Fact]
        public void UpdateFiles_SiteUnreachable_ThrowsOwnError()
        {
            WithUpurl("http://127.0.0.1:18000/info/upinfo.json", () =>
            {
                // Assert.Throws matches the exact type, so the message must come from a plain
                // Exception raised by UpdateFiles, not from a subclass.
                var ex = Assert.Throws<Exception>(() => Tppuplib.Tppuplib.UpdateFiles(TempDir(), true, false, false));
                Assert.Equal("更新情報の取得に失敗しました", ex.Message);
            });
        }
    }
}
