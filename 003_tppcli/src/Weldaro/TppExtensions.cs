/*
 * Extension helpers used by the broker code. They pull hidden inputs and delimited text out of
 * HTML, build and parse form-encoded bodies, and convert strings to numbers while tolerating bad
 * input. Others roll position details up into summaries, flatten HTML tables that use rowspan, and
 * list every cookie in a CookieContainer. The number parsers all return zero instead of throwing.
 * Both shorter GetTagText overloads delegate to the ref overload, which does the search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AngleSharp.Dom;
using System.Text.RegularExpressions;
using System.Web;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Cookie = System.Net.Cookie;
using CookieContainer = System.Net.CookieContainer;
using System.Net;

namespace Weldaro
{
    public static class TppExtensions
    {
        /// <summary>
        /// Casts the first element with that name to an input, so a non-input element throws
        /// InvalidCastException. When nothing matches, the result is an empty string.
        /// </summary>
        public static string GetValueByName(this IHtmlDocument document, string name)
        {
            var list = document.GetElementsByName(name);
            if (list.Length > 0)
            {
                return ((IHtmlInputElement)list[0]).Value;
            }
            return "";
        }
        /// <summary>
        /// Returns the text between header and footer found from init_pos on, or an empty string.
        /// </summary>
        public static string GetTagText(this string str, string header, string footer, int init_pos)
        {
            string outStr = "";
            str.GetTagText(ref outStr, header, footer, init_pos);

            return outStr;
        }
        public static string GetTagText(this string str, string header, string footer)
        {
            return str.GetTagText(header, footer, 0);
        }
        /// <summary>
        /// Matches literal markup, so the value is found only when type, name and value appear in
        /// that order with double quotes.
        /// </summary>
        public static string GetHiddenText(this string src, string name, int init_pos = 0)
        {
            string FormHeader = "<input type=\"hidden\" name=\"" + name + "\" value=\"";
            string FormFooter = "\"";
            return (src.GetTagText(FormHeader, FormFooter, init_pos));
        }
        /// <summary>
        /// Inputs without a name are skipped, and a later duplicate name overwrites an earlier one.
        /// </summary>
        public static Hashtable GetHiddens(this IHtmlDocument doc)
        {
            var nodes = doc.QuerySelectorAll("input[type='hidden']");
            Hashtable ret = new Hashtable();
            foreach (var node in nodes)
            {
                string v = node.GetAttribute("Value");
                string n = node.GetAttribute("Name");
                if (n != null) ret[n] = v;
            }

            return ret;
        }
        /// <summary>
        /// With encFlg, the value is cut from the raw outer HTML by regex and URL-encoded in the
        /// given encoding; an input whose markup has no double-quoted value is left out.
        /// </summary>
        public static Hashtable GetHiddens(this IElement doc, bool encFlg = false, string encoding = "Shift_JIS")
        {
            var nodes = doc.QuerySelectorAll("input[type='hidden']");
            Hashtable ret = new Hashtable();
            foreach (var node in nodes)
            {
                if (encFlg)
                {
                    // エンコード時はAngleSharpを使用すると日本語がエンコードされないのでhtmlタグをマッチさせて無理やり取得
                    string v = node.GetAttribute("Value");
                    string n = node.GetAttribute("Name");
                    Match m = Regex.Match(node.OuterHtml, "value\\s*=\\s*\"([^\"]*)\"");
                    if(m.Success)
                    {
                        if (n != null) ret[n] = HttpUtility.UrlEncode(m.Groups[1].Value, Encoding.GetEncoding(encoding));
                    }
                }
                else
                {
                    string v = node.GetAttribute("Value");
                    string n = node.GetAttribute("Name");
                    if (n != null) ret[n] = v;
                }
            }

            return ret;
        }

        /// <summary>
        /// Adds '&amp;' only when the body is non-empty. Only the value is URL-encoded; the name
        /// goes in verbatim. For example, "a=1" with b and "x y" gives "a=1&amp;b=x+y".
        /// </summary>
        public static string MakeRequestBody(this string src, string name, string value)
        {
            if (src.Length > 0) src += "&";
            string encoded_passwordN = HttpUtility.UrlEncode(value);
            return src + name + "=" + encoded_passwordN;
        }
        public static string MakeRequestBody(this string src, string name, int value)
        {
            if (src.Length > 0) src += "&";
            return src + name + "=" + value.ToString();
        }

        /// <summary>
        /// The value is formatted by decimal.ToString, which uses the current culture.
        /// </summary>
        public static string MakeRequestBody(this string src, string name, decimal value)
        {
            if (src.Length > 0) src += "&";
            return src + name + "=" + value.ToString();
        }

        /// <summary>
        /// Splits on '&amp;', and on '=' only once, so "a=b=c" yields key a with value "b=c". A
        /// pair without '=' gets an empty value, and a repeated key keeps its last value.
        /// </summary>
        public static Hashtable ParseQueryStringToHashtable(this string queryString)
        {
            Hashtable hashtable = new Hashtable();

            if (string.IsNullOrEmpty(queryString))
                return hashtable;

            var pairs = queryString.Split('&');
            foreach (var pair in pairs)
            {
                var kv = pair.Split(new[] { '=' }, 2);
                var key = HttpUtility.UrlDecode(kv[0]);
                var value = kv.Length > 1 ? HttpUtility.UrlDecode(kv[1]) : string.Empty;

                if (key != null)
                    hashtable[key] = value;
            }

            return hashtable;
        }

        /// <summary>
        /// Returns the index where the text starts, or -1 when header or footer is absent, with
        /// outStr left empty. For "x&lt;b&gt;hi&lt;/b&gt;" with header "&lt;b&gt;" and footer
        /// "&lt;/b&gt;", outStr is "hi" and the result is 4.
        /// </summary>
        public static int GetTagText(this string str, ref string outStr, string header, string footer, int init_pos)
        {
            outStr = "";
            int beginpos = str.IndexOf(header, init_pos);
            if (beginpos >= 0)
            {
                int endpos = str.IndexOf(footer, beginpos + header.Length);
                if (endpos >= 0)
                {
                    outStr = str.Substring(beginpos + header.Length,
                        endpos - beginpos - header.Length);
                    return beginpos + header.Length;
                }

            }
            return -1;
        }
        /// <summary>
        /// Trims commas, whitespace and parentheses from both ends and removes inner commas, so
        /// "(1,234)" parses as 1234 rather than as a negative. Null or unparsable input gives 0.
        /// </summary>
        public static uint ToUint(this string src)
        {
            if (src == null) return 0;
            char[] excTrim = new char[] { ',', '\n', '\r', '\t', ' ', '(', ')' };
            src = src.Trim(excTrim).Replace(",", "");
            uint ret;
            if (uint.TryParse(src, out ret) == false)
            {
                return 0;
            }
            return ret;
        }
        /// <summary>
        /// Same cleanup as ToUint. '-' is not trimmed, so "-1,500" gives -1500; values out of int
        /// range give 0.
        /// </summary>
        public static int ToInt(this string src)
        {
            if (src == null) return 0;
            char[] excTrim = new char[] { ',', '\n', '\r', '\t', ' ', '(', ')' };
            src = src.Trim(excTrim).Replace(",", "");
            int ret;
            if (int.TryParse(src, out ret) == false)
            {
                return 0;
            }
            return ret;
        }
        /// <summary>
        /// double.TryParse without a provider follows the current culture's separators.
        /// </summary>
        public static double ToDouble(this string src)
        {
            if (src == null) return 0.0;
            char[] excTrim = new char[] { ',', '\n', '\r', '\t', ' ', '(', ')' };
            src = src.Trim(excTrim).Replace(",", "");
            double ret;
            if (double.TryParse(src, out ret) == false)
            {
                return 0.0;
            }
            return ret;
        }

        public static decimal ToDecimal(this string src)
        {
            if (src == null) return 0;
            char[] excTrim = new char[] { ',', '\n', '\r', '\t', ' ', '(', ')' };
            src = src.Trim(excTrim).Replace(",", "");
            decimal ret;
            if (decimal.TryParse(src, out ret) == false)
            {
                return 0;
            }
            return ret;
        }

        public static Int64 ToLong(this string src)
        {
            if (src == null) return 0;
            char[] excTrim = new char[] { ',', '\n', '\r', '\t', ' ', '(', ')' };
            src = src.Trim(excTrim).Replace(",", "");
            Int64 ret;
            if (Int64.TryParse(src, out ret) == false)
            {
                return 0;
            }
            return ret;
        }

        /// <summary>
        /// 999 gives floor(2.9996)+1 = 3 and 1000 gives 4. Zero is handled separately because
        /// Log10(0) is negative infinity.
        /// </summary>
        public static int Digit(int num)
        {
            if (num == 0) return 1;
            return (int)Math.Log10(num) + 1;
        }

        /// <summary>
        /// Only the character at index no is upper-cased, and an index past the end returns the
        /// string unchanged. A call with no argument binds to string's own ToUpper instead, so this
        /// helper runs only when no is passed.
        /// </summary>
        public static string ToUpper(this string self, int no = 0)
        {
            if (no >= self.Length)
            {
                return self;
            }
            var ca = self.ToCharArray();
            char upper = char.ToUpper(ca[no]);
            ca[no] = upper;
            return new string(ca);
        }
        /// <summary>
        /// Keys and values are joined without encoding, so they must already be encoded. The order
        /// follows Hashtable enumeration, which is unspecified.
        /// </summary>
        public static string MakeQueryString(this Hashtable vals)
        {
            string ret = "";
            bool isAppend = false;
            foreach (string key in vals.Keys)
            {
                if (isAppend == false)
                {
                    isAppend = true;
                    ret += string.Format("{0}={1}", key, vals[key]);
                }
                else
                {
                    ret += string.Format("&{0}={1}", key, vals[key]);
                }

            }
            return ret;
        }
        /// <summary>
        /// Rolls each position's details up into totals and a quantity-weighted price. Details of
        /// 100 at 500 and 300 at 520 give (50,000 + 156,000) / 400 = 515.
        /// </summary>
        public static void SetPositionSummaryFromDetail(this Broker.PositionCollection ret)
        {
            foreach (var position in ret)
            {
                int q = 0;
                decimal p = 0;
                Int64 f = 0;
                int r = 0;
                int delq = 0;
                // TradeDay takes the earliest detail date before now, and ExpireDay the earliest
                // expiry. With no details they stay now and MaxValue, and Price is 0.
                DateTime minDate = DateTime.Now;
                DateTime maxDate = DateTime.MaxValue;
                foreach (var detail in position.Details)
                {
                    q += detail.Qty;
                    p += detail.Qty * detail.Price;
                    f += detail.ProfitAndLoss;
                    r += detail.Expenses;
                    delq += detail.OrderedQty;
                    if (detail.TradeDay < minDate)
                    {
                        minDate = detail.TradeDay;
                    }
                    if (detail.ExpireDay < maxDate)
                    {
                        maxDate = detail.ExpireDay;
                    }
                }

                position.Price = q != 0 ? p / q : 0;
                position.TradeDay = minDate;    // 約定日
                position.ExpireDay = maxDate;   // 返済期日
                position.OrderedQty = delq;     // 決済注文中数量
                position.Expenses = r;          // 諸経費
                position.ProfitAndLoss = f;     // 評価損益
                position.Qty = q;
                // A fraction, not a percentage: LastTrade 540 against a price of 515 gives 25/515,
                // about 0.0485. A zero price gives 0.
                position.ProfitAndLossPer = position.Price != 0 ? (position.LastTrade - position.Price) / position.Price : 0;
            }
        }

        /// <summary>
        /// Returns one list of cells per row after the first, filling in cells covered by a rowspan
        /// so each row keeps its width. Spans are assumed to be in the leading columns, because
        /// carried cells are inserted at the front. Example: a row of A with rowspan 2 and B, then
        /// a row of C, gives [A, B] and [A, C]. Null input returns null.
        /// </summary>
        public static List<List<IElement>> HtmlTableParser(this IElement table)
        {
            if (table == null) return null;
            List<List<IElement>> ret = new List<List<IElement>>();
            var trs = table.QuerySelectorAll(":scope > tbody > tr");
            List<int> excRowsp = new List<int>();
            foreach (var tr in trs)
            {
                if (tr == trs.First()) continue;
                var cels = tr.QuerySelectorAll("td");
                if (cels != null && cels.Length > 0)
                {
                    List<IElement> row = new List<IElement>();
                    ret.Add(row);
                    // Copies the cell at the same leading index from the row above for each span
                    // still open.
                    for (int i = 0; i < excRowsp.Count; i++)
                    {
                        row.Add(ret[ret.Count - 2][i]);
                    }

                    for (int i = 0; i < cels.Length; i++)
                    {
                        int rowsp = 1;
                        var cel = cels[i];
                        if( cel.HasAttribute("rowspan"))
                        {
                            rowsp = cel.GetAttribute("rowspan").ToInt();
                        }
                        if (rowsp > 1)
                        {
                            excRowsp.Add(rowsp);
                        }
                        row.Add(cel);
                    }
                    // Counts every open span down, including ones opened in this row, and drops
                    // those that reach zero.
                    for (int i = 0; i < excRowsp.Count; i++)
                    {
                        excRowsp[i]--;
                    }
                    excRowsp.RemoveAll(x => x.Equals(0));
                }
            }
            return ret;
        }
/// <summary>
/// Reads CookieContainer's private m_domainTable, then each entry's private m_list, by reflection
/// to gather cookies across all domains. Where those field names do not exist, GetField returns
/// null and a NullReferenceException follows.
/// </summary>
public static IEnumerable<Cookie> GetAllCookies(this CookieContainer cookieContainer)
{
    List<Cookie> allCookies = new List<Cookie>();
    var table = (Hashtable)cookieContainer.GetType().GetField("m_domainTable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(cookieContainer);

    foreach (var key in table.Keys)
    {
        System.Collections.IDictionary cookies =
            table[key].GetType().GetField("m_list", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                      .GetValue(table[key]) as System.Collections.IDictionary;

        foreach (var cookieKey in cookies.Keys)
        {
            var cc = cookies[cookieKey] as CookieCollection;
            
            foreach (Cookie cookie in cc)
            {
                allCookies.Add(cookie);
            }
        }
    }

    return allCookies;
}

        // ログ用: 公開プロパティを "名前:値" で並べる
        public static string ToStringReflection(this object obj)
        {
            // A null property value prints as nothing after the colon; an indexed property makes
            // GetValue throw.
            return string.Join(" ", obj.GetType().GetProperties().Select(p => p.Name + ":" + p.GetValue(obj)));
        }
        /// <summary>
        /// Encode turns text into bytes with the chosen encoding before Base64, and Decode reverses
        /// this, so both sides must name the same encoding. Invalid Base64 makes Decode throw
        /// FormatException.
        /// </summary>
        public class MyBase64str
        {
            private Encoding enc;

            public MyBase64str(string encStr)
            {
                enc = System.Text.Encoding.GetEncoding(encStr);
            }
            public string Encode(string str)
            {
                return Convert.ToBase64String(enc.GetBytes(str));
            }

            public string Decode(string str)
            {
                return enc.GetString(Convert.FromBase64String(str));
            }
        }
    }
}
