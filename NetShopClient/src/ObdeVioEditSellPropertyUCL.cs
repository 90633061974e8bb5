/*
 * Lets the user move property values between an available list and a selected list.
 * InitialControls builds two tables with the same four columns: a filled one for the available
 * values and an empty one for the selection. The add and delete buttons move the highlighted row
 * from one table to the other and then raise SelectSend. Typing in the search box jumps to a
 * matching available value. SelectSellProDT exposes the selected table to the host.
 */
using DataUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace NetShop.Client
{
    public partial class ObdeVioEditSellPropertyUCL : BaseUC
    {
        public ObdeVioEditSellPropertyUCL()
        {
            InitializeComponent();
        }

        public delegate void SelectEventHandler();
        public event SelectEventHandler SelectSend;

        public DataTable SelectSellProDT
        {
            get
            {
                // This is null until InitialControls has bound the list, and also when
                // InitialControls returned early.
                DataTable dtResult = this.lsbSelect.DataSource as DataTable;
                return dtResult;
            }
        }


        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="keyPro">关键属性</param>
        /// <param name="proValues">属性值集合</param>
        public void InitialControls(Entity keyPro, IList<Entity> proValues)
        {
            // If either argument is null, the method returns before anything is bound, so the
            // label and both lists stay unchanged.
            if (keyPro == null)
                return;
            if (proValues == null)
                return;
            lblSellName.Text = keyPro.GetString("name");

            DataTable dt =new DataTable();
            dt.Columns.Add("Name");
            dt.Columns.Add("Value");
            dt.Columns.Add("KeyName");
            dt.Columns.Add("KeyValue");

            // The copy is taken before any rows are added, so dtSelect has the same four columns
            // but starts empty.
            DataTable dtSelect = dt.Copy();
            DataRow drNew;
            foreach (Entity et in proValues)
            {
                drNew = dt.Rows.Add();
                // The lowercase "name" and "value" still reach the "Name" and "Value" columns,
                // because DataTable column lookup falls back to a case-insensitive match.
                drNew["name"] = et.GetString("name");
                drNew["value"] = et.GetString("value");
                drNew["KeyName"] = keyPro.GetString("name");
                drNew["KeyValue"] = keyPro.GetString("keys");
            }


            // The list boxes show each table through its DefaultView, so both lists stay ordered
            // by Name, including rows moved in later.
            dt.DefaultView.Sort = "Name";
            dtSelect.DefaultView.Sort = "Name";
            lstSellPro.DataSource = dt;
            lstSellPro.DisplayMember = "Name";
            lstSellPro.ValueMember = "Value";

            lsbSelect.DataSource = dtSelect;
            lsbSelect.DisplayMember = "Name";
            lsbSelect.ValueMember = "Value";
        }


        private void txtSearchTxt_KeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(txtSearchTxt.Text))
                return;
            DataTable dt = this.lstSellPro.DataSource as DataTable;
            // This scans dt.Rows in insertion order, not in the sorted order shown. For example,
            // typing "re" selects the first added row whose Name begins with "Re" or "re", then
            // stops.
            foreach (DataRow dr in dt.Rows)
            {
                if (Renrafen.CommonUtil.DataConvert.ToString(dr["Name"]).StartsWith(txtSearchTxt.Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    lstSellPro.SelectedValue = dr["value"];
                    break;
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (lstSellPro.SelectedItems.Count <= 0)
                return;
            DataTable dt = this.lstSellPro.DataSource as DataTable;
            DataTable dtSelect = this.lsbSelect.DataSource as DataTable;
            DataRowView drSelect = lstSellPro.SelectedItem as DataRowView;
            DataRow dr = drSelect.Row;
            // A new row is added by values in column order (Name, Value, KeyName, KeyValue)
            // because a DataRow belongs to a single table. The original row is then removed.
            dtSelect.Rows.Add(dr["name"],dr["value"],dr["KeyName"],dr["KeyValue"]);
            dt.Rows.Remove(dr);
            // Listeners are notified after every move, so they can reread SelectSellProDT.
            if (SelectSend != null)
            {
                SelectSend();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lsbSelect.SelectedItems.Count <= 0)
                return;

            DataTable dt = this.lstSellPro.DataSource as DataTable;
            DataTable dtSelect = this.lsbSelect.DataSource as DataTable;
            DataRowView drSelect = lsbSelect.SelectedItem as DataRowView;
            DataRow dr = drSelect.Row;
            // This mirrors btnAdd_Click in the other direction and returns the selected value to
            // the available list.
            dt.Rows.Add(dr["name"], dr["value"], dr["KeyName"], dr["KeyValue"]);
            dtSelect.Rows.Remove(dr);
            if (SelectSend != null)
            {
                SelectSend();
            }
        }
    }
}
