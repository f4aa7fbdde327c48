using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Weldaro
{
    /// <summary>
    /// ホスト設定 hostmap.txt (カレントディレクトリ、upurl.txt と同じ置き方)。
    /// 1行 "ホスト名 scheme://addr:port"、空行と # で始まる行は無視。
    /// 載っているホストのURLは scheme と authority を置き換える。ファイルが無ければそのまま。
    /// </summary>
    public static class HostMap
    {
        static readonly Lazy<Dictionary<string, Uri>> map = new Lazy<Dictionary<string, Uri>>(() =>
            !File.Exists("hostmap.txt") ? new Dictionary<string, Uri>() :
            File.ReadAllLines("hostmap.txt").Select(l => l.Trim()).Where(l => l != "" && !l.StartsWith("#"))
                .Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .ToDictionary(a => a[0].ToLowerInvariant(), a => new Uri(a[1]), StringComparer.OrdinalIgnoreCase));

        public static string Map(string url)
        {
            if (!map.Value.TryGetValue(new Uri(url).Host, out Uri to)) return url;
            int end = url.IndexOfAny(new[] { '/', '?', '#' }, url.IndexOf("://") + 3);
            return to.GetLeftPart(UriPartial.Authority) + (end < 0 ? "" : url.Substring(end));
        }
    }
}
