/*
 * Keeps a set of local files in step with a remote manifest by comparing SHA-256 hashes and
 * downloading only what is missing or different. UpdateFiles first finds the manifest, either from
 * a URL stored in a local text file or by asking a release-info endpoint for a base URL, then
 * deserializes it into the nested Json classes. It merges the requested file groups, hashes each
 * existing local copy with GetFileSha256, and passes every mismatch to DownloadFile one at a time.
 * DownloadFile streams into a temporary file, verifies its hash and only then replaces the real
 * file. Callers follow progress through optional IProgress reporters and can stop between chunks
 * with a CancellationToken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;

using Newtonsoft.Json;
using System.Security.Cryptography;

namespace Tppuplib
{
    /// <summary>
    /// Static holder for the updater; apart from the two location fields it keeps no state between
    /// calls, so UpdateFiles can be called repeatedly.
    /// </summary>
    public static class Tppuplib
    {
        /// <summary>
        /// A relative name, so it is looked up in the process's current working directory; when
        /// present and non-empty, its whole text is used as the direct URL of the manifest.
        /// </summary>
        private static string upurlFileName = "upurl.txt";
        /// <summary>
        /// Queried only when the local URL file is absent or empty; its JSON reply supplies a base
        /// URL, not the manifest itself.
        /// </summary>
        private static string RelinfoUrl = "http://update-server.example/tpp2/update/relinfo.json";

        public class JsonRelinfo
        {
            /// <summary>
            /// Base folder URL of the release; UpdateFiles appends "info/upinfo.json" to it.
            /// </summary>
            public string url { get; set; }
        }
        public class JsonUpinfo
        {
            /// <summary>
            /// Root of the manifest; if this is null, or the whole manifest is null, the check list
            /// is empty and the update ends as a successful no-op.
            /// </summary>
            public JsonFileAttribute upfiles { get; set; }
        }
        public class JsonFileAttribute
        {
            /// <summary>
            /// Each list is merged into the check list only when the matching want flag passed to
            /// UpdateFiles is true; a missing list counts as empty.
            /// </summary>
            public List<JsonUpinfoItem> mainFiles { get; set; }
            public List<JsonUpinfoItem> updaterFiles { get; set; }
            public List<JsonUpinfoItem> wavFiles { get; set; }
        }
        public class JsonUpinfoItem
        {
            /// <summary>
            /// Expected SHA-256 in hex, compared by exact string match against GetFileSha256's
            /// lowercase output, so the manifest must use lowercase letters for a match.
            /// </summary>
            public string hash { get; set; }
            public string url { get; set; }
            /// <summary>
            /// Path relative to the download folder, joined by plain concatenation; it may contain
            /// subfolders, which DownloadFile creates.
            /// </summary>
            public string dest { get; set; }
        }

        /// <summary>
        /// ファイルのSHA256値を返します
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static string GetFileSha256(string filePath)
        {
            using (FileStream fs = File.OpenRead(filePath))
            using (SHA256 sha256 = SHA256.Create())
            {
                // Reads the whole file through the stream; an unreadable or locked file throws
                // here, which UpdateFiles treats as needing a download.
                byte[] hash = sha256.ComputeHash(fs);

                StringBuilder sb = new StringBuilder();
                foreach (byte bt in hash)
                {
                    // "x2" gives two lowercase hex digits per byte, so 0x0A becomes "0a" and the
                    // 32-byte digest becomes a 64-character string.
                    sb.Append(bt.ToString("x2"));
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// ファイルカウント情報表示用文字列整形
        /// </summary>
        /// <param name="index">番号</param>
        /// <param name="max">最大値</param>
        /// <returns></returns>
        public static string FormatCountString(int index, int max)
        {
            // Each number is right-aligned to width 2, so (3, 12) gives "[  3 / 12 ]"; wider
            // numbers are not cut.
            return String.Format("[ {0,2} / {1,2} ]", index, max);
        }

        /// <summary>
        /// ファイルを更新
        /// </summary>
        /// <param name="wantMainFiles"></param>
        /// <param name="wantUpdaterFiles"></param>
        /// <param name="wantWavFiles"></param>
        /// <returns>成否</returns>
        public static bool UpdateFiles(
            string downLoadDestPath,
            bool wantMainFiles,
            bool wantUpdaterFiles,
            bool wantWavFiles,
            IProgress<string> printInfoFunc = null,
            IProgress<string> printFileCountFunc = null,
            IProgress<string> printFileSizeFunc = null,
            IProgress<UpdateFilesProgressArgument> progressBarFunc = null,
            string targetFileName = "",
            string excludeFileName = "",
            CancellationToken cancelToken = new CancellationToken()
         )
        {
            // Stays null if the manifest body deserializes to null; the null-conditional reads
            // below then give empty lists.
            JsonUpinfo upInfo = null;

            // 更新情報取得クライアント
            WebClient webClient = new WebClient();
            // Used by DownloadString to decode the release info and manifest text.
            webClient.Encoding = Encoding.UTF8;

            // 更新情報取得先が外部ファイルに記載されている場合はそこから取得
            try
            {
                // <待機文字列表示>
                if (printInfoFunc != null)
                {
                    printInfoFunc.Report("更新情報取得中...");
                }

                // 外部ファイルから更新情報取得先を取得
                string upUrl = "";
                if (File.Exists(upurlFileName))
                {
                    // The file is read as Shift_JIS and its content is used unchanged as the
                    // manifest URL; an empty file falls through to the release-info lookup.
                    upUrl = File.ReadAllText(upurlFileName, Encoding.GetEncoding("Shift_JIS"));
                }

                if (upUrl == "")
                {
                    // アップデート情報取得先を調査
                    string info = webClient.DownloadString(RelinfoUrl);
                    // A body of "null" deserializes to null, so the fallback object sends that
                    // case to the url null check instead of throwing here.
                    JsonRelinfo target = JsonConvert.DeserializeObject<JsonRelinfo>(info) ?? new JsonRelinfo();

                    // Any exception thrown in this try block, including this one, is caught by the
                    // catch below, which reports the failure again and throws a new Exception, so
                    // callers see only that message.
                    if (target.url == null)
                    {
                        // <待機文字列表示も消す>
                        if (printInfoFunc != null)
                        {
                            printInfoFunc.Report("更新情報の取得に失敗しました");
                        }
                        // 取得失敗なのでアップデートしない
                        throw new Exception("更新情報の取得に失敗しました");
                    }

                    string targetUrl = target.url;

                    // URL末尾に/つけて結合
                    if (targetUrl == "")
                    {
                        //更新情報が空だったら失敗なので例外で抜ける
                        throw new Exception("更新情報のURLが存在しませんでした。");
                    }
                    if (!targetUrl.EndsWith("/"))
                    {
                        targetUrl += "/";
                    }
                    targetUrl += "info/upinfo.json";

                    // 取得先から更新情報取得
                    string jString = webClient.DownloadString(targetUrl);
                    upInfo = JsonConvert.DeserializeObject<JsonUpinfo>(jString);
                }
                else
                {
                  // 取得先から更新情報取得
                  string jString = webClient.DownloadString(upUrl);
                  // Here the stored URL points at the manifest itself, so nothing is appended.
                  upInfo = JsonConvert.DeserializeObject<JsonUpinfo>(jString);
                }
            }
            catch
            {
                // <待機文字列表示も消す>
                if (printInfoFunc != null)
                {
                    // Network, parse and missing-URL failures all end here; for these UpdateFiles
                    // throws rather than returning false.
                    printInfoFunc.Report("更新情報の取得に失敗しました");
                }

                //更新情報失敗なので例外で抜ける
                throw new Exception("更新情報の取得に失敗しました");
            }

            // フォルダパスであれば、パスの末尾に「\」通しておく
            if (!downLoadDestPath.EndsWith("\\"))
            {
                // Destination paths are built by concatenation, so "C:\App" and "data\a.wav"
                // become "C:\App\data\a.wav"; without the trailing separator the two names would
                // run together.
                downLoadDestPath += "\\";
            }

            //ダウンロード対象リスト作成
            List<JsonUpinfoItem> targetList = new List<JsonUpinfoItem>();

            // <処理内容文字列表示>
            if (printInfoFunc != null)
            {
                printInfoFunc.Report("更新ファイル検索中...");
            }


            // 調査カウント初期化
            int fileCount = 0;

            // ダウンロード対象ファイルリスト作成
            List<JsonUpinfoItem> checkUpinfoList = new List<JsonUpinfoItem>();
            if (wantMainFiles)
            {
                // Groups are added in the order main, updater, wav, which fixes the download
                // order; an item listed in two groups appears twice in the check list.
                checkUpinfoList.AddRange(upInfo?.upfiles?.mainFiles ?? Enumerable.Empty<JsonUpinfoItem>());
            }
            if (wantUpdaterFiles)
            {
                checkUpinfoList.AddRange(upInfo?.upfiles?.updaterFiles ?? Enumerable.Empty<JsonUpinfoItem>());
            }
            if (wantWavFiles)
            {
                checkUpinfoList.AddRange(upInfo?.upfiles?.wavFiles ?? Enumerable.Empty<JsonUpinfoItem>());
            }

            // ファイルごとの更新チェック
            foreach (JsonUpinfoItem item in checkUpinfoList)
            {
                // <調査カウント表示>
                if (printFileCountFunc != null)
                {
                    // The counter advances only when this reporter is present, because nothing
                    // else uses it; the third of twelve items reports "3 / 12".
                    printFileCountFunc.Report(string.Format("{0} / {1}", ++fileCount, checkUpinfoList?.Count ?? 0));
                }

                // 存在しない場合はリストへ追加
                if (!File.Exists(downLoadDestPath + item.dest))
                {
                    // A missing file is queued without hashing.
                    targetList.Add(item);
                    continue;
                }

                // 更新チェック
                string HashStr = "";
                try
                {
                    HashStr = GetFileSha256(downLoadDestPath + item.dest);
                }
                catch
                {
                    // 取得に失敗している場合はリストへ追加
                    targetList.Add(item);
                    // An existing file that cannot be read is treated as outdated and queued.
                    continue;
                }

                // ハッシュ値が一致しない場合はリストへ追加
                if (item.hash != HashStr)
                {
                    // Files whose hash already matches are left untouched and never downloaded.
                    targetList.Add(item);
                }
            }

            // ダウンロード対象ファイルが無い場合は終了
            if (targetList.Count == 0)
            {
                // Having nothing to download counts as success, and in this case no completion
                // message is reported.
                return true;
            }


            // 対象数カウント初期化
            int count = 0;

            // ダウンロード処理へ
            foreach (JsonUpinfoItem target in targetList)
            {
                // キャンセルされてたら終了
                if (cancelToken.IsCancellationRequested)
                {
                    // Checked before each file. If DownloadFile sees a cancel, it returns
                    // normally, and the run then stops here on the next pass or at the check after
                    // the loop.
                    if (printInfoFunc != null)
                    {
                        printInfoFunc.Report("キャンセルされました");
                    }
                    return false;
                }

                // ダウンロードのためにファイル名を取っておく
                string filename = Path.GetFileName(target.dest.Trim());

                // ダウンロード先指定
                try
                {
                    // 今からダウンロードするファイル名を表示
                    if (printInfoFunc != null)
                    {
                        printInfoFunc.Report(String.Format("{0} をダウンロード中...", target.dest));
                    }

                    // 対象件数を表示
                    if (printFileCountFunc != null)
                    {
                        // count starts at 0 and rises only after a download succeeds, so the first
                        // file shows "[  0 / N ]", the number of files already finished.
                        printFileCountFunc.Report(FormatCountString(count, targetList?.Count ?? 0));
                    }

                    // ダウンロード
                    DownloadFile(
                        target.url,
                        downLoadDestPath + target.dest,
                        target.hash,
                        printInfoFunc,
                        printFileCountFunc,
                        printFileSizeFunc,
                        progressBarFunc,
                        cancelToken
                     );

                }
                catch (WebException)
                {
                    // Hash mismatches also arrive as WebException, so one bad file stops the whole
                    // run with false; files replaced earlier stay replaced. Other exceptions, such
                    // as I/O errors, propagate to the caller.
                    if (printInfoFunc != null)
                    {
                        printInfoFunc.Report("ダウンロード失敗");
                    }
                    return false;
                }

                // 次の対象へ
                count++;
            }

            // キャンセルされてたら終了
            if (cancelToken.IsCancellationRequested)
            {
                // Needed because DownloadFile returns normally on cancel, so a cancel during the
                // last file would otherwise be reported as complete.
                if (printInfoFunc != null)
                {
                    printInfoFunc.Report("キャンセルされました");
                }
                return false;
            }

            // ダウンロードの終了
            if (printInfoFunc != null)
            {
                // Reached only when every queued file was downloaded and verified.
                printInfoFunc.Report("更新完了");
            }

            // ダウンロード成功
            return true;
        }

        /// <summary>
        /// ファイルのダウンロード
        /// </summary>
        /// <param name="url">ダウンロード元</param>
        /// <param name="local">ダウンロード先</param>
        /// <param name="hash">更新情報のSHA256値</param>
        /// <param name="printInfoFunc"></param>
        /// <param name="printFileCountFunc"></param>
        /// <param name="printFileSizeFunc"></param>
        /// <param name="progressBarFunc"></param>
        private static void DownloadFile(
            string url,
            string local,
            string hash,
            IProgress<string> printInfoFunc = null,
            IProgress<string> printFileCountFunc = null,
            IProgress<string> printFileSizeFunc = null,
            IProgress<UpdateFilesProgressArgument> progressBarFunc = null,
            CancellationToken cancelToken = default
         )
        {
            // 一時ファイル名
            string tmpFile = local + ".temp";

            // ダウンロード先フォルダ存在しなかったら作っておく
            string dlFolder = System.IO.Path.GetDirectoryName(local);
            // An empty directory name means the path has no folder part; CreateDirectory also
            // builds any missing parent folders.
            if (dlFolder != "" && !File.Exists(dlFolder))
            {
                Directory.CreateDirectory(dlFolder);
            }

            // ファイルダウンロード準備
            HttpWebRequest httpWebReq = (HttpWebRequest)WebRequest.Create(url);
            // GetResponse throws WebException for HTTP error statuses and connection failures,
            // which UpdateFiles turns into a false result.
            HttpWebResponse httpWebRes = (HttpWebResponse)httpWebReq.GetResponse();
            Stream httpResStream = httpWebRes.GetResponseStream();
            // Writing into local + ".temp" keeps the existing file intact until the download is
            // verified; File.Create empties any leftover temp file.
            FileStream fs = File.Create(tmpFile); //上書きしとく
            // The finally block closes the response, its stream and the file on every exit,
            // including a cancel or a read error.
            try
            {

            // ファイルサイズ取得
            int filesize = (int)httpWebRes.ContentLength;

            // <進捗バー設定>
            if (progressBarFunc != null)
            {
                // ContentLength is -1 when the server sends no length, so MaxValue can be -1, and
                // the KB total below then shows 0.
                progressBarFunc.Report(new Tppuplib.UpdateFilesProgressArgument() {
                    Value = 0,
                    MaxValue = filesize
                });
            }

            // バッファ設定
            byte[] bytes = new byte[1048576];

            // ダウンロードサイズカウント初期化
            int downSize = 0;

            // ダウンロード開始
            while (true)
            {
                // キャンセルチェック
                if (cancelToken.IsCancellationRequested)
                {
                    // Clean up.
                    httpResStream.Close();
                    fs.Close();

                    // ダウンロードファイル削除
                    if (File.Exists(tmpFile))
                    {
                        File.Delete(tmpFile);
                    }

                    // Returns without an exception and without touching the real file, so the
                    // caller must check the token itself to learn of the cancel.
                    return;
                }

                // ダウンロード処理
                int size = httpResStream.Read(bytes, 0, bytes.Length);
                // Read returns 0 only at the end of the response, which ends the loop; a short
                // read just writes fewer bytes.
                if (size == 0)
                {
                    break;
                }

                // ファイルへ書き込む
                fs.Write(bytes, 0, size);

                // カウンタ加算
                downSize += size;

                // プログレスバー表示
                if (progressBarFunc != null)
                {
                    progressBarFunc.Report(new Tppuplib.UpdateFilesProgressArgument()
                    {
                        Value = downSize,
                        MaxValue = filesize
                    });
                }

                // サイズ表示
                if (printFileSizeFunc != null)
                {
                    // Integer division rounds down, so 1,536,000 bytes shows as 1500KB.
                    printFileSizeFunc.Report(String.Format("{0}KB / {1}KB", downSize / 1024, filesize / 1024));
                }
            }

            // Clean up.
            httpResStream.Close();
            fs.Close();
            }
            finally
            {
                httpResStream.Close();
                fs.Close();
                httpWebRes.Close();
            }


            // ハッシュ値が一致しない場合は既存ファイルを残して失敗
            if (GetFileSha256(tmpFile) != hash)
            {
                // Removing the bad temp file leaves the previous local file, if any, in place.
                File.Delete(tmpFile);
                // Thrown as WebException so that UpdateFiles handles a corrupt download the same
                // way as a network failure.
                throw new WebException("ハッシュ値が一致しません");
            }

            // ダウンロード成功。既存ファイルに上書き。
            if (File.Exists(local))
            {
                // File.Move does not overwrite, so the old file has to be deleted first; between
                // the delete and the move, the file is briefly absent.
                File.Delete(local);
            }

            // Rename
            System.IO.File.Move(tmpFile, local);
        }

        /// <summary>
        /// Progress payload for a progress bar: Value holds the bytes received so far and MaxValue
        /// holds the response's content length.
        /// </summary>
        public class UpdateFilesProgressArgument
        {
            public int Value { get; set; }
            /// <summary>
            /// Nullable, though DownloadFile always sets it.
            /// </summary>
            public int? MaxValue { get; set; }
        }
    }
}
