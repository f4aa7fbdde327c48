/*
 * Checks that an item-name sound is synthesized once and then reused, and that a missing
 * future-name sound returns without crashing. Both tests change the process-wide Settings.Default,
 * and the second also changes the current directory; each puts the old values back in finally, so
 * later tests see the original state. The first test loads StockInfoManager from a temp folder
 * holding a stock list and an earnings file. It then runs a local VoiceVox.Engine on the
 * configured port and polls until the generated wav is fully written.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using tppcli;
using tppcli.Properties;
using Weldaro;
using Weldaro.Definitions;
using Xunit;

namespace Tests
{
    public class SoundTests
    {
        [Fact]
        public void 発注確認の銘柄名音声は初回にVOICEVOXで作られ次は使い回される()
        {
            // The trailing slash is needed because later paths are joined by string concatenation,
            // as in dir + "wav".
            var dir = Path.Combine(Path.GetTempPath(), "sound_" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir + "wav");
            var info = new StockInfoDB.MapStockInfo { ["7203"] = new StockInfo(baseBrokerManager.BrokerTypeArgument.なし) { Code = "7203", Name = "トヨタ自動車" } };
            File.WriteAllText(dir + "CommonStockInfo.json", JsonConvert.SerializeObject(info));
            File.WriteAllText(dir + "Earnings.json", JsonConvert.SerializeObject(new StockInfoManager.Earnings { GetDate = DateTime.Now }));
            StockInfoManager.GetInstance().Load(dir, dir);
            var s = Settings.Default;
            // The four old settings are kept for the finally block. The next line points the
            // config folder at the temp folder, turns on reading and making wav files, and sets
            // the port to the one the engine below listens on.
            var (configDir, read, make, port) = (s.ConfigDir, s.SoundWavFileDir, s.MakeWavByVOICEVOX, s.VOICEVOXPort);
            (s.ConfigDir, s.SoundWavFileDir, s.MakeWavByVOICEVOX, s.VOICEVOXPort) = (dir, true, true, 50021);
            try
            {
                var wav = dir + "wav/7203_トヨタ自動車.wav";
                using (new VoiceVox.Engine(50021))
                {
                    PlaySound.PlayItemNameSound(ItemKind.Stock, FutureKind.なし, "7203");
                    byte[] b = new byte[0];
                    // Polls for up to 200 × 100 ms = 20 s. It stops once the file holds at least a
                    // 44-byte header and the RIFF size at offset 4, plus 8, equals the file
                    // length. For example, a complete 1000-byte file stores 992 there, so a file
                    // that is still being written keeps the loop going.
                    for (int i = 0; i < 200 && (b.Length < 44 || BitConverter.ToInt32(b, 4) + 8 != b.Length); i++)
                    {
                        Thread.Sleep(100);
                        // While the file is missing or still locked by its writer, the read fails
                        // and b keeps its last value.
                        try { b = File.ReadAllBytes(wav); } catch (IOException) { }
                    }
                    Assert.Equal("RIFF", Encoding.ASCII.GetString(b, 0, 4));
                    Assert.Equal("WAVE", Encoding.ASCII.GetString(b, 8, 4));
                    Assert.Equal(b.Length, BitConverter.ToInt32(b, 4) + 8);

                    // A fixed past write time is set on the file. If the second call rebuilt the
                    // wav, the time would change, so an unchanged time after the 2 s wait shows
                    // the file was reused.
                    var made = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    File.SetLastWriteTimeUtc(wav, made);
                    PlaySound.PlayItemNameSound(ItemKind.Stock, FutureKind.なし, "7203");
                    Thread.Sleep(2000);
                    Assert.Equal(made, File.GetLastWriteTimeUtc(wav));
                }
            }
            finally
            {
                (s.ConfigDir, s.SoundWavFileDir, s.MakeWavByVOICEVOX, s.VOICEVOXPort) = (configDir, read, make, port);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void 先物名の音声ファイルが無くても落ちずに戻る()
        {
            var cwd = Environment.CurrentDirectory;
            var read = Settings.Default.SoundWavFileDir;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sound_" + Guid.NewGuid().ToString("N"))).FullName;
            Settings.Default.SoundWavFileDir = true;
            try
            {
                // wav/ and additionalSound/ are missing here; Mono plays on a pool thread, where a missing file would end the process.
                PlaySound.PlayItemNameSound(ItemKind.Future, FutureKind.日経平均先物, "");
                // Keeps the test running long enough for a failure during background playback to
                // take effect.
                Thread.Sleep(1000);
            }
            finally
            {
                Settings.Default.SoundWavFileDir = read;
                // This is a non-recursive delete, so it succeeds only if the call above wrote
                // nothing into the folder.
                Directory.Delete(Environment.CurrentDirectory);
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
