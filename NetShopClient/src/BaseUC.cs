/*
 * Shared base for the client's user controls, giving them helpers that fill MyComboBox lists from
 * enum and address tables through a BaseController, read and convert input values, and check form
 * fields. The field checks share checkStr and checkCtl: the first failed check records its message
 * and control, and every later check then returns false at once. This holds until a caller clears
 * checkStr, which nothing in this class does. Shop list lookups are handed to a new BaseForm, and
 * grid clicks are passed to the FillForm override that subclasses supply.
 */
namespace NetShop.Client
{
    using Renrafen.CommonUtil;
    using DataUtil;
    using NetShop.Client.Controller;
    using NetShop.Controls;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public class BaseUC : UserControl
    {
        /// <summary>
        /// Holds the first validation message. An empty value means no check has failed yet, so
        /// callers must reset it before starting a new validation pass.
        /// </summary>
        protected string checkStr = "";
        /// <summary>
        /// The control that caused the message in checkStr, kept so the caller can point the user
        /// to it.
        /// </summary>
        protected Control checkCtl;
        private BaseController baseUcController;

        public BaseUC()
        {
            this.baseUcController = new BaseController();
        }

        protected void BindAddress(MyComboBox cmb, string parent, int sysId)
        {
            cmb.DataSource = this.baseUcController.GetAddrDt(parent, sysId);
            cmb.DisplayMember = "address";
            cmb.ValueMember = "addrCode";
            // Setting the index to -1 after binding leaves no address selected, so
            // IsEmpty(ComboBox) fails until the user picks one.
            cmb.SelectedIndex = -1;
        }

        protected void BindCountryOfOrigin(MyComboBox cmb, int sysid, string code)
        {
            cmb.DataSource = this.baseUcController.GetDtValueAndNameOfSysEnum(sysid, code);
            cmb.DisplayMember = "enumItemName";
            cmb.ValueMember = "value";
        }

        protected void BindEnumItem(MyComboBox cmb, string code, int sysId)
        {
            cmb.DataSource = this.baseUcController.GetEnumDt(code, sysId);
            cmb.DisplayMember = "enumItemName";
            cmb.ValueMember = "value";
        }

        protected void BindEnumItem(MyComboBox cmb, DataTable enmuDt, string code)
        {
            string filterExpression = "enumTypeCode='" + code + "'";
            // Clone copies only the schema, so the filtered rows can be copied in without changing
            // the shared source table.
            DataTable table = enmuDt.Clone();
            DataRow[] rowArray = enmuDt.Select(filterExpression, "sequence asc");
            if (rowArray.Length > 0)
            {
                for (int i = 0; i < rowArray.Length; i++)
                {
                    DataRow copiedRow = table.NewRow();
                    // The row is copied through ItemArray because a DataRow that belongs to enmuDt
                    // cannot be added to another table.
                    copiedRow.ItemArray = rowArray[i].ItemArray;
                    table.Rows.Add(copiedRow);
                }
                // For this type code, one extra row is added with the fixed label shown. It reuses
                // the value of the second copied row, so at least two rows must match the filter.
                if (code == "yflx")
                {
                    DataRow freightTemplateRow = table.NewRow();
                    freightTemplateRow["enumItemName"] = "运费模板";
                    freightTemplateRow["value"] = table.Rows[1]["value"];
                    table.Rows.Add(freightTemplateRow);
                }
                cmb.DataSource = table;
                cmb.DisplayMember = "enumItemName";
                cmb.ValueMember = "value";
            }
        }

        protected void BindEnumItemHaveSpace(MyComboBox cmb, DataTable enmuDt, string code)
        {
            string filterExpression = "enumTypeCode='" + code + "'";
            DataTable table = enmuDt.Clone();
            DataRow[] rowArray = enmuDt.Select(filterExpression, "sequence asc");
            if (rowArray.Length > 0)
            {
                // A blank first row lets the user leave the box unset. Its value is an empty
                // string, not DBNull.
                DataRow row = table.NewRow();
                row["enumItemName"] = "";
                row["value"] = "";
                table.Rows.Add(row);
                for (int i = 0; i < rowArray.Length; i++)
                {
                    DataRow copiedRow = table.NewRow();
                    copiedRow.ItemArray = rowArray[i].ItemArray;
                    table.Rows.Add(copiedRow);
                }
                cmb.DataSource = table;
                cmb.DisplayMember = "enumItemName";
                cmb.ValueMember = "value";
            }
        }

        protected void BindEnumItemOnSell(MyComboBox cmb, DataTable enmuDt, string code)
        {
            string filterExpression = "enumTypeCode='" + code + "'";
            DataTable table = enmuDt.Clone();
            DataRow[] rowArray = enmuDt.Select(filterExpression, "sequence asc");
            if (rowArray.Length > 0)
            {
                for (int i = 0; i < rowArray.Length; i++)
                {
                    DataRow row = rowArray[i];
                    // Rows whose trimmed value is "3" are left out. If that leaves fewer than two
                    // rows, the Rows[1] lookup below has no row to read.
                    if (row["value"].ToString().Trim() != "3")
                    {
                        DataRow copiedRow = table.NewRow();
                        copiedRow.ItemArray = rowArray[i].ItemArray;
                        table.Rows.Add(copiedRow);
                    }
                }
                if (code == "yflx")
                {
                    DataRow freightTemplateRow = table.NewRow();
                    freightTemplateRow["enumItemName"] = "运费模板";
                    freightTemplateRow["value"] = table.Rows[1]["value"];
                    table.Rows.Add(freightTemplateRow);
                }
                cmb.DataSource = table;
                cmb.DisplayMember = "enumItemName";
                cmb.ValueMember = "value";
            }
        }

        protected void ControlValueChanged(Control ctl)
        {
            if (ctl != null)
            {
                // Resets the background to the window color. This clears a highlight that was set
                // on the control elsewhere.
                ctl.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Shortens text for display. Uppercase A-Z letters and characters above 0x80 count as two
        /// units of len, and "..." is added only when characters are cut. For example, "ABCdef"
        /// with len 4: A makes len 3, B makes len 2, the loop stops at pos 2, and the result is
        /// "AB...".
        /// </summary>
        protected string CutStr(string strSource, int len)
        {
            if (string.IsNullOrEmpty(strSource) || (len <= 0))
            {
                return string.Empty;
            }
            int length = strSource.Length;
            int pos = 0;
            while ((pos < len) && (pos < length))
            {
                if ((((strSource[pos] >= 'A') && (strSource[pos] <= 'Z')) || (strSource[pos] > '\x0080')))
                {
                    len--;
                }
                pos++;
            }
            if (pos < length)
            {
                return (strSource.Substring(0, pos) + "...");
            }
            return strSource;
        }

        protected void DataGridView_CellClick(DataGridView view, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header row is clicked, so only data rows fill the form. Each
            // row's Tag must hold an Entity.
            if (e.RowIndex >= 0)
            {
                this.FillForm((Entity) view.Rows[e.RowIndex].Tag);
                view.EndEdit();
            }
        }

        internal virtual void DelData()
        {
        }

        protected virtual void FillForm(Entity entity)
        {
        }

        /// <summary>
        /// Same as the overload below with addAllShopsItem set to true.
        /// </summary>
        public void GetShopListData(out IList<Entity> listShop, out IList<Bean> dataSource, out string displayMember, out string ValueMember, out ImageList listImage)
        {
            this.GetShopListData(true, out listShop, out dataSource, out displayMember, out ValueMember, out listImage);
        }

        public void GetShopListData(bool addAllShopsItem, out IList<Entity> listShop, out IList<Bean> dataSource, out string displayMember, out string ValueMember, out ImageList listImage)
        {
            BaseForm form = new BaseForm();
            form.GetShopListData(addAllShopsItem, out listShop, out dataSource, out displayMember, out ValueMember, out listImage);
        }

        public void GetShopListData(bool addAllShopsItem, out IList<Entity> listShop, out IList<Bean> dataSource, out string displayMember, out string ValueMember, out ImageList listImage, bool isQQShop)
        {
            BaseForm form = new BaseForm();
            form.GetShopListData(addAllShopsItem, out listShop, out dataSource, out displayMember, out ValueMember, out listImage, isQQShop);
        }

        public void GetTaobaoRalsavelShopListData(bool addAllShopsItem, out IList<Entity> listShop, out IList<Bean> dataSource, out string displayMember, out string ValueMember, out ImageList listImage)
        {
            BaseForm form = new BaseForm();
            form.GetTaobaoRalsavelShopListData(addAllShopsItem, out listShop, out dataSource, out displayMember, out ValueMember, out listImage);
        }

        protected int GetId(object entity)
        {
            return ((Entity) entity).GetInt("id");
        }

        protected int GetInt(TextBox txt)
        {
            return DataConvert.ToInt(txt.Text.Trim());
        }

        protected int GetInt(ComboBox box)
        {
            return DataConvert.ToInt(box.SelectedValue);
        }

        protected int GetInt(ListBox box)
        {
            return DataConvert.ToInt(box.SelectedValue);
        }

        protected double GetDouble(TextBox txt)
        {
            return DataConvert.ToDouble(txt.Text.Trim());
        }

        protected Entity GetShopEntityByShopId(int shopId)
        {
            return this.baseUcController.GetShopEntityByShopId(shopId);
        }

        protected string GetSelectIds(DataGridViewSelectedRowCollection rows)
        {
            string str = "";
            foreach (DataGridViewRow row in rows)
            {
                // Each selected row's Entity id is joined with commas, for example "3,7". An empty
                // selection returns an empty string.
                str = str + ((Entity) row.Tag).GetString("id") + ",";
            }
            return str.TrimEnd(new char[] { ',' });
        }

        protected string GetString(ComboBox box)
        {
            return box.SelectedValue.ToString();
        }

        protected string GetString(TextBox txt)
        {
            return txt.Text.Trim();
        }

        protected string GetString(RichTextBox txt)
        {
            return txt.Text.Trim();
        }

        protected void InitComboBox(ComboBox box, string typeCode)
        {
        }

        protected void InitComboBox(ComboBox box, string typeCode, bool rslt)
        {
        }

        /// <summary>
        /// Returns true when the trimmed text is not blank. On a blank value it records the
        /// message, focuses the box and returns false.
        /// </summary>
        protected bool IsEmpty(TextBox txt, string name)
        {
            if (this.checkStr != "")
            {
                return false;
            }
            if (txt.Text.Trim() == "")
            {
                this.checkStr = name + "不允许为空";
                this.checkCtl = txt;
                txt.Focus();
                return false;
            }
            return true;
        }

        protected bool IsEmpty(ComboBox box, string name)
        {
            if (this.checkStr != "")
            {
                return false;
            }
            // An index of -1 means nothing is selected. The message puts the field name after the
            // prompt text.
            if (box.SelectedIndex == -1)
            {
                this.checkStr = "请选择" + name;
                this.checkCtl = box;
                box.Focus();
                return false;
            }
            return true;
        }

        protected bool IsMoney(TextBox txt, string name)
        {
            if (this.checkStr != "")
            {
                return false;
            }
            // Accepts digits with an optional one or two decimal places. "12" and "12.50" pass,
            // while "12.", "12.345", "-1" and blank text fail.
            if (Regex.IsMatch(txt.Text.Trim(), @"^[0-9]+(\.[0-9]{1,2})?$"))
            {
                return true;
            }
            this.checkStr = name + "不是有效的价格数值";
            this.checkCtl = txt;
            txt.Focus();
            return false;
        }

        protected bool IsNum(TextBox txt, string name)
        {
            if (this.checkStr != "")
            {
                return false;
            }
            // Runs the emptiness check first, so blank text gets the empty-field message.
            // Convert.ToInt32 then rejects text that is not an integer or does not fit in Int32.
            if (this.IsEmpty(txt, name))
            {
                string str = txt.Text.Trim();
                try
                {
                    Convert.ToInt32(str);
                    return true;
                }
                catch
                {
                    this.checkStr = name + "必须为整数";
                    this.checkCtl = txt;
                    txt.Focus();
                    return false;
                }
            }
            return false;
        }

        protected void TreeViewAfterSelect(TreeView tv)
        {
            TreeNode selectedNode = tv.SelectedNode;
            // Marks the newly selected node with the control color. The before-select handler
            // resets the previous node to white, so only one node stays marked.
            selectedNode.BackColor = SystemColors.Control;
        }

        protected void TreeViewBeforeSelect(TreeView tv)
        {
            TreeNode selectedNode = tv.SelectedNode;
            if (selectedNode != null)
            {
                selectedNode.BackColor = Color.White;
            }
        }
    }
}
