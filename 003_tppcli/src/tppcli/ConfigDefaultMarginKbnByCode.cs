/*
 * Edits a per-stock list of default buy and sell margin types in a grid and converts that list to
 * and from JSON. Deserialize fills the binding source from the saved setting. The user then adds,
 * edits or deletes rows, and Serialize returns the current rows as a JSON string for the caller to
 * store. The check box switches the grid and delete button on or off, and checks the licence when
 * it is turned on.
 */
using System;
using System.Collections.Generic;
using Weldaro;
using tppcli.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;

namespace tppcli
{
    // 新規注文画面で銘柄毎デフォルト信用区分設定
    // 銘柄でデフォルト信用区分を設定する設定を追加
    public class DefaultMarginKbnByCode
    {
        public string Code { get; set; }

        /// <summary>
        /// Each holds a radio-group value from 0 to 2, chosen in the grid's shared editor.
        /// </summary>
        public int BuyMarginKbn { get; set; }
        public int SellMarginKbn { get; set; }
    }

    public partial class ConfigDefaultMarginKbnByCode : DevExpress.XtraEditors.XtraUserControl
    {
        public ConfigDefaultMarginKbnByCode()
        {
            InitializeComponent();
            checkEditUseDefaultMarginKbnByCode_CheckedChanged(null, null);
        }

        private void simpleButtonDelete_Click(object sender, EventArgs e)
        {
            gridView1.DeleteSelectedRows();
        }

        private void gridView1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // The name column has no bound field, so its text is looked up from the row's Code at
            // display time. Int32.MinValue marks a row with no list-source entry.
            if (e.ListSourceRowIndex != Int32.MinValue &&
                e.Column.Name == "colName")
            {
                int nSrcRow = e.ListSourceRowIndex;
                if (nSrcRow >= 0 &&
                    nSrcRow < defaultMarginKbnByCodeBindingSource.Count)
                {
                    DefaultMarginKbnByCode item = defaultMarginKbnByCodeBindingSource[nSrcRow] as DefaultMarginKbnByCode;
                    var stock = StockInfoManager.GetInstance().Find(baseBrokerManager.BrokerTypeArgument.なし, item.Code);
                    // An unknown code leaves the cell's default text unchanged.
                    if (stock != null)
                    {
                        e.DisplayText = stock.Name;
                    }
                }
            }
        }
        private void checkEditUseDefaultMarginKbnByCode_CheckedChanged(object sender, EventArgs e)
        {
            bool IsUsingEnable = checkEditUseDefaultMarginKbnByCode.Checked;
            // A licence without the feature shows a warning only when IsUseClick is set. The grid
            // and button follow the check state in every case.
            if (IsUsingEnable)
            {
                var lb = LicenseBehavors.GetLicenseBehabor();
                if (!lb.EnableDefaultMarginKbnByCode)
                {
                    if (IsUseClick)
                    {
                        Utils.MyMessageBox(
                        this,
                        $"{lb.Name}ではこの機能は使用出来ません。",
                        "ライセンスのアップグレードをお薦めします",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.None,
                        Utils.BoxColor.Normal);
                        IsUseClick = false;
                    }
                }
            }
            gridControlDefaultMarginKbnByCode.Enabled = IsUsingEnable;
            simpleButtonDelete.Enabled = IsUsingEnable;
        }

        /// <summary>
        /// Set by a click and cleared only after the warning has been shown.
        /// </summary>
        private bool IsUseClick = false;
        /// <summary>
        /// ユーザがチェックしたのかどうかを取得し、管理する
        /// ユーザ操作以外でチェックが切り替わった場合にメッセージボックスが出ないようにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEditUseDefaultMarginKbnByCode_Click(object sender, EventArgs e)
        {
            IsUseClick = true;
        }

        public string Serialize()
        {
            List<DefaultMarginKbnByCode> list = new List<DefaultMarginKbnByCode>();
            // Rows are copied into a plain list, so the JSON is an array of objects with Code,
            // BuyMarginKbn and SellMarginKbn.
            foreach (DefaultMarginKbnByCode item in defaultMarginKbnByCodeBindingSource)
            {
                list.Add(item);
            }

            return JsonConvert.SerializeObject(list);
        }

        public void Deserialize()
        {
            // Clearing first means unreadable or null saved JSON leaves an empty grid, because
            // every exception below is swallowed.
            defaultMarginKbnByCodeBindingSource.Clear();
            try
            {
                var list = JsonConvert.DeserializeObject<List<DefaultMarginKbnByCode>>(
                    Settings.Default.DefaultMarginKbnByCodeSetting);
                foreach (var data in list)
                {
                    defaultMarginKbnByCodeBindingSource.Add(data);
                }
            }
            catch
            {
                // 何もしない
            }
        }
    }
}
