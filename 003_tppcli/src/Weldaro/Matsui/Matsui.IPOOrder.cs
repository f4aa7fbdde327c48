/*
 * Submits and cancels IPO demand applications by driving the broker's HTML pages through the
 * shared engine and parsing each response with AngleSharp. Both methods fetch the page at the
 * order's Url, read the first form's action and post to it. Applying first posts the quantity,
 * checks for the confirmation page, then posts the trade password; cancelling posts the password
 * straight away. Success is detected by fixed text in the last response, otherwise the fourth
 * table row's text, or a fallback message, becomes the exception message.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using System;
using System.Collections;
using System.Net.Http;

namespace Weldaro.Matsui
{
    public partial class Matsui : Broker
    {
        // -------------------------------------------------------
        // IPO申込
        // -------------------------------------------------------

        public override string OpenIPOOrder(IPOOrder ipoorder)
        {
            string url = ipoorder.Url;
            // The order's Url is passed through MakeUrlWeb before the GET, as is each form action
            // read below.
            string strHtml = engine.RawGet(MakeUrlWeb(url), null, engine.OutputHtmlFlgFunc.Invoke(), true);

            var parser = new HtmlParser();
            IHtmlDocument document = parser.ParseDocument(strHtml);

            // Only the first form on the page is used; a page without one ends the flow with an
            // exception before anything is posted.
            IElement formElement = document.QuerySelector("form");
            if (formElement == null) throw new OpenIPOOrderException("IPO申込ページの取得に失敗しました。");

            string action = formElement.GetAttribute("action");
            url = MakeUrlWeb(action);

            // 申込フォーム送信
            var form1 = new Hashtable
            {
                ["commitFlg"]    = "true",
                ["orderPrc"]     = "",
                ["orderNari"]    = "1",
                ["orderNominal"] = ipoorder.Qty.ToString(),
                ["kakuBotton.x"] = "74",
                ["kakuBotton.y"] = "25",
            };

            ((WindowsEngine)engine).ContentType = "application/x-www-form-urlencoded";
            // The engine is cast to WindowsEngine so its ContentType can be switched to form
            // encoding for this post and set back to application/json afterwards.
            strHtml = engine.RawPost(url, form1, null, engine.OutputHtmlFlgFunc.Invoke(), true);
            ((WindowsEngine)engine).ContentType = "application/json";

            document =parser.ParseDocument(strHtml);

            // 需要申告確認ページの確認
            if (!strHtml.Contains("><B>需要申告確認</B>"))
            {
                // Reached when the confirmation heading text is absent; row index 3 is taken as
                // the site's message, so a page with no table or only three rows gets the generic
                // text.
                document = parser.ParseDocument(strHtml);
                var tbody = document.QuerySelector("table")?.QuerySelectorAll("tr");
                var mes=tbody!=null && tbody.Length >= 4
                    ? tbody[3].TextContent.Trim()
                    : "IPO申込に失敗しました。";
                throw new OpenIPOOrderException(mes);
            }

            // パスワード入力
            IElement confirmForm = document.QuerySelector("form");
            // The confirmation page's own form supplies the action for the password step.
            if (confirmForm == null)
                throw new OpenIPOOrderException("IPO申込確認ページの取得に失敗しました。");

            action = confirmForm.GetAttribute("action");
            url = MakeUrlWeb(action);

            // The password is escaped with Uri.EscapeDataString because it is concatenated into a
            // raw urlencoded body string rather than sent as a Hashtable.
            string pin = Uri.EscapeDataString(AccountSettingGetFunc.Invoke().TradePassword);
            string param = $"pinNo={pin}&torikeshiBotton.x=90&torikeshiBotton.y=9";

            ((WindowsEngine)engine).ContentType = "application/x-www-form-urlencoded";
            strHtml = engine.RawPost(url, param, null, engine.OutputHtmlFlgFunc.Invoke(), true);
            ((WindowsEngine)engine).ContentType = "application/json";

            // Only a response containing this acceptance text counts as success; any other page is
            // read for an error message the same way as above.
            if (strHtml.Contains("需要申告を受付けました"))
                return "IPOの申込が完了しました。";

            document = parser.ParseDocument(strHtml);
            var tbody2 = document.QuerySelector("table")?.QuerySelectorAll("tr");
            var mes2 = tbody2 != null && tbody2.Length >= 4
                ? tbody2[3].TextContent.Trim()
                : "IPO申込に失敗しました。";
            throw new OpenIPOOrderException(mes2);
        }

        // -------------------------------------------------------
        // IPOキャンセル
        // -------------------------------------------------------

        public override string CancelIPOOrder(IPOOrder ipoorder)
        {
            string url = ipoorder.Url;
            // Cancelling has no quantity step: the first form found on this page receives the
            // password post directly.
            string strHtml = engine.RawGet(MakeUrlWeb(url), null, engine.OutputHtmlFlgFunc.Invoke(), true);

            var parser = new HtmlParser();
            IElement formElement = parser.ParseDocument(strHtml).QuerySelector("form");
            if (formElement == null) throw new CancelIPOOrderException("IPOキャンセルページの取得に失敗しました。");

            string action = formElement.GetAttribute("action");
            url = MakeUrlWeb(action);

            string pin = Uri.EscapeDataString(AccountSettingGetFunc.Invoke().TradePassword);
            string param = $"pinNo={pin}&torikeshiBotton.x=90&torikeshiBotton.y=9";

            ((WindowsEngine)engine).ContentType = "application/x-www-form-urlencoded";
            strHtml = engine.RawPost(url, param, null, engine.OutputHtmlFlgFunc.Invoke(), true);
            ((WindowsEngine)engine).ContentType = "application/json";

            // The cancellation's success check uses its own acceptance text, and a failure throws
            // CancelIPOOrderException instead.
            if (strHtml.Contains("需要申告の取消を受付けました"))
                return "IPOの取消が完了しました。";

            var document = parser.ParseDocument(strHtml);
            var tbody = document.QuerySelector("table")?.QuerySelectorAll("tr");
            var mes=tbody != null && tbody.Length >= 4
                ? tbody[3].TextContent.Trim()
                : "IPOキャンセルに失敗しました。";
            throw new CancelIPOOrderException(mes);
        }
    }
}
