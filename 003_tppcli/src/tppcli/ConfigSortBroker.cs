/*
 * Lets the user reorder brokers in a list box and stores that order through the SortBroker
 * singleton. Deserialize lists the singleton's current BrokerOrder by display name, the arrow
 * buttons move the selected row one place, and Serialize maps the names back to broker types,
 * hands the JSON to SortBroker and returns it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Weldaro;
using static Weldaro.baseBrokerManager;

namespace tppcli
{
    public partial class ConfigSortBroker : DevExpress.XtraEditors.XtraUserControl
    {
        public ConfigSortBroker()
        {
            InitializeComponent();
        }

        private void ConfigSortBroker_Load(object sender, EventArgs e)
        {

        }

        public void Deserialize()
        {
            listBoxControlSortBroker.Items.Clear();
            // Rows hold display names, not types, so Serialize depends on GetBrokerTypeFromName
            // reversing GetBrokerName.
            foreach (var broker in SortBroker.GetInstance().BrokerOrder)
            {
                listBoxControlSortBroker.Items.Add(Weldaro.baseBrokerManager.GetBrokerName(broker));
            }
        }

        private void simpleButtonUp_Click(object sender, EventArgs e)
        {
            int index = listBoxControlSortBroker.SelectedIndex;
            // -1 means no selection, 0 is already first.
            if (index <= 0)
            {
                return;
            }

            string selectedString = listBoxControlSortBroker.Items[index].ToString();
            listBoxControlSortBroker.Items.RemoveAt(index);
            listBoxControlSortBroker.Items.Insert(index - 1, selectedString);
            listBoxControlSortBroker.SelectedIndex = index - 1;
        }

        private void simpleButtonDown_Click(object sender, EventArgs e)
        {
            int index = listBoxControlSortBroker.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            // Stops on the last row: with 4 rows, index 3 cannot move down.
            if (index >= listBoxControlSortBroker.Items.Count - 1)
            {
                return;
            }

            string selectedString = listBoxControlSortBroker.Items[index].ToString();
            listBoxControlSortBroker.Items.RemoveAt(index);
            listBoxControlSortBroker.Items.Insert(index + 1, selectedString);
            listBoxControlSortBroker.SelectedIndex = index + 1;
        }



        public string Serialize()
        {
            List<BrokerTypeArgument> list = new List<BrokerTypeArgument>();
            foreach (var item in listBoxControlSortBroker.Items)
            {
                list.Add(GetBrokerTypeFromName(item.ToString()));
            }
            var result = JsonConvert.SerializeObject(list);

            // Reloads the singleton from the new JSON so the order takes effect in this session as
            // well as in the returned string.
            SortBroker.GetInstance().Load(result);

            return result;
        }
    }
}
