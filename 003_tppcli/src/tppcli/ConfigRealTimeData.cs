/*
 * Lets the user rank real-time price feed engines in a list box and converts that ranking to and
 * from JSON. Deserialize fills the list from the saved setting, the arrow buttons move the
 * selected row one place, and Serialize reads the rows back in screen order.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Weldaro;
using Weldaro.RealTimeData;

namespace tppcli
{
    public partial class ConfigRealTimeData : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Used whole when the saved setting can't be read; any of its entries missing from a saved
        /// list are appended.
        /// </summary>
        public List<EngineType> DefaultEngines = new List<EngineType>() { EngineType.三菱UFJeスマート, EngineType.RSS };

        public ConfigRealTimeData()
        {
            InitializeComponent();
        }

        public void Deserialize()
        {
            listBoxControlSortRealtimeEngine.Items.Clear();

            List<EngineType> engines = null;
            try
            {
                engines = JsonConvert.DeserializeObject<List<EngineType>>(Properties.Settings.Default.SortRealTimeEngine);
            }
            catch
            {
                engines = DefaultEngines;
            }
            if (engines == null)
            {
                engines = DefaultEngines;
            }

            //未追加のデフォルト分は末尾追加する
            foreach (var defaultengine in DefaultEngines)
            {
                // If engines is DefaultEngines itself this is always true, so the list being
                // enumerated is never modified. Saved [RSS] becomes [RSS, 三菱UFJeスマート].
                if (engines.Contains(defaultengine) == false)
                {
                    engines.Add(defaultengine);
                }
            }

            foreach (var engine in engines)
            {
                // None is never shown, so it drops out on the next Serialize.
                if (engine == EngineType.None)
                {
                    continue;
                }
                listBoxControlSortRealtimeEngine.Items.Add(engine.ToString());
            }
        }

        public string Serialize()
        {
            List<EngineType> engines = new List<EngineType>();
            foreach (var item in listBoxControlSortRealtimeEngine.Items)
            {
                EngineType engine;
                // Rows hold names written by Deserialize, so parsing them restores the engines in
                // on-screen order.
                Enum.TryParse(item.ToString(), out engine);
                engines.Add(engine);
            }
            var str = JsonConvert.SerializeObject(engines);
            // Applies the RSS checkbox to the running manager at once; the checkbox state is not
            // in the returned JSON.
            RealTimeDataManager.GetInstance().EngineSwitchOnOff(EngineType.RSS,this.checkEditUseRSS.Checked);
            return str;
        }

        private void simpleButtonUp_Click(object sender, EventArgs e)
        {
            int index = listBoxControlSortRealtimeEngine.SelectedIndex;
            // -1 is no selection and 0 is already the top row; otherwise row 2, say, is reinserted
            // at 1 and stays selected.
            if (index <= 0)
            {
                return;
            }

            string selectedString = listBoxControlSortRealtimeEngine.Items[index].ToString();
            listBoxControlSortRealtimeEngine.Items.RemoveAt(index);
            listBoxControlSortRealtimeEngine.Items.Insert(index - 1, selectedString);
            listBoxControlSortRealtimeEngine.SelectedIndex = index - 1;
        }

        private void simpleButtonDown_Click(object sender, EventArgs e)
        {
            int index = listBoxControlSortRealtimeEngine.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            if (index >= listBoxControlSortRealtimeEngine.Items.Count - 1)
            {
                return;
            }

            string selectedString = listBoxControlSortRealtimeEngine.Items[index].ToString();
            listBoxControlSortRealtimeEngine.Items.RemoveAt(index);
            listBoxControlSortRealtimeEngine.Items.Insert(index + 1, selectedString);
            listBoxControlSortRealtimeEngine.SelectedIndex = index + 1;
        }
    }
}
