/*
 * Handles the outcome of every broker command on the main form, branching on the runtime type of
 * the result. Failures that carry an IntentionalException subclass become an error log line, often
 * with an error sound, a saved copy of a failed new order, or a login or authentication window.
 * Any other failure goes to the exception log. Successes update the matching panel or queue
 * follow-up commands on brokerManager, and the results of those commands come back through this
 * same handler, so one result can start a chain of loads. After the branch, the command's own
 * success or failure callback runs, unless a branch has returned early.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Weldaro;

namespace tppcli
{

    public partial class Form1
    {
        /// <summary>
        /// Result types are tested in one if/else chain, so only the first matching branch runs.
        /// Some tests use exact GetType() equality, which ignores derived types; the others use
        /// 'is', which also matches derived types, so branch order matters when moving or adding
        /// cases.
        /// </summary>
        private void CommandResult(baseBrokerManager.BrokerTypeArgument brokerType, baseBrokerManager.Command command, baseBrokerManager.CommandResult result)
        {

            // Shared post-login step, used both for a plain login success and after a successful
            // second factor for the brokers that continue straight on. It runs the broker's own
            // login hook first and then queues the initial loads on that broker's command queue,
            // from summary first to IPO last.
            Action FinishLogin = () =>
            {

                // The per-broker behaviour flags read here decide whether the future login is
                // chained below and whether the session cookie is written to disk.
                BrokerBehavor behavor = BrokerBehavors.GetInstance()[brokerType];

                //ベースログイン成功時に企業特有ログイン処理を実行する
                behavor.CmdLoginSpecificFunc?.Invoke(this, brokerType);

                //証券会社情報を取得
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandSummary());

                //注文照会
                var getEnableOrders = new baseBrokerManager.CommandGetEnableOrders
                { ReloadOtherPanel = false };

                // ReloadOtherPanel is false on this first load, so the result only fills the
                // enable-orders panel. It does not cascade into the summary, portfolio, order and
                // contract reloads that the enable-orders branch can trigger.
                brokerManager.AddCommand(brokerType, getEnableOrders);

                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetAllOrders());

                //現物保有情報を取得
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGenbutuPortfolio());

                //信用保有情報を取得
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandMarginPortfolio());

                //約定情報取得
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetTodaysContracts());

                //信用規制情報
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetMarginSelfRegulation());

                //IPO情報
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetIPO());

                //先物ファーストログインを実施(起動時に実施する証券会社でボタン分割していない場合は手動ログインタイミングで実施)
                if (!behavor.SplitFutureButton && brokerManager.GetBrokerWorker(brokerType).GetBroker().BrokerRegistInfo.HaveFuture)
                {
                    // This is the only queued call here that passes false as the third argument.
                    // Its result goes to the future login branch below, which loads the future
                    // codes and then the future data.
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandFutureLogin(), false);
                }

                //Cookie情報をローカルファイルに保存
                if (behavor.SaveCookie)
                {
                    // The path is the config directory, then the broker's English name, then a
                    // fixed suffix, so each broker keeps its own cookie file and each successful
                    // login overwrites the previous one.
                    string path = GetConfigDir() + Weldaro.baseBrokerManager.GetBrokerEnglishName(brokerType) + "cookie.json";
                    // The cookie text is read from the engine of the broker that has just logged
                    // in, through the Brokers() map rather than GetBrokerWorker.
                    string cookie = brokerManager.Brokers()[brokerType].GetBroker().engine.GetCookie();
                    // The cookie passes through EncryptCookie, keyed by the same English name,
                    // before it is written. File.WriteAllText replaces any earlier content and
                    // throws if the file cannot be written.
                    cookie = tppcli.Properties.Settings.Default.EncryptCookie(cookie, Weldaro.baseBrokerManager.GetBrokerEnglishName(brokerType));
                    File.WriteAllText(path, cookie);
                }

            };

            // Every failed result is handled inside this block, and none of the success branches
            // below run for it; only the callback step at the end still runs.
            if (!result.Result)
            {
                //ログインコマンドのエラーハンドリング
                if (result is baseBrokerManager.CommandResultLogin && ((baseBrokerManager.CommandResultLogin)result).Details == baseBrokerManager.CommandResultLogin.CommandResultDetailsLogin.PreLoginQuit)
                {
                    //ログイン画面からの正常終了はエラーとして扱わない
                    return;
                }

                // IsSubclassOf is strict, so an exception of exactly type IntentionalException is
                // not handled here and goes to the unexpected-exception log below. Each subclass
                // branch fills s, which is logged once as an error at the end of the block.
                if (result.ResultException.GetType().IsSubclassOf(typeof(Weldaro.IntentionalException)))
                {
                    //処理失敗
                    string s;

                    if (result.ResultException is Weldaro.CancelOrderException)
                    {
                        // Each order-failure branch casts the result to its matching result type
                        // only to read the code for the message. For example, a failed cancel of
                        // code 7203 logs "(7203) 注文取消エラー [message ]".
                        var r = result as baseBrokerManager.CommandResultCancelOrder;
                        s = "(" + r.Order.Code + ") 注文取消エラー [" + result.ResultException.Message + " ]";
                        PlayErrorSound();

                    }
                    else if (result.ResultException is Weldaro.CorrectOrderException)
                    {
                        var r = result as baseBrokerManager.CommandResultCorrectOrder;
                        s = "(" + r.Arg.Order.Code + ") 注文訂正エラー [" + result.ResultException.Message + " ]";
                        PlayErrorSound();

                    }
                    else if (result.ResultException is Weldaro.CloseOrderException)
                    {
                        var r = result as baseBrokerManager.CommandResultCloseOrder;
                        s = "(" + r.Position.Code + ") 返済注文送信エラー [" + result.ResultException.Message + " ]";
                        PlayErrorSound();

                    }
                    else if (result.ResultException is Weldaro.OpenIPOOrderException)
                    {
                        var r = result as baseBrokerManager.CommandResultOpenIPOOrder;
                        s = "(" + r.IpoOrder.Code + ") IPO注文送信エラー [" + result.ResultException.Message + " ]";
                        PlayErrorSound();

                    }
                    else if (result.ResultException is Weldaro.CorrectIPOOrderException)
                    {
                        var r = result as baseBrokerManager.CommandResultCorrectIPOOrder;
                        s = "(" + r.IpoOrder.Code + ") IPO注文訂正送信エラー [" + result.ResultException.Message + " ]";
                        PlayErrorSound();

                    }
                    else if (result.ResultException is Weldaro.CancelIPOOrderException)
                    {
                        var r = result as baseBrokerManager.CommandResultCancelIPOOrder;
                        s = "(" + r.IpoOrder.Code + ") IPO注文取消エラー [" + result.ResultException.Message + " ]";
                        PlayErrorSound();

                    }
                    else if (result.ResultException is Weldaro.OpenOrderException)
                    {
                        // A failed new order is the only failure that is also stored: besides the
                        // log line and the sound, a saved order is built from the command that
                        // failed.
                        var r = result as baseBrokerManager.CommandResultOpenOrder;
                        s = "(" + r.InputOrder.Code + ") 新規注文送信エラー [" + result.ResultException.Message + " ]";
                        PlayErrorSound();

                        //失敗した注文を保存タブに保存
                        Weldaro.Broker.SavedOrder so = new Weldaro.Broker.SavedOrder();
                        // The saved entry wraps the original command object, not the result, so it
                        // keeps the order input exactly as it was sent.
                        var r2 = command as baseBrokerManager.CommandOpenOrder;
                        so.OpenOrder = r2;

                        // The display buy/sell kind is derived from the order's BaibaiKbn and
                        // Side, with OpenClose fixed to 新規, because this branch only covers new
                        // orders.
                        Weldaro.Definitions.DispBaibaiKbn dbk = Weldaro.Definitions.DefinitionUtil.GetDispBaibaiKbn(r2.Order.BaibaiKbn, Weldaro.Definitions.OpenClose.新規, r2.Order.Side);
                        so.MakeSavedOrder(dbk);

                        so.Status = "エラー";
                        // OriginGuid is copied so the saved entry stays linked to the order it
                        // came from.
                        so.OriginGuid = r2.Order.OriginGuid;
                        // Result is cleared on the stored command so the saved entry does not
                        // carry the outcome of this failed send.
                        so.OpenOrder.Result = null;

                        // The SkipSaveErrorOrder setting only stops the saving; the error is still
                        // logged and the sound still plays.
                        if (!tppcli.Properties.Settings.Default.SkipSaveErrorOrder)
                        {
                            savedOrderControl.AddSavedOrder(so);
                        }
                    }
                    else if (result.ResultException is Weldaro.ActualOrderException)
                    {
                        var r = result as baseBrokerManager.CommandResultActualOrder;
                        s = "(" + r.Position.Code + ") 現引・現渡注文送信エラー [" + result.ResultException.Message + " ]";
                        PlayErrorSound();
                    }
                    else if ((result.ResultException is Weldaro.LogoutException) || (result.ResultException is Weldaro.MaintenanceException))
                    {
                        // Logout and maintenance errors mark the broker as logged out on the stock
                        // or future side, chosen by the IsFuture flag of the failing command. No
                        // error sound is played for them.
                        BrokerLogOut(brokerType, command.IsFuture);
                        s = result.ResultException.Message;
                    }
                    else if (result.ResultException is Weldaro.LoginBrowserRequiredException)
                    {
                        //パスキー認証やEゴールド認証などのブラウザでの認証が必要
                        s = result.ResultException.Message;
                        // Browser-based authentication: a window is opened at the Url carried by
                        // the exception. s still holds the exception message, so the error is
                        // logged as well.
                        var e = result.ResultException as Weldaro.LoginBrowserRequiredException;
                        var passkeyform = new tppcli.PasskeyLoginForm() { BrokerType = brokerType, Url = e.Url };
                        passkeyform.Text = Weldaro.baseBrokerManager.GetBrokerName(brokerType) + " " + passkeyform.Text;
                        passkeyform.StartPosition = FormStartPosition.Manual;
                        // Centring formula: window left = form left + half the form width - half
                        // the window width. For example, a form at X 100 with width 1200 and a
                        // window width of 400 gives 100 + 600 - 200 = 500. The dialogs below use
                        // the same formula vertically and horizontally.
                        passkeyform.Location = new System.Drawing.Point(form.Location.X + form.Size.Width / 2 - passkeyform.Size.Width / 2,
                                                                         form.Location.Y + form.Size.Height / 2 - passkeyform.Size.Height / 2);
                        passkeyform.Owner = this;
                        // Show returns immediately, so the handler goes on to log s while the
                        // window stays open; the final failure callback also runs.
                        passkeyform.Show();
                    }
                    else if (result.ResultException is Weldaro.LoginAuth2FAException)
                    {

                        // Two-step authentication is split by broker type. This first broker type
                        // always opens its code entry window without checking Require2FA.
                        if (brokerType == baseBrokerManager.BrokerTypeArgument.SBI)
                        {
                            s = result.ResultException.Message;
                            var authForm = new tppcli.InputSBIAuth() { BrokerType = brokerType };
                            authForm.Text = Weldaro.baseBrokerManager.GetBrokerName(brokerType) + " " + authForm.Text;
                            authForm.StartPosition = FormStartPosition.Manual;
                            System.Drawing.Point loc = new System.Drawing.Point(form.Location.X + form.Size.Width / 2 - authForm.Size.Width / 2,
                                                                             form.Location.Y + form.Size.Height / 2 - authForm.Size.Height / 2);
                            authForm.Location = loc;
                            authForm.Owner = this;
                            authForm.Show();

                        }
                        else if (brokerType == baseBrokerManager.BrokerTypeArgument.楽天)
                        {
                            // For the brokers below, Require2FA decides between opening an entry
                            // window and only logging the message.
                            var ex2 = result.ResultException as Weldaro.LoginAuth2FAException;
                            if (ex2.Require2FA)
                            {
                                s = result.ResultException.Message;
                                var authForm = new tppcli.InputRakuten2FA() { };
                                authForm.StartPosition = FormStartPosition.Manual;
                                var loc = new System.Drawing.Point(form.Location.X + form.Size.Width / 2 - authForm.Size.Width / 2,
                                                                                 form.Location.Y + form.Size.Height / 2 - authForm.Size.Height / 2);
                                authForm.Location = loc;
                                authForm.Owner = this;
                                // The window is filled with the images carried on the exception
                                // before it is shown.
                                authForm.SetImage(ex2.Auth2FAImages);
                                authForm.Show();

                            }
                            else
                            {
                                s = result.ResultException.Message;
                            }

                        }
                        else if (brokerType == baseBrokerManager.BrokerTypeArgument.岡三オンライン || brokerType == baseBrokerManager.BrokerTypeArgument.松井)
                        {
                            var ex2 = result.ResultException as Weldaro.LoginAuth2FAException;
                            if (ex2.Require2FA)
                            {
                                s = result.ResultException.Message;
                                var authForm = new tppcli.InputAuth() { BrokerType = brokerType };

                                authForm.StartPosition = FormStartPosition.Manual;
                                var loc = new System.Drawing.Point(form.Location.X + form.Size.Width / 2 - authForm.Size.Width / 2,
                                                                                 form.Location.Y + form.Size.Height / 2 - authForm.Size.Height / 2);
                                authForm.Location = loc;
                                authForm.Text = Weldaro.baseBrokerManager.GetBrokerName(brokerType) + " " + authForm.Text;
                                authForm.Owner = this;
                                authForm.Show();
                            }
                            else
                            {
                                s = result.ResultException.Message;
                            }

                        }
                        else if (brokerType == baseBrokerManager.BrokerTypeArgument.GMOクリック)
                        {
                            var ex2 = result.ResultException as Weldaro.LoginAuth2FAException;
                            if (ex2.Require2FA)
                            {
                                // Only one window of this kind is kept, in the dialog field. A
                                // repeated request restores and focuses the open window and
                                // returns at once, which skips the error log and the
                                // ResultFailedFunc call at the end.
                                if (gmoAuthDialog != null)
                                {
                                    if (gmoAuthDialog.WindowState == FormWindowState.Minimized)
                                    {
                                        gmoAuthDialog.WindowState = FormWindowState.Normal;
                                    }
                                    gmoAuthDialog.Activate();
                                    return;
                                }

                                s = result.ResultException.Message;

                                // SendFor and DeviceId are taken from the exception's Param and
                                // Param2.
                                gmoAuthDialog = new tppcli.InputGMOAuth() { SendFor = ex2.Param, DeviceId = ex2.Param2 };
                                gmoAuthDialog.StartPosition = FormStartPosition.Manual;
                                var loc = new System.Drawing.Point(form.Location.X + form.Size.Width / 2 - gmoAuthDialog.Size.Width / 2,
                                                                                 form.Location.Y + form.Size.Height / 2 - gmoAuthDialog.Size.Height / 2);
                                gmoAuthDialog.Location = loc;
                                gmoAuthDialog.Owner = this;
                                gmoAuthDialog.Show();
                            }
                            else
                            {
                                s = result.ResultException.Message;
                                // When no second factor is required, any open window is closed and
                                // the field is cleared, so that the next request creates a new
                                // window.
                                if (gmoAuthDialog != null)
                                {
                                    gmoAuthDialog.Close();
                                    gmoAuthDialog = null;
                                }

                            }
                        }
                        else
                        {
                            // Broker types not listed above only log the message for a two-step
                            // failure.
                            s = result.ResultException.Message;
                        }                        
                    }
                    else if (result.ResultException is Weldaro.RiskBaseRequiredException)
                    {
                        s = result.ResultException.Message;
                        // The risk-based check window receives the message text through
                        // SetDialText before it is shown.
                        var authForm = new tppcli.InputRakutenRiskBase() { BrokerType = brokerType };
                        authForm.SetDialText(s);
                        authForm.StartPosition = FormStartPosition.Manual;
                        System.Drawing.Point loc = new System.Drawing.Point(form.Location.X + form.Size.Width / 2 - authForm.Size.Width / 2,
                                                                         form.Location.Y + form.Size.Height / 2 - authForm.Size.Height / 2);
                        authForm.Location = loc;
                        authForm.Owner = this;
                        authForm.Show();
                        s = result.ResultException.Message;

                    }
                    else if (result.ResultException is Weldaro.AdditionalAuthException)
                    {
                        // The request body and the source result carried on this exception are
                        // handed to the window so that it can finish the interrupted request.
                        var ex3 = result.ResultException as Weldaro.AdditionalAuthException;
                        // An additional-authentication window opens only for this broker type; for
                        // every other broker the failure is only logged.
                        if (brokerType == baseBrokerManager.BrokerTypeArgument.SBI)
                        {
                            s = result.ResultException.Message;
                            var authForm = new tppcli.InputAuth() { BrokerType = brokerType, ReqBody = ex3.ReqBody, SourceCommandResult = ex3.SourceCommandResult };
                            authForm.Text = Weldaro.baseBrokerManager.GetBrokerName(brokerType) + " " + authForm.Text;
                            authForm.StartPosition = FormStartPosition.Manual;
                            System.Drawing.Point loc = new System.Drawing.Point(form.Location.X + form.Size.Width / 2 - authForm.Size.Width / 2,
                                                                             form.Location.Y + form.Size.Height / 2 - authForm.Size.Height / 2);
                            authForm.Location = loc;
                            authForm.Text = Weldaro.baseBrokerManager.GetBrokerName(brokerType) + " " + authForm.Text;
                            authForm.Owner = this;
                            authForm.Show();
                        }
                        s = result.ResultException.Message;


                    }
                    else if (result.ResultException is Weldaro.AdditionalOrderAuthException)
                    {

                        // Same pattern for authentication at order time, using the order
                        // authentication window. That window also shows the message through
                        // SetDialText.
                        var ex3 = result.ResultException as Weldaro.AdditionalOrderAuthException;

                        //追加認証が必要
                        if (brokerType == baseBrokerManager.BrokerTypeArgument.SBI)
                        {
                            s = result.ResultException.Message;
                            var authForm = new tppcli.InputOrderAuth() { BrokerType = brokerType, ReqBody = ex3.ReqBody, SourceCommandResult = ex3.SourceCommandResult };
                            authForm.SetDialText(s);
                            authForm.StartPosition = FormStartPosition.Manual;
                            System.Drawing.Point loc = new System.Drawing.Point(form.Location.X + form.Size.Width / 2 - authForm.Size.Width / 2,
                                                                             form.Location.Y + form.Size.Height / 2 - authForm.Size.Height / 2);
                            authForm.Location = loc;
                            authForm.Owner = this;
                            authForm.Show();
                        }
                        s = result.ResultException.Message;

                    }
                    else
                    {
                        s = result.ResultException.Message;
                    }

                    // One error line is logged per handled failure, tagged with the broker's
                    // display name.
                    logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Error, s);

                }
                else
                {
                    //予期せぬ例外
                    string.Format("[{0}] {1}", baseBrokerManager.GetBrokerName(brokerType), result.ResultException.Message);
                    // Exceptions that are not IntentionalException subclasses go to ExceptionLog,
                    // which receives the exception object as well as its message.
                    logControl.ExceptionLog(baseBrokerManager.GetBrokerName(brokerType), result.ResultException, result.ResultException.Message);
                }
            }
            else if (result.GetType() == typeof(baseBrokerManager.CommandResultLogin))
            {
                //ログイン処理成功
                FinishLogin.Invoke();
            }
            else if (result.GetType() == typeof(baseBrokerManager.CommandResultAuth2FA))
            {
                // After a successful second factor, this broker type only updates its toolbar
                // through BrokerSetLogin and does not call FinishLogin here. The other broker
                // types below update the login button and then run FinishLogin.
                if (brokerType == baseBrokerManager.BrokerTypeArgument.SBI)
                {
                    BrokerToolBar ct = BrokerToolBar.GetInstance();
                    Form1.BrokerToolBar.BrokerSet splitButton = ct.brokerSets[brokerType];
                    ct.BrokerSetLogin(brokerType, splitButton);

                }
                else if (brokerType == baseBrokerManager.BrokerTypeArgument.楽天 || brokerType == baseBrokerManager.BrokerTypeArgument.岡三オンライン || brokerType == baseBrokerManager.BrokerTypeArgument.松井)
                {
                    BrokerToolBar ct = BrokerToolBar.GetInstance();
                    Form1.BrokerToolBar.BrokerSet splitButton = ct.brokerSets[brokerType];
                    ct.BrokerSetLoginButton(brokerType, splitButton);
                    FinishLogin.Invoke();

                }
                else if (brokerType == baseBrokerManager.BrokerTypeArgument.GMOクリック)
                {
                    BrokerToolBar ct = BrokerToolBar.GetInstance();
                    Form1.BrokerToolBar.BrokerSet splitButton = ct.brokerSets[brokerType];
                    ct.BrokerSetLoginButton(brokerType, splitButton);
                    FinishLogin.Invoke();
                    // The stored window is closed and the field cleared after success, so a later
                    // two-step request opens a new window.
                    if (gmoAuthDialog != null)
                    {
                        gmoAuthDialog.Close();
                        gmoAuthDialog = null;
                    }
                }
            }
            else if (result is baseBrokerManager.CommandResultLogout)
            {
                // A logout result passes false to mark the stock side logged out; the future
                // logout below passes true.
                BrokerLogOut(brokerType, false);

            }
            else if (result is baseBrokerManager.CommandResultFutureLogout)
            {
                BrokerLogOut(brokerType, true);
            }
            else if (result is baseBrokerManager.CommandResultFutureLogin)
            {

                // getGengetu starts as true and becomes false only when today's cached future-code
                // file loads and holds at least one item.
                bool       getGengetu = true;
                // The cache file name is built the same way as the cookie file: config directory,
                // broker English name, then a fixed suffix.
                var        path       = GetConfigDir() + Weldaro.baseBrokerManager.GetBrokerEnglishName(brokerType) + "FutureCode.Json";


                if (File.Exists(path))
                {
                    // Any read or parse error falls into the empty catch, which leaves getGengetu
                    // true, so the codes are fetched again.
                    try
                    {
                        DateTime lastWriteTime = File.GetLastWriteTime(path);
                        DateTime now = DateTime.Now;
                        // The cache counts as current only if the file was last written on the
                        // same local calendar day. For example, a file written at 23:50 is stale
                        // at 00:05 the next day.
                        if (lastWriteTime.Year == now.Year
                         && lastWriteTime.Month == now.Month
                         && lastWriteTime.Day   == now.Day)
                        {
                            // Deserialize fills BrokerGengetuManager.infos on the broker object,
                            // so the loop below inspects what was just loaded.
                            brokerManager.GetBrokerWorker(brokerType).GetBroker().BrokerGengetuManager.Deserialize(File.ReadAllText(path));

                            bool hasValue = false;
                            // One info with at least one item is enough to use the cache; a file
                            // that holds only empty lists still triggers a fresh fetch.
                            foreach (var keyvalue in brokerManager.GetBrokerWorker(brokerType).GetBroker().BrokerGengetuManager.infos)
                            {
                                if (keyvalue.Value.Items.Count > 0)
                                {
                                    hasValue = true;
                                    break;
                                }
                            }
                            if (hasValue)
                            {
                                getGengetu = false;
                            }
                        }

                    }
                    catch 
                    {

                    }
                }

                // Either way, the future data loads follow: here directly when the cache was used,
                // or in the CommandResultFutureGetGengetu branch once the fetch returns.
                if(getGengetu)
                {
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandFutureGetGengetu());
                }
                else
                {
                    // Subscribers are told that the future codes are ready before the future data
                    // commands are queued.
                    if (GetGengetuEventHandler != null)
                    {
                        GetGengetuEventHandler.Invoke(brokerType);
                    }

                    //証券会社情報を取得
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandFutureSummary());

                    //注文照会
                    var getFutureEnableOrders = new baseBrokerManager.CommandGetFutureEnableOrders
                    { ReloadOtherPanel = false };

                    // The portfolio is queued ahead of enable orders. Enable orders again carry
                    // ReloadOtherPanel false, so this initial load does not cascade.
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandFuturePortfolio());
                    brokerManager.AddCommand(brokerType, getFutureEnableOrders);
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetFutureAllOrders());

                    //約定情報取得
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetFutureTodaysContracts());


                }

                // For brokers with this flag, the first notify request is queued. Its result
                // branch queues the next one each time, which keeps a polling loop running.
                if (BrokerBehavors.GetInstance()[brokerType].FutureRequireNotifyOrders)
                {
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandFutureRequireNotifyOrders());
                }

            }
            else if (result is baseBrokerManager.CommandResultFutureGetGengetu)
            {
                // This mirrors the cached path above: notify subscribers, then queue summary,
                // portfolio, enable orders, all orders and contracts.
                if (GetGengetuEventHandler != null)
                {
                    GetGengetuEventHandler.Invoke(brokerType);
                }

                //証券会社情報を取得
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandFutureSummary());

                //注文照会
                var getFutureEnableOrders = new baseBrokerManager.CommandGetFutureEnableOrders
                { ReloadOtherPanel = false };

                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandFuturePortfolio());
                brokerManager.AddCommand(brokerType, getFutureEnableOrders);
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetFutureAllOrders());

                //約定情報取得
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetFutureTodaysContracts());
            }
            else if (result is baseBrokerManager.CommandResultSummary || result is baseBrokerManager.CommandResultFutureSummary)
            {
                // Only the first summary control whose BrokerType matches is updated, and stock
                // and future summaries both go to that same control.
                foreach (SummaryControl sc in summaryControls)
                {
                    if (sc.BrokerType == brokerType)
                    {
                        Weldaro.Broker.SummaryCollection summary = null;
                        if (result is baseBrokerManager.CommandResultSummary)
                        {
                            summary = ((baseBrokerManager.CommandResultSummary)result).Summary;
                        }
                        else
                        {
                            summary = ((baseBrokerManager.CommandResultFutureSummary)result).Summary;
                        }
                        sc.DataUpdate(brokerType, summary);
                        break;
                    }
                }
            }

            else if (result is baseBrokerManager.CommandResultGetAllOrders)
            {

                var res  = result as baseBrokerManager.CommandResultGetAllOrders;
                // The full order lists for stocks and futures both go to the same orderControlAll
                // panel.
                orderControlAll.UpdateData(res.Order);
            }
            else if (result is baseBrokerManager.CommandResultGetFutureAllOrders)
            {

                var res = result as baseBrokerManager.CommandResultGetFutureAllOrders;
                orderControlAll.UpdateData(res.Order);
            }


            else if (result is baseBrokerManager.CommandResultGetTodaysContracts)
            {
                var res = result as baseBrokerManager.CommandResultGetTodaysContracts;
            // Stock and future contract lists both feed todaysContractControl.
            todaysContractControl.UpdateData(res.TodaysContracts);

            }
            else if (result is baseBrokerManager.CommandResultGetFutureTodaysContracts)
            {
                var res = result as baseBrokerManager.CommandResultGetFutureTodaysContracts;
                todaysContractControl.UpdateData(res.TodaysContracts);

            }
            else if (result is baseBrokerManager.CommandResultGetIPO)
            {
                var res = result as baseBrokerManager.CommandResultGetIPO;
                // The IPO panel is refilled with the list carried on the result.
                ipoControl.UpdateData(res.IPO);

            }
            else if (result is baseBrokerManager.CommandResultGetEnableOrders
                  || result is baseBrokerManager.CommandResultGetFutureEnableOrders)
            {
                //注文照会
                Weldaro.Broker.OrderCollection order = null;
                // Other panels are refreshed only when the result carries ReloadOtherPanel as
                // true; the login paths set it to false.
                bool reloadOtherPanel = false;
                if (result is baseBrokerManager.CommandResultGetEnableOrders)
                {
                    var res = result as baseBrokerManager.CommandResultGetEnableOrders;
                    order = res.Order;
                    reloadOtherPanel = res.ReloadOtherPanel;
                }
                else
                {
                    var res = result as baseBrokerManager.CommandResultGetFutureEnableOrders;
                    order = res.Order;
                    reloadOtherPanel = res.ReloadOtherPanel;
                }
                // UpdateData returns bit masks: Panels says which panels are affected by the
                // change and Kinds says which item kinds; the blocks below test them.
                var ret = orderControlEnable.UpdateData(order);

                if (reloadOtherPanel)
                {

                    // Listeners receive the whole enable-order collection read back from the
                    // control singleton, not only the orders in this result.
                    if (GetEnableOrderEventHandler != null)
                    {
                        OrderControl oc = OrderControl.GetEnableOrderControlInstance();
                        GetEnableOrderEventHandler.Invoke(oc.GetOrderCollection());
                    }

                    // Each block tests one Panels bit and then picks stock or future commands from
                    // Kinds. For example, Panels with the Summary bit and Kinds containing value 4
                    // queues CommandFutureSummary; without value 4 it queues CommandSummary.
                    if (((int)ret.Panels & (int)OrderControl.TargetMask.Summary) > 0)
                    {
                        if (((int)ret.Kinds & 4) > 0)
                        {
                            logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Debug, "変化あり。先物サマリーリロード");
                            brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandFutureSummary());
                        }

                        else
                        {
                            logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Debug, "変化あり。サマリーリロード");
                            brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandSummary());
                        }
                    }

                    if (((int)ret.Panels & (int)OrderControl.TargetMask.Portfolio) > 0)
                    {
                        // The three Kinds checks are independent, so a change that touches both
                        // equity and margin queues both portfolio reloads.
                        if (((int)ret.Kinds & (int)OrderControl.ItemKindMask.Equity) > 0)
                        {
                            logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Debug, "変化あり。現物ポートフォリオリロード");

                            brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGenbutuPortfolio());
                        }

                        if (((int)ret.Kinds & (int)OrderControl.ItemKindMask.Margin) > 0)
                        {
                            logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Debug, "変化あり。信用ポートフォリオリロード");
                            brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandMarginPortfolio());
                        }
                        if (((int)ret.Kinds & (int)OrderControl.ItemKindMask.Future) > 0)
                        {
                            logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Debug, "変化あり。先物ポートフォリオリロード");
                            brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandFuturePortfolio());
                        }
                    }

                    // The order panel bit requeues either the future or the stock full order list,
                    // using the same value-4 test on Kinds.
                    if (((int)ret.Panels & (int)OrderControl.TargetMask.Order) > 0)
                    {

                        if (((int)ret.Kinds & 4) > 0)
                        {
                            brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetFutureAllOrders());
                            logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Debug, "変化あり。先物注文照会リロード");
                        }
                        else
                        {
                            brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetAllOrders());
                            logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Debug, "変化あり。注文照会リロード");

                        }

                    }

                    // The contract panel bit works the same way and requeues today's future or
                    // stock contracts.
                    if (((int)ret.Panels & (int)OrderControl.TargetMask.TodaysContract) > 0)
                    {
                        if (((int)ret.Kinds & 4) > 0)
                        {
                            brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetFutureTodaysContracts());
                            logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Debug, "変化あり。先物当日約定照会リロード");
                        }
                        else
                        {
                            brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetTodaysContracts());
                            logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Debug, "変化あり。当日約定紹介リロード");

                        }
                    }
                }
            }
            else if (result is baseBrokerManager.CommandResultGenbutuPortfolio
                  || result is baseBrokerManager.CommandResultMarginPortfolio
                  || result is baseBrokerManager.CommandResultFuturePortfolio)
            {
                //保有ポートフォリオ
                Weldaro.Broker.PositionCollection portfolio;
                // The three portfolio result types differ only in where Portfolio is read from;
                // the splitting below treats them alike.
                if (result is baseBrokerManager.CommandResultGenbutuPortfolio)
                {
                    portfolio = (result as baseBrokerManager.CommandResultGenbutuPortfolio).Portfolio;
                }
                else if (result is baseBrokerManager.CommandResultMarginPortfolio)
                {
                    portfolio = (result as baseBrokerManager.CommandResultMarginPortfolio).Portfolio;
                }
                else
                {
                    portfolio = (result as baseBrokerManager.CommandResultFuturePortfolio).Portfolio;
                }


                // One portfolio result is shared between the sub-portfolio panels and the main
                // panel: splitted[0] holds what is left for the main panel and splitted[1] holds
                // the part a sub-portfolio takes.
                var sortinst = Weldaro.ClientDefinitions.SortItem.SortItemSetting.GetInstance();

                // splitted starts as the whole portfolio plus an empty slot. Each Sort call
                // replaces the list, so every sub-portfolio sorts only what the previous ones
                // left.
                List<Weldaro.Broker.PositionCollection> splitted = new List<Weldaro.Broker.PositionCollection> { portfolio, null };

                Weldaro.Broker.PositionCollection existCollection;
                // Once duplicateSplit is above zero, later sub-portfolios receive an empty
                // collection instead of sorting, and their panels are cleared.
                int                              duplicateSplit = 0;
                Weldaro.Weldador.enumLicenseItem curlitem = Weldaro.Weldador.GetInstance().LicenseItem;
                // The current license item selects the behaviour whose SortItemMax is passed to
                // Sort and UpdateData as the item limit.
                var curlbv = LicenseBehavors.GetInstance()[curlitem];

                foreach (var j in Subportfolios)
                {

                    // Sub-portfolios that have no control in SubportfolioControls are skipped
                    // entirely.
                    if (SubportfolioControls.ContainsKey(j.Guid))
                    {
                        if (duplicateSplit > 0)
                        {
                            // The empty collection takes the result's BrokerType and PositionType,
                            // so the panel is emptied for this broker and position type.
                            SubportfolioControls[j.Guid].UpdateData(new Weldaro.Broker.PositionCollection(portfolio.BrokerType, portfolio.PositionType), out existCollection);
                            SubportfolioControls[j.Guid].SetSubportfolioTitle();
                        }
                        else
                        {
                            int itemnums = curlbv.SortItemMax;
                            splitted = sortinst.Sort(j.Guid, splitted[0], itemnums);

                            // The sub-portfolio panel receives splitted[1] with the item limit and
                            // hands back positions through existCollection.
                            SubportfolioControls[j.Guid].UpdateData(splitted[1], out existCollection, itemnums);
                            SubportfolioControls[j.Guid].SetSubportfolioTitle();

                            // Positions handed back are inserted at the front of the main panel's
                            // part in their original order. For example, two such positions land
                            // at index 0 and index 1, ahead of the rest.
                            if (existCollection.Count > 0)
                            {
                                int written = 0;
                                foreach (var d in existCollection)
                                {
                                    splitted[0].Insert(written, d);
                                    ++written;
                                }
                            }

                            // duplicateSplit rises only when a limit is set, this sub-portfolio's
                            // part is non-empty, and the handed-back count differs from that
                            // part's size. With SortItemMax 0 it never rises.
                            if (curlbv.SortItemMax != 0 && splitted[1].Count > 0 && existCollection.Count != splitted[1].Count)
                            {

                                ++duplicateSplit;
                            }
                        }
                    }
                }
                // The main panel receives whatever remains in splitted[0] after every
                // sub-portfolio has taken its share.
                portfolioControl.UpdateData(splitted[0], out existCollection);
                SetMainPortfolioTitle();
            }
            else if (result is baseBrokerManager.CommandResultCancelOrder)
            {
                var res = result as baseBrokerManager.CommandResultCancelOrder;
                // The code defaults to empty text for the log line. A future order is instead
                // labelled with its FutureKind followed by its code.
                string code = res.Order.Code ?? "";

                //注文照会
                if (res.Order.ItemKind == Weldaro.Definitions.ItemKind.Future)
                {
                    code = res.Order.FutureKind.ToString() + " " + res.Order.Code;
                    // For brokers that use notify polling, cancelling a future order does not
                    // requeue enable orders; the notify loop reloads them when it reports a
                    // change.
                    if (!BrokerBehavors.GetInstance()[brokerType].FutureRequireNotifyOrders)
                    {
                        brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetFutureEnableOrders());
                    }
                }
                else
                {
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetEnableOrders());
                }
                logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Trade, "(" + code + ") 注文取消成功 [ " + result.ResultString + " ]");
                PlayOrderSound();


            }
            else if (result is baseBrokerManager.CommandResultOpenIPOOrder)
            {
                var res = result as baseBrokerManager.CommandResultOpenIPOOrder;
                string code = res.IpoOrder.Code ?? "";

                //IPOブックを更新する
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetIPO());

                logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Trade, "(" + code + ") IPO申込成功 [ " + result.ResultString + " ]");
                PlayOrderSound();


            }
            else if (result is baseBrokerManager.CommandResultCorrectIPOOrder)
            {
                var res = result as baseBrokerManager.CommandResultCorrectIPOOrder;
                string code = res.IpoOrder.Code ?? "";

                //IPOブックを更新する
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetIPO());

                logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Trade, "(" + code + ") IPO申込訂正成功 [ " + result.ResultString + " ]");
                PlayOrderSound();


            }
            else if (result is baseBrokerManager.CommandResultCancelIPOOrder)
            {
                var res = result as baseBrokerManager.CommandResultCancelIPOOrder;
                string code = res.IpoOrder.Code ?? "";

                //IPOブックを更新する
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetIPO());

                logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Trade, "(" + code + ") IPO申込取消成功 [ " + result.ResultString + " ]");
                PlayOrderSound();

            }
            else if (result is baseBrokerManager.CommandResultCorrectOrder)
            {
                var res = result as baseBrokerManager.CommandResultCorrectOrder;
                // Same flow as a cancel: the code comes from res.Arg.Order, futures get a
                // FutureKind prefix, and requeuing depends on the notify flag.
                string code1 = res.Arg.Order.Code ?? "";

                //注文照会
                if (res.Arg.Order.ItemKind == Weldaro.Definitions.ItemKind.Future)
                {
                    code1 = res.Arg.Order.FutureKind.ToString() + " " + res.Arg.Order.Code;
                    if (!BrokerBehavors.GetInstance()[brokerType].FutureRequireNotifyOrders)
                    {
                        brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetFutureEnableOrders());
                    }
                }
                else
                {
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetEnableOrders());
                }
                logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Trade, "(" + code1 + ") 注文訂正成功 [ " + result.ResultString + " ]");
                PlayOrderSound();
            }
            else if (result.GetType() == typeof(baseBrokerManager.CommandResultCloseOrder))
            {
                // This branch uses an exact type check. After a close order, enable orders are
                // always requeued, including futures on brokers with notify polling.
                var res = result as baseBrokerManager.CommandResultCloseOrder;
                string code2 = res.Position.Code ?? "";

                //注文照会
                if (res.Position.ItemKind == Weldaro.Definitions.ItemKind.Future)
                {
                    code2 = res.Position.FutureKind.ToString() + " " + res.Position.Code;
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetFutureEnableOrders());
                }
                else
                {
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetEnableOrders());
                }
                logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Trade, "(" + code2 + ") 返済注文送信成功 [ " + result.ResultString + " ]");
                PlayOrderSound();
            }


            else if (result is baseBrokerManager.CommandResultOpenOrder)
            {
                var res = result as baseBrokerManager.CommandResultOpenOrder;
                string code = res.InputOrder.Code ?? "";

                //注文照会
                if (res.InputOrder.ItemKind == Weldaro.Definitions.ItemKind.Future)
                {
                    // A future new order is labelled with FutureKind and GengetuName rather than
                    // its code.
                    code = res.InputOrder.FutureKind.ToString() + " " + res.InputOrder.GengetuName;
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetFutureEnableOrders());

                }
                else
                {
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetEnableOrders());
                }
                logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Trade, "(" + code + ") 新規注文送信成功 [ " + result.ResultString + " ]");
                PlayOrderSound();


            }

            else if (result is baseBrokerManager.CommandResultActualOrder)
            {
                //注文照会
                brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetEnableOrders());
                // An actual delivery order always reloads the stock enable orders; the log code
                // comes from the position.
                var res = result as baseBrokerManager.CommandResultActualOrder;
                logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Trade, "(" + res.Position.Code + ") 現引・現渡注文送信成功 [ " + result.ResultString + " ]");
                PlayOrderSound();
            }
            else if (result is baseBrokerManager.CommandResultStockInfo)
            {
                var res = result as baseBrokerManager.CommandResultStockInfo;
                // A null stockInfo is ignored, so the shared stock info is left as it was.
                if (res.stockInfo != null)
                {
                    Weldaro.StockInfoManager.GetInstance().Update(res.stockInfo);
                }
            }
            else if (result is baseBrokerManager.CommandResultGetMarginSelfRegulation)
            {
                var res = result as baseBrokerManager.CommandResultGetMarginSelfRegulation;
                if (res.marginTradeFlgsMap != null)
                {
                    // The margin regulation flags are stored per broker type in the shared
                    // StockInfoManager.
                    Weldaro.StockInfoManager.GetInstance().SetMarginSelfRegulation(brokerType, res.marginTradeFlgsMap);
                }
            }
            else if (result is baseBrokerManager.CommandResultFutureRequireNotifyOrders)
            {
                // A non-empty notify result reloads future enable orders, all orders and the
                // portfolio; an empty one reloads nothing.
                if ((result as baseBrokerManager.CommandResultFutureRequireNotifyOrders).Order.Count > 0)
                {
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetFutureEnableOrders());
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandGetFutureAllOrders());
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandFuturePortfolio());
                    logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Debug, "注文状態変更通知受信。先物注文照会リロード");
                }
                // The next notify request is queued after each result, which keeps the loop going
                // while the broker's flag stays set.
                if (BrokerBehavors.GetInstance()[brokerType].FutureRequireNotifyOrders)
                {
                    brokerManager.AddCommand(brokerType, new baseBrokerManager.CommandFutureRequireNotifyOrders());
                }

            }
            else if (result is baseBrokerManager.CommandResultBrokerSpecific)
            {
                // Only the risk-based authentication result is logged; other broker-specific
                // results pass straight through to the callbacks.
                if ((result as baseBrokerManager.CommandResultBrokerSpecific).Arg is baseBrokerManager.RakutenSpecificSendRiskBaseAuthResultArgument)
                {

                    logControl.Log(baseBrokerManager.GetBrokerName(brokerType), LogControl.LogEventType.Information, "リスクベース認証完了");
                }
            }

            // This runs after every branch that did not return early, and it passes the same
            // result object to the command's own callback.
            if (result.Result)
            {
                if (command.ResultSuccessFunc != null)
                {
                    command.ResultSuccessFunc.Invoke(result);
                }
            }
            else
            {
                if (command.ResultFailedFunc != null)
                {
                    command.ResultFailedFunc.Invoke(result);
                };
            }

        }
    }
}
