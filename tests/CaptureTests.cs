/*
 * Checks two capture pieces: the pixel-difference count of CompareImage, and that Form1 passes the
 * current CaptureCodeKey setting to its hook helper process both at start and after SendConfig.
 * The second test points this process's standard output descriptor at a temp file through libc
 * dup/dup2 around the call that starts the helper. The child inherits the file, while the runner's
 * own output is restored at once. The test then polls the file with Until, and reaches non-public
 * Form1 members by reflection through Call.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using tppcli;
using tppcli.Properties;
using Xunit;

namespace Tests
{
    public class CaptureTests
    {
        /// <summary>
        /// Two blank white 4x4 bitmaps give 0, and blackening two distinct pixels of one must give
        /// exactly 2, so the count is per pixel, not per colour channel (white to black changes
        /// three).
        /// </summary>
        [Fact]
        public void HammingDistanceCountsDifferingPixels()
        {
            using (var a = new Bitmap(4, 4))
            using (var b = new Bitmap(4, 4))
            {
                using (var g = Graphics.FromImage(a)) g.Clear(Color.White);
                using (var g = Graphics.FromImage(b)) g.Clear(Color.White);
                Assert.Equal(0, new CompareImage().calcHammingDistance(a, b));

                b.SetPixel(1, 2, Color.Black);
                b.SetPixel(3, 0, Color.Black);
                Assert.Equal(2, new CompareImage().calcHammingDistance(a, b));
            }
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int open(string path, int flags, int mode);
        [DllImport("libc")] static extern int close(int fd);

        /// <summary>
        /// Invokes a parameterless instance method of Form1 by name whatever its visibility; a
        /// misspelled name makes GetMethod return null and the call throw NullReferenceException.
        /// </summary>
        static void Call(Form1 form, string name) =>
            typeof(Form1).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, null);

        /// <summary>
        /// Polls the file every 50 ms for up to 200 tries, about 10 s, until it contains text, then
        /// returns its content either way so the caller's Assert shows what was actually written.
        /// </summary>
        static string Until(string file, string text)
        {
            for (int i = 0; i < 200 && !File.ReadAllText(file).Contains(text); i++) Thread.Sleep(50);
            return File.ReadAllText(file);
        }

        // Form1 starts tppcli_hook.exe (the stand-in, next to Tests.dll) with its two pipes; the helper prints each
        // config line it reads as "CONFIG <json>" on the standard output it inherits, here a file.
        [Fact]
        public void SendConfigReachesHookHelper()
        {
            var form = new Form1();
            string output = Path.GetTempFileName();
            Settings.Default.CaptureCodeKey = "F9";
            // Descriptor 1 is duplicated first so it can be put back; open writes into the file
            // GetTempFileName already created, so the mode argument is not used.
            int saved = dup(1), file = open(output, 1 | 0x400, 0); // O_WRONLY | O_APPEND
            // Only a process started while descriptor 1 points at the file inherits it; restoring
            // in finally right after StartHookProcess keeps the runner's output out of the file
            // even if the start throws.
            dup2(file, 1);
            try { Call(form, "StartHookProcess"); }
            finally { dup2(saved, 1); close(file); close(saved); }
            try
            {
                // The prefix match requires CaptureCodeKey to be the first member of the
                // serialized JSON.
                Assert.Contains("CONFIG {\"CaptureCodeKey\":\"F9\"", Until(output, "F9"));

                Settings.Default.CaptureCodeKey = "F10";
                // SendConfig must push a new config line to the running helper; the file is only
                // appended to, so the earlier F9 line stays and the poll waits for F10.
                form.SendConfig();
                Assert.Contains("CONFIG {\"CaptureCodeKey\":\"F10\"", Until(output, "F10"));
            }
            finally { Call(form, "StopHookProcess"); File.Delete(output); }
        }
    }
}
