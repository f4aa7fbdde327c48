/*
 * Starts the WinForms application. It points the working directory at the exe folder and makes the
 * Mono settings provider use the folder of the user.config path that the configuration API
 * reports. When a custom config folder is set, it first copies that folder's user.config over this
 * file. It then assigns every user-scoped setting once and calls ConnectLicense. Only after that
 * does it run the Form1 message loop. ConnectLicense tries a JSON list of server URLs chosen by
 * UseLicenseType in order and leaves the outcome in the Weldador singleton. LastUiAlive is static
 * state that NotifyUiAlive refreshes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using tppcli.Properties;
using Weldaro;

[assembly: InternalsVisibleTo("Tests")]

namespace tppcli
{
    static class Program
    {
        /// <summary>
        /// timerHeartBeat_Tick が毎秒更新する、UIスレッドが最後に応答した時刻
        /// </summary>
        public static DateTime LastUiAlive { get; private set; } = DateTime.Now;

        [STAThread]
        static void Main()
        {
            // wav、updateurl.txt、hostmap.txt 等はカレントディレクトリから読むので、exe のフォルダに合わせる
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            // Mono の設定プロバイダは user.config を GetConfigDir とは別のフォルダに置くので、設定を読む前に同じフォルダを使わせる
            string userConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
            // Type.GetType returns null when the type is absent from that assembly, so the
            // reflection block below runs only where this provider exists.
            Type monoProvider = Type.GetType("System.Configuration.CustomizableFileSettingsProvider, " + typeof(SettingsProvider).Assembly.FullName);
            if (monoProvider != null)
            {
                // Both the roaming and the local path get the directory of userConfig, so the
                // provider reads and writes the same file that the copy step below overwrites.
                foreach (string field in new[] { "userRoamingPath", "userLocalPath" }) monoProvider.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Path.GetDirectoryName(userConfig));
                monoProvider.GetField("userDefine", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
            }

            // 設定フォルダを指定している場合は、前回そこへ保存した user.config で始める
            string customConfig = Form1.GetConfigDir() + "user.config";
            // Comparing full paths skips the copy when the custom folder already is the
            // user.config folder, since File.Copy onto the same file throws.
            if (Settings.Default.UseCustomConfigDir && File.Exists(customConfig) && Path.GetFullPath(customConfig) != Path.GetFullPath(userConfig))
            {
                File.Copy(customConfig, userConfig, true);
                // Reload drops the values read before the copy, so Settings.Default reflects the
                // copied file.
                Settings.Default.Reload();
            }

            // Mono の設定プロバイダは、代入されていない設定を空の値で保存して次回それを "" と読むので、ユーザー設定を一度ずつ代入しておく
            foreach (SettingsProperty property in Settings.Default.Properties)
            {
                if (property.Attributes[typeof(UserScopedSettingAttribute)] != null) Settings.Default[property.Name] = Settings.Default[property.Name];
            }

            // Both calls come before any form is created, which SetCompatibleTextRenderingDefault
            // requires.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // ConnectLicense blocks on each server attempt, so the main form appears only once the
            // license provider has been decided.
            ConnectLicense();

            Application.Run(new Form1());
        }

        /// <summary>
        /// Stamps the current local time; comparing LastUiAlive with DateTime.Now tells how long
        /// ago the UI thread last reported in.
        /// </summary>
        public static void NotifyUiAlive()
        {
            LastUiAlive = DateTime.Now;
        }

        /// <summary>
        /// UseLicenseType に従い認証サーバーへ最初の接続をして、InitLicenseProvider を決める。
        /// 1:Stripe(DGFT) 2:Belsavia それ以外:無料。サーバーの一覧は TppDGFTHosts.json / TppHosts.json (URL の配列)。
        /// どのサーバーにも届かなければ NonAccessBelsavia。
        /// </summary>
        internal static void ConnectLicense()
        {
            Weldador weldador = Weldador.GetInstance();
            int type = Settings.Default.UseLicenseType;
            // Any other value, including 0, selects free mode and contacts no server.
            if (type != 1 && type != 2)
            {
                weldador.InitLicenseProvider = Weldador.enumInitLicenseProvider.Free;
                return;
            }

            string hostsFile = type == 1 ? Settings.Default.TppDGFTHostsFileName : Settings.Default.TppHostsFileName;
            // A missing hosts file gives an empty list, so the loop is skipped and the result
            // falls through to NonAccessBelsavia.
            List<string> urls = File.Exists(hostsFile) ? JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(hostsFile)) : new List<string>();
            foreach (string url in urls)
            {
                // Resetting to Idle before each attempt lets the catch block tell whether this
                // attempt got past the connection stage.
                weldador.ConnectionStatus = Weldador.ConnectionStatusParams.Idle;
                // Only AggregateException, as thrown by Wait, is handled; an exception of any
                // other type leaves ConnectLicense.
                try
                {
                    if (type == 1)
                    {
                        // Wait blocks until the asynchronous connect finishes and wraps its
                        // failure in an AggregateException.
                        weldador.ConnectDGFT(HostMap.Map(url), Settings.Default.GetSecret("StripeMailAddr"), Settings.Default.GetSecret("StripePassword")).Wait();
                    }
                    else
                    {
                        weldador.Connect(HostMap.Map(url), Settings.Default.GetSecret("BelsaviaMailAddr"), Settings.Default.GetSecret("BelsaviaPassword")).Wait();
                    }
                    // The first server that accepts the login decides the provider, and the
                    // remaining URLs are not tried.
                    weldador.InitLicenseProvider = type == 1 ? Weldador.enumInitLicenseProvider.DGFT : Weldador.enumInitLicenseProvider.Belsavia;
                    return;
                }
                catch (AggregateException ex)
                {
                    // 接続できたがログインを断られた場合
                    if (weldador.ConnectionStatus != Weldador.ConnectionStatusParams.Idle)
                    {
                        // The server was reached, so the provider is still recorded, with
                        // licenseState Error and the inner message kept for display. If the status
                        // had stayed Idle, the loop would move on to the next URL instead.
                        weldador.InitLicenseProvider = type == 1 ? Weldador.enumInitLicenseProvider.DGFT : Weldador.enumInitLicenseProvider.Belsavia;
                        weldador.licenseState = Weldador.enumLicenseState.Error;
                        weldador.ErrorMsg = ex.InnerException.Message;
                        return;
                    }
                }
            }
            // Reached only when the list was empty or no attempt got past Idle.
            weldador.InitLicenseProvider = Weldador.enumInitLicenseProvider.NonAccessBelsavia;
        }
    }
}
