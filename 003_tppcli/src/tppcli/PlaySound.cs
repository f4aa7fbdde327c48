/*
 * Plays spoken WAV prompts for futures names, arbitrary clips, the parts of an order and stock
 * names, looking each file up in a fixed order of folders. Every play is wrapped in an empty
 * catch, so a missing or broken file simply stays silent. PlayOrderDetailSound chains synchronous
 * Play calls into a spoken phrase and checks a cancellation token between clips. Stock names are
 * played on a background task that stops playback after a configured time. If no stock file exists
 * and a setting allows it, PlayItemNameSound asks a local speech-synthesis HTTP server for audio,
 * saves it under ConfigDir, and plays it.
 */
using System;
using System.Collections.Generic;
using Weldaro.Definitions;
using Weldaro;
using System.Media;
using System.IO;
using tppcli.Properties;
using System.Threading.Tasks;
using System.Web;
using static Weldaro.baseEngine;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace tppcli
{
    public class PlaySound
    {

        /// <summary>
        /// 先物の名称を読み上げ
        /// </summary>
        /// <param name="futureKind"></param>
        /// <param name="sync"></param>
        public static void PlayFutureNameSound(Weldaro.Definitions.FutureKind futureKind, bool sync = false)
        {
            // Only these four futures kinds have a clip; any other kind plays nothing.
            var name = new Dictionary<FutureKind, string>() {
                {FutureKind.日経平均先物, "日経平均先物.wav" },
                {FutureKind.日経平均先物ミニ, "日経平均先物ミニ.wav" },
                {FutureKind.TOPIX先物, "トピックス先物.wav" },
                {FutureKind.グロース250先物, "グロース250先物.wav" },
            };


            if (name.ContainsKey(futureKind))
            {
                var fn = name[futureKind];
                // Paths are relative to the working directory: "wav/" is tried first, then
                // "additionalSound/" is used without a further existence check.
                var path = "wav/" + fn;
                if (File.Exists(path) == false)
                {
                    path = "additionalSound/" + fn;
                }
                try
                {

                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(path);
                    if (sync)
                    {
                        player.PlaySync();
                    }
                    else
                    {
                        // Load reads the file synchronously before asynchronous playback starts,
                        // so a load failure is thrown here and swallowed by the catch.
                        player.Load();
                        player.Play();
                    }
                }
                catch
                {

                }
            }


        }
        /// <summary>
        /// Looks for the clip in "wav/", then in "additionalSound/", and finally uses the name as
        /// given. The default is synchronous so that consecutive calls play one after another
        /// instead of cutting each other off.
        /// </summary>
        public static void Play(string _fn, bool sync = true)
        {
            var path = "wav/" + _fn;
            if (File.Exists(path) == false)
            {
                path = "additionalSound/" + _fn;
                if (File.Exists(path) == false)
                {
                    path = _fn;
                }
            }
            {

                try
                {

                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(path);
                    if (sync)
                    {
                        player.PlaySync();
                    }
                    else
                    {
                        player.Play();
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Speaks the order as a sequence of clips. A margin buy opening a 制度 position plays 買い,
        /// 制度, 信用, 新規. Each Play blocks until its clip ends, so a cancellation is only seen between
        /// clips and never stops a clip already playing.
        /// </summary>
        public static void PlayOrderDetailSound(Weldaro.Definitions.BaibaiKbn baibaiKbn, Weldaro.Definitions.Side side, Weldaro.Definitions.OpenClose openClose,
            Weldaro.Definitions.MarginKbn marginKbn, CancellationToken ct)
        {

            // Physical-delivery orders play a single clip and skip side, product and open/close
            // entirely.
            if (baibaiKbn == Weldaro.Definitions.BaibaiKbn.現引)
            {
                Play("現引.wav");
                return;
            }
            else if (baibaiKbn == Weldaro.Definitions.BaibaiKbn.現渡)
            {
                Play("現引.wav");
                return;
            }
            if (side == Weldaro.Definitions.Side.買)
            {
                Play("買い.wav");
            }
            else if (side == Weldaro.Definitions.Side.売)
            {
                Play("売り.wav");
            }
            if (ct.IsCancellationRequested)
            {
                return;
            }
            // Cash orders stop after the product clip, so no open/close clip follows.
            if (baibaiKbn == Weldaro.Definitions.BaibaiKbn.現物)
            {
                Play("現物.wav");
                return;
            }
            else if (baibaiKbn == Weldaro.Definitions.BaibaiKbn.信用)
            {
                // The margin-type clip comes before 信用 so the phrase reads, for example, 一般 信用.
                if (marginKbn == Weldaro.Definitions.MarginKbn.制度)
                {
                    Play("制度.wav");
                }
                else if (marginKbn == Weldaro.Definitions.MarginKbn.一般)
                {
                    Play("一般.wav");
                }
                else if (marginKbn == Weldaro.Definitions.MarginKbn.一日)
                {
                    Play("一日.wav");
                }
                if (ct.IsCancellationRequested)
                {
                    return;
                }
                Play("信用.wav");
            }
            else if (baibaiKbn == Weldaro.Definitions.BaibaiKbn.先物)
            {
                // Futures fall through to the open/close clip, as margin orders do.
                Play("先物.wav");
            }
            if (ct.IsCancellationRequested)
            {
                return;
            }
            if (openClose == Weldaro.Definitions.OpenClose.新規)
            {
                Play("新規.wav");
            }
            else if (openClose == Weldaro.Definitions.OpenClose.返済)
            {
                Play("返済.wav");
            }
        }

        /// <summary>
        /// The file name is built from the code and the stock's name as code_Name.wav. The method
        /// looks under ConfigDir first, then WavFileDir, and returns silently if the stock is
        /// unknown or neither file exists.
        /// </summary>
        public static void PlayStockNameSound(string code, bool sync = false)
        {
            var si = StockInfoManager.GetInstance().CommonFind(code);
            if (si == null)
            {
                return;
            }
            var _fn = Settings.Default.ConfigDir + "wav/" + code + "_" + si.Name + ".wav";
            if (File.Exists(_fn) == false)
            {
                _fn = Settings.Default.WavFileDir + "/" + code + "_" + si.Name + ".wav";
                if (File.Exists(_fn) == false)
                {
                    return;
                }
            }
            try
            {
                if (sync)
                {
                    SoundPlayer _player = new SoundPlayer(_fn);
                    _player.PlaySync();
                }
                else
                {

                    // Runs off the caller's thread and stops playback after ReadItemNameTime
                    // milliseconds. A value of 0 or below, or 5000 or above, is replaced by 1500,
                    // so a setting of 6000 plays for 1.5 seconds and 3000 plays for 3.
                    Task.Run(async () =>
                    {
                        SoundPlayer _player = new SoundPlayer(_fn);
                        _player.Play();
                        var time = Settings.Default.ReadItemNameTime;
                        if (time <= 0 || time >= 5000)
                        {
                            time = 1500;
                        }
                        await Task.Delay(time);
                        _player.Stop();
                        _player.Dispose(); //リソースを破棄
                    });
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Does nothing unless SoundWavFileDir is true. Futures go to PlayFutureNameSound. For
        /// stocks, an existing file is played with the same timed stop as PlayStockNameSound, and
        /// otherwise make is set so the name can be synthesized.
        /// </summary>
        public static void PlayItemNameSound(Weldaro.Definitions.ItemKind itemKind, Weldaro.Definitions.FutureKind futureKind, string code)
        {
            if (Settings.Default.SoundWavFileDir == false)
            {
                return;
            }
            if (itemKind == ItemKind.Future)
            {
                PlayFutureNameSound(futureKind);
                return;
            }
            var si = StockInfoManager.GetInstance().CommonFind(code);
            // make becomes true when the stock is unknown to CommonFind or when its file is in
            // neither folder.
            bool make = false;
            if (si == null)
            {
                make = true;
            }
            else
            {
                var _fn = Settings.Default.ConfigDir + "wav/" + code + "_" + si.Name + ".wav";
                if (File.Exists(_fn) == false)
                {
                    _fn = Settings.Default.WavFileDir + "/" + code + "_" + si.Name + ".wav";
                    if (File.Exists(_fn) == false)
                    {
                        make = true;
                    }
                }
                if (make == false)
                {
                    try
                    {

                        Task.Run(async () =>
                        {
                            SoundPlayer _player = new SoundPlayer(_fn);
                            _player.Play();
                            var time = Settings.Default.ReadItemNameTime;
                            if (time <= 0 || time >= 5000)
                            {
                                time = 1500;
                            }
                            await Task.Delay(time);
                            _player.Stop();
                            _player.Dispose(); //リソースを破棄
                        });
                    }
                    catch
                    {

                    }
                }
            }
            // Synthesis also requires MakeWavByVOICEVOX. A stock that CommonFind missed is looked
            // up again through Find with broker type なし before giving up.
            if (make && Settings.Default.MakeWavByVOICEVOX)
            {
                if (si == null)
                {
                    si = StockInfoManager.GetInstance().Find(baseBrokerManager.BrokerTypeArgument.なし, code);
                    if (si == null)
                    {
                        return;
                    }
                }

                Task.Run(() =>
                {
                    // The server works in two steps: audio_query turns the URL-encoded name into a
                    // query, and that query is posted as the JSON body to synthesis, which returns
                    // the WAV bytes. Both calls use speaker 0.
                    WindowsEngine engine = new WindowsEngine("utf-8", 15);
                    var text = HttpUtility.UrlEncode(si.Name);
                    var Url = $"http://localhost:{Settings.Default.VOICEVOXPort}/";
                    var query = engine.RawPost($"{Url}audio_query?speaker=0&text=" + text, "", null, false, true);

                    engine.ContentType = "application/json";
                    var json = engine.RawRawPost($"{Url}synthesis?speaker=0", query, null, false, false, false);

                    try
                    {
                        // The blocking .Result runs on the pool thread started above, not on the
                        // caller's thread.
                        using (var stream = json.Response.Content.ReadAsStreamAsync().Result)
                        {
                            MemoryStream ms = new MemoryStream();
                            stream.CopyTo(ms);

                            // The file is saved at the first path the lookups check, so the next
                            // request for this code and name plays the saved file instead of
                            // synthesizing again.
                            var _fn = Settings.Default.ConfigDir + "wav/" + code + "_" + si.Name + ".wav";
                            File.WriteAllBytes(_fn, ms.ToArray());

                            Task.Run(async () =>
                            {
                                SoundPlayer _player = new SoundPlayer(_fn);
                                _player.Play();
                                var time = Settings.Default.ReadItemNameTime;
                                if (time <= 0 || time >= 5000)
                                {
                                    time = 1500;
                                }
                                await Task.Delay(time);
                                _player.Stop();
                                _player.Dispose(); //リソースを破棄
                            });
                        }
                    }
                    catch
                    {

                    }

                });

            }
        }
    }

}
