using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Weldaro
{
    /// <summary>
    /// 注文一覧などの崩れたHTMLを文字列のまま辿る簡易ノード。
    /// Text は開始タグの後から対応する終了タグの前までの生のHTML(終了タグが無ければ親の末尾まで)
    /// </summary>
    public class HtmlNode
    {
        public class AttrCollection : Dictionary<string, string>
        {
            public AttrCollection() : base(System.StringComparer.OrdinalIgnoreCase) { }
            // 無い属性は null
            public new string this[string name] { get => TryGetValue(name, out string v) ? v : null; set => base[name] = value; }
        }

        readonly string html;
        readonly string startTag;

        public HtmlNode(string html) : this(html, "") { }

        HtmlNode(string html, string startTag)
        {
            this.html = html;
            this.startTag = startTag;
        }

        public string Text => html;

        public AttrCollection Attr
        {
            get
            {
                AttrCollection ret = new AttrCollection();
                foreach (Match m in Regex.Matches(startTag, @"\s([^\s=/>]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?"))
                    ret[m.Groups[1].Value] = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
                return ret;
            }
        }

        // このノード直下にある tag 要素(入れ子の同名タグは含めない)と、その終了位置
        IEnumerable<(HtmlNode node, int end)> Elements(string tag)
        {
            Regex tags = new Regex(@"<(/?)" + Regex.Escape(tag) + @"(?=[\s>/])[^>]*>", RegexOptions.IgnoreCase);
            Match m = tags.Match(html);
            while (m.Success)
            {
                if (m.Groups[1].Value != "") { m = m.NextMatch(); continue; }
                Match start = m;
                int depth = 1;
                for (m = m.NextMatch(); m.Success; m = m.NextMatch())
                    if ((depth += m.Groups[1].Value == "" ? 1 : -1) == 0) break;
                int innerEnd = m.Success ? m.Index : html.Length;
                int end = m.Success ? m.Index + m.Length : html.Length;
                yield return (new HtmlNode(html.Substring(start.Index + start.Length, innerEnd - start.Index - start.Length), start.Value), end);
                if (m.Success) m = m.NextMatch();
            }
        }

        public IEnumerable<HtmlNode> EachBlock(string tag) => Elements(tag).Select(e => e.node);

        public HtmlNode First(string tag) => Nth(tag, 1);

        // n は1から
        public HtmlNode Nth(string tag, int n) => Elements(tag).Skip(n - 1).Select(e => e.node).FirstOrDefault();

        // n番目の tag 要素の後ろ側
        public HtmlNode NthTailer(string tag, int n) => Elements(tag).Skip(n - 1).Select(e => new HtmlNode(html.Substring(e.end))).FirstOrDefault();

        public bool TagExist(string tag, int n = 1) => Elements(tag).Skip(n - 1).Any();
    }
}
