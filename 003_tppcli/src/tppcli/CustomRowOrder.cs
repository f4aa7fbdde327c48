/*
 * Shows summary rows in a DataTable in the user's chosen order, keeps a list of hidden rows, and
 * persists both as JSON. Every method here keeps table row i showing MyOrder.rowNames[i], with the
 * name in column 0 and the value in column 1, so each change to rowNames is paired with the same
 * change to table.Rows. Data arrives through DataUpdate, and Save writes MyOrder back to the file
 * read in the constructor.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Weldaro.Definitions;

namespace tppcli
{
    /// <summary>
    /// The user's order of the summary rows, and the rows hidden by the user. The table's rows
    /// follow MyOrder.rowNames one by one; the order is kept as JSON in a file.
    /// </summary>
    public class CustomRowOrder
    {
        public class Order
        {
            public class RowName
            {
                public ItemKind ItemKind { get; set; }
                public string Name { get; set; }
            }
            public string key;
            public List<RowName> rowNames = new List<RowName>();
            public List<RowName> invisibleRowNames = new List<RowName>();
        }

        public Order MyOrder;
        private readonly DataTable table;
        private readonly string fileName;

        public CustomRowOrder(DataTable table, Order order, string fileName)
        {
            this.table = table;
            this.fileName = fileName;
            MyOrder = order;
            if (File.Exists(fileName))
            {
                // When the file exists, its order and hidden list are kept as read and replace the
                // order passed in.
                var saved = JsonConvert.DeserializeObject<Order>(File.ReadAllText(fileName));
                // Rows that the broker names but the saved order doesn't know go to the end.
                saved.rowNames.AddRange(order.rowNames.Where(r => Find(saved.rowNames, r.Name) < 0 && Find(saved.invisibleRowNames, r.Name) < 0));
                MyOrder = saved;
            }
            // The table is rebuilt so its rows line up index for index with MyOrder.rowNames;
            // values start empty until DataUpdate fills them.
            table.Rows.Clear();
            foreach (var r in MyOrder.rowNames)
                table.Rows.Add(r.Name, "");
        }

        /// <summary>
        /// Matches by Name only, ignoring ItemKind, and returns the first match's index or -1.
        /// </summary>
        private static int Find(List<Order.RowName> list, string name)
        {
            return list.FindIndex(r => r.Name == name);
        }

        public void DataUpdate(Weldaro.Broker.SummaryCollection summary)
        {
            foreach (var kv in summary)
            {
                // Hidden names are skipped, so new data does not bring a hidden row back.
                if (Find(MyOrder.invisibleRowNames, kv.Key) >= 0)
                    continue;
                int i = Find(MyOrder.rowNames, kv.Key);
                // An unknown key is appended to both lists with the summary's ItemKind, so it gets
                // the same index in each.
                if (i < 0)
                {
                    MyOrder.rowNames.Add(new Order.RowName { ItemKind = summary.ItemKind, Name = kv.Key });
                    table.Rows.Add(kv.Key, kv.Value);
                }
                else
                {
                    table.Rows[i][1] = kv.Value;
                }
            }
        }

        public void Clear(ItemKind itemKind)
        {
            // Empties only the value column of that kind's rows; names and order stay.
            for (int i = 0; i < MyOrder.rowNames.Count; i++)
                if (MyOrder.rowNames[i].ItemKind == itemKind)
                    table.Rows[i][1] = "";
        }

        public void Swap(int i, int j)
        {
            var name = MyOrder.rowNames[i];
            MyOrder.rowNames[i] = MyOrder.rowNames[j];
            MyOrder.rowNames[j] = name;
            var values = table.Rows[i].ItemArray;
            table.Rows[i].ItemArray = table.Rows[j].ItemArray;
            table.Rows[j].ItemArray = values;
        }

        /// <summary>
        /// Hides the rows at the given indices.
        /// </summary>
        public void deleteOrders(int[] rows)
        {
            // Indices are removed highest first so each removal leaves lower indices valid: for
            // rows {1, 3}, row 3 goes, then row 1.
            foreach (int i in rows.OrderByDescending(r => r))
            {
                MyOrder.invisibleRowNames.Add(MyOrder.rowNames[i]);
                MyOrder.rowNames.RemoveAt(i);
                table.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Shows a hidden row again, at the end.
        /// </summary>
        public void DeleteInvisible(string name)
        {
            int i = Find(MyOrder.invisibleRowNames, name);
            if (i < 0)
                return;
            // The restored row starts empty until a later DataUpdate carries its name.
            MyOrder.rowNames.Add(MyOrder.invisibleRowNames[i]);
            MyOrder.invisibleRowNames.RemoveAt(i);
            table.Rows.Add(name, "");
        }

        public void Save()
        {
            File.WriteAllText(fileName, JsonConvert.SerializeObject(MyOrder));
        }
    }
}
