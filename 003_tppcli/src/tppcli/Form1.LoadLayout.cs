/*
 * Holds the main form's shared state: order-input settings by Guid, subportfolios, DDE and broker
 * helpers, and the pipe and process handles used to capture stock codes from a hook program.
 * LoadLayout rebuilds the panel layout from a workspace backup in a fixed order. Existing order
 * panels are cleared, the order settings are reloaded, and the workspace is loaded and applied.
 * Order-input panels and subportfolios are then restored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Net.WebSockets;
using System.Threading;
using Newtonsoft.Json;
using Weldaro.RealTimeData;

namespace tppcli
{
    public partial class Form1
    {
        static Form1 form;
        public List<SubportfolioSetting> Subportfolios = new List<SubportfolioSetting>();
        /// <summary>
        /// Keyed by each order-input panel's Guid, matching InputOrderSetting.Guid. Replaced as a
        /// whole when a layout is loaded.
        /// </summary>
        public Dictionary<Guid, InputOrderSetting> InputOrderSettings = new Dictionary<Guid, InputOrderSetting>();
        SummaryControl[] summaryControls;
        WrappedDdeEngine wrappedDdeEngine;
        internal Config _config;
        public TraceSource FormTraceSource;
        BrokerHeartBeat brokerHeartBeat;
        bool FormClosingFLg;
        Process VoiceVoxProcess;
        InputGMOAuth gmoAuthDialog;

        // 銘柄コード取り込み (tppcli_hook.exe との名前付きパイプ)
        CancellationTokenSource _pipeCts;
        string _configPipeName, _capturePipeName;
        NamedPipeServerStream _configPipeServer, _capturePipeServer;
        StreamWriter _configPipeWriter;
        Process _hookProcess;
        Win32APIMethods.EnumWindowsDelegate _enumChildWindowsDelegate, _ntpEnumChildWindowsDelegate;
        int isScanning;

        WebSocket4Net.WebSocket websocket;
        ClientWebSocket _ws;

        /// <summary>
        /// レイアウト読込: バックアップのワークスペースと注文入力設定で、パネルを作り直す
        /// </summary>
        internal void LoadLayout(string workspaceFile, string inputOrderSettingFile)
        {
            ClearInputOrderPanel();
            if (File.Exists(inputOrderSettingFile))
            {
                // The dictionary is replaced with the file's contents. When the file does not
                // exist, the dictionary already held is left as it is.
                InputOrderSettings = JsonConvert.DeserializeObject<Dictionary<Guid, InputOrderSetting>>(File.ReadAllText(inputOrderSettingFile));
            }
            // The workspace is loaded under TppLayoutName and then applied. The panels are
            // restored only after both steps.
            workspaceManager1.LoadWorkspace(TppLayoutName, workspaceFile, true);
            workspaceManager1.ApplyWorkspace(TppLayoutName);
            RestoreInputOrderPanels();
            RestoreSubportFolio();
        }
    }
}
