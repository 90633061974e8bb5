/*
 * Base WinForms user control that gives derived edit panels shared helpers: input checks that
 * record the first failure, readers that turn control text or selections into int, double or
 * string, colouring for tree selection, and binding of enum, address and origin tables into
 * MyComboBox lists. The check methods share checkStr and checkCtl, and once any check fails each
 * later check returns false at once, so a chain of checks reports only the first problem. A grid
 * row click passes the row's Tag entity to the virtual FillForm. The binding helpers that take a
 * code and sysId or a shop id get their data from one BaseController created in the constructor.
 */
#region using

using System;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using DataUtil;
using NetShop.Controls;
using System.Drawing;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
#endregion

namespace NetShop.OrderCommon
{
    public class BaseUC : UserControl
    {
        /// <summary>
        /// Created once in the constructor; GetShopEntityByShopId, BindAddress, BindCountryOfOrigin
        /// and the code-and-sysId BindEnumItem all query through it.
        /// </summary>
        private BaseController baseUcController;

        public BaseUC()
        {
            baseUcController = new BaseController();
        }


        #region 公共函數
        /// <summary>
        /// Empty virtual hook that does nothing in the base class; a derived control may override
        /// it.
        /// </summary>
        internal virtual void DelData()
        {

        }

        /// <summary>
        /// Control that failed the first check, set together with checkStr so the caller can point
        /// the user at it.
        /// </summary>
        protected Control checkCtl;
        /// <summary>
        /// First failure message; while it is non-empty, every IsEmpty, IsNum and IsMoney call
        /// returns false without checking, so it has to be set back to an empty string before a new
        /// round of checks.
        /// </summary>
        protected string checkStr = "";

        /// <summary>
        /// 控件数值更改事件，恢复控件颜色
        /// </summary>
        protected void ControlValueChanged(Control ctl)
        {
            if (ctl != null)
            {
                // Puts the background back to the normal window colour, undoing any highlight on
                // the control; a null control is ignored.
                ctl.BackColor = SystemColors.Window;
            }
        }

        protected void InitComboBox(ComboBox box, string typeCode)
        {
           
        }

        protected void InitComboBox(ComboBox box, string typeCode, bool rslt)
        {
          
        }

        /// <summary>
        /// 返回指定长度的字符串
        /// </summary>
        /// <param name="strSource">源字符串</param>
        /// <param name="len">要截取的长度</param>
        /// <returns></returns>
        protected string CutStr(string strSource, int len)
        {
            // Null or empty text, or a length of zero or less, gives an empty string rather than
            // an ellipsis.
            if (string.IsNullOrEmpty(strSource) || len <= 0)
            {
                return string.Empty;
            }
            int strLen = strSource.Length;

            // i counts the characters kept; each uppercase ASCII letter (codes 65 to 90) or
            // character above code 128 also lowers len by one, so it uses two units of the budget,
            // e.g. "ABCdef" with len 4 keeps A (len 3) and B (len 2), stops at i 2 and returns
            // "AB...".
            int i = 0;
            for (; i < len && i < strLen; i++)
            {
                if ((strSource[i] >= 65 && strSource[i] <= 90) || strSource[i] > 128)
                    len--;
            }
            // The ellipsis is added only when characters were cut; "abc" with len 5 ends with i
            // equal to the length and comes back unchanged.
            if (i < strLen)
            {
                return strSource.Substring(0, i) + "...";
            }
            else
            {
                return strSource;
            }
        }
        #endregion

        #region 检查函数
        /// <summary>
        /// 检查文本框是否为空
        /// </summary>
        /// <param name="txt">文本框控件</param>
        /// <param name="name">控件名称(需要提示的中文名称)</param>
        /// <returns></returns>
        protected bool IsEmpty(TextBox txt, string name)
        {
            // A failure is already recorded, so this check is skipped and reports false to keep
            // the first message.
            if (checkStr != "")
            {
                return false;
            }
            // Whitespace-only text counts as empty; the message, the stored control and the focus
            // all point at this box.
            if (txt.Text.Trim() == "")
            {
                checkStr = name + "不允许为空";
                checkCtl = txt;
                txt.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查下拉框是否选择
        /// </summary>
        /// <param name="box">下拉框控件</param>
        /// <param name="name">控件名称(需要提示的中文名称)</param>
        /// <returns></returns>
        protected bool IsEmpty(ComboBox box, string name)
        {
            if (checkStr != "")
            {
                return false;
            }
            // SelectedIndex -1 means nothing is chosen; an empty list gives the same result.
            if (box.SelectedIndex == -1)
            {
                checkStr = "请选择" + name;
                checkCtl = box;
                box.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查是否为数字
        /// </summary>
        /// <param name="txt">监测的文本框控件</param>
        /// <param name="name">控件名称(需要提示的中文名称)</param>
        /// <returns></returns>
        protected bool IsNum(TextBox txt, string name)
        {
            if (checkStr != "")
            {
                return false;
            }
            // The empty check runs first, so blank text gets the empty message rather than the
            // integer one.
            if (IsEmpty(txt, name) == true)
            {
                string str = txt.Text.Trim();
                try
                {
                    // Used only to test the text, and the converted value is discarded: a decimal
                    // such as "12.5", letters, or a number outside the Int32 range throws and
                    // lands in the catch.
                    Convert.ToInt32(str);
                }
                catch
                {
                    checkStr = name + "必须为整数";
                    checkCtl = txt;
                    txt.Focus();
                    return false;
                }
                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// 检查输入的文本框
        /// </summary>
        /// <param name="txt">监测的文本框控件</param>
        /// <param name="name">控件名称(需要提示的中文名称)</param>
        /// <returns></returns>
        protected bool IsMoney(TextBox txt, string name)
        {
            if (checkStr != "")
            {
                return false;
            }

            string str = txt.Text.Trim();

            // Accepts digits with an optional dot and one or two decimals: "12" and "12.5" pass,
            // while "12.345", ".5", "-3" and blank text fail; there is no separate empty check, so
            // blank input gets the price message.
            if (Regex.IsMatch(str, @"^[0-9]+(\.[0-9]{1,2})?$") == true)
            {
                return true;
            }
            checkStr = name + "不是有效的价格数值";
            checkCtl = txt;
            txt.Focus();
            return false;
        }
        #endregion

        #region 获取控件里值
        /// <summary>
        /// 从对象里获取id
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns></returns>
        protected int GetId(object entity)
        {
            // The argument has to be an Entity or the cast throws; the id is read from its "id"
            // field.
            return ((Entity)entity).GetInt("id");
        }

        /// <summary>
        /// 获取文本框里的值
        /// </summary>
        /// <param name="txt">文本框</param>
        /// <returns>转化为Int类型的数值</returns>
        protected int GetInt(TextBox txt)
        {
            return DataConvert.ToInt(txt.Text.Trim());
        }

        /// <summary>
        /// 获取列表下拉框里的值
        /// </summary>
        /// <param name="box">列表下拉框</param>
        /// <returns></returns>
        protected int GetInt(ComboBox box)
        {
            return DataConvert.ToInt(box.SelectedValue);
        }

        /// <summary>
        /// 获取列表框里的值
        /// </summary>
        /// <param name="box">列表框</param>
        /// <returns></returns>
        protected int GetInt(ListBox box)
        {
            return DataConvert.ToInt(box.SelectedValue);
        }

        /// <summary>
        /// 获取文本框里的值
        /// </summary>
        /// <param name="txt">文本框</param>
        /// <returns>转化为Double类型的数值</returns>
        protected double GetDouble(TextBox txt)
        {
            return DataConvert.ToDouble(txt.Text.Trim());
        }

        /// <summary>
        /// 获取下拉框里的值
        /// </summary>
        /// <param name="box">下拉框</param>
        /// <returns></returns>
        protected string GetString(ComboBox box)
        {
            // Needs a selected value, because SelectedValue is used without a null check.
            return box.SelectedValue.ToString();
        }

        /// <summary>
        /// 获取文本框里的值
        /// </summary>
        /// <param name="txt">文本框</param>
        /// <returns>转化为string类型的数值</returns>
        protected string GetString(TextBox txt)
        {
            return txt.Text.Trim();
        }

        /// <summary>
        /// 获取富文本框里的值
        /// </summary>
        /// <param name="txt">富文本框</param>
        /// <returns>转化为string类型的数值</returns>
        protected string GetString(RichTextBox txt)
        {
            return txt.Text.Trim();
        }
        #endregion

        #region 列表选中状态变化
        /// <summary>
        /// treeview选中状态变化前颜色操作
        /// </summary>
        /// <param name="tv">列表控件</param>
        protected void TreeViewBeforeSelect(TreeView tv)
        {
            // Resets the node that is about to lose the selection to white, undoing the colour
            // TreeViewAfterSelect gave it.
            TreeNode node = tv.SelectedNode;
            if (node != null)
            {
                node.BackColor = Color.White;
            }
        }

        /// <summary>
        /// treeview选中状态变化后颜色操作
        /// </summary>
        /// <param name="tv">列表控件</param>
        protected void TreeViewAfterSelect(TreeView tv)
        {
            TreeNode node = tv.SelectedNode;
            // Marks the newly selected node with the control colour; SelectedNode is used without
            // a null check.
            node.BackColor = SystemColors.Control;
        }
        #endregion

        #region 和表格相关
        /// <summary>
        /// 填充界面
        /// </summary>
        /// <param name="entity">实体对象</param>
        protected virtual void FillForm(Entity entity)
        {

        }

        /// <summary>
        /// 单元格单击后更新对应的控件
        /// </summary>
        /// <param name="view">单元格控件</param>
        /// <param name="e">EventArgs</param>
        protected void DataGridView_CellClick(DataGridView view, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, which is ignored; each data row has to carry its
            // Entity in Tag for the cast to succeed.
            if (e.RowIndex >= 0)
            {
                FillForm((Entity)view.Rows[e.RowIndex].Tag);
                // Commits any pending cell edit once the form has been filled from the row.
                view.EndEdit();
            }
        }

        /// <summary>
        /// 获取DataGridView选中所有行的ID
        /// </summary>
        /// <param name="rows">行集合</param>
        /// <returns>字符串</returns>
        protected string GetSelectIds(DataGridViewSelectedRowCollection rows)
        {
            // Builds a comma-separated list from each row's "id": rows with ids 3 and 7 give
            // "3,7," in the loop and the trailing comma is trimmed to "3,7", while no rows give an
            // empty string.
            string ids = "";
            foreach (DataGridViewRow row in rows)
            {
                Entity entity = (Entity)row.Tag;
                ids = ids + entity.GetString("id") + ",";
            }
            ids = ids.TrimEnd(',');
            return ids;
        }

        #endregion

        #region 绑定下拉框
        protected DataUtil.Entity GetShopEntityByShopId(int shopId)
        {
            return baseUcController.GetShopEntityByShopId(shopId);
        }

        protected void BindEnumItem(NetShop.Controls.MyComboBox cmb, string code, int sysId)
        {
            // enumItemName is shown in the list and value becomes SelectedValue.
            cmb.DataSource = baseUcController.GetEnumDt(code,sysId);
            cmb.DisplayMember = "enumItemName";
            cmb.ValueMember = "value";
        }

        protected void BindEnumItem(NetShop.Controls.MyComboBox cmb, System.Data.DataTable enmuDt, string code)
        {
            // Clone copies only the columns, giving an empty table of the same shape to fill with
            // the matching rows.
            System.Data.DataTable dt = enmuDt.Clone();
            // Keeps only the items of the given type code, in ascending sequence order.
            System.Data.DataRow[] dr = enmuDt.Select("enumTypeCode='" + code + "'", "sequence asc");
            // With no matching items the method returns before touching the combo box, so any
            // earlier DataSource stays bound.
            if (dr.Length <= 0)
            {
                return;
            }
            for (int i = 0; i < dr.Length; i++)
            {
                System.Data.DataRow row = dt.NewRow();
                // The values are copied into a new row because a row that belongs to enmuDt cannot
                // be added to another table.
                row.ItemArray = dr[i].ItemArray;
                dt.Rows.Add(row);
            }

            // For type "yflx" an extra item named "运费模板" is appended with the value of the second
            // item, so two entries share one value; this needs at least two matching rows, or
            // Rows[1] throws.
            if (code == "yflx")
            {
                System.Data.DataRow newRow = dt.NewRow();
                newRow["enumItemName"] = "运费模板";
                newRow["value"] = dt.Rows[1]["value"];
                dt.Rows.Add(newRow);
            }
            cmb.DataSource = dt;
            cmb.DisplayMember = "enumItemName";
            cmb.ValueMember = "value";
        }

        protected void BindEnumItemHaveSpace(NetShop.Controls.MyComboBox cmb, System.Data.DataTable enmuDt, string code)
        {
            System.Data.DataTable dt = enmuDt.Clone();
            System.Data.DataRow[] dr = enmuDt.Select("enumTypeCode='" + code + "'", "sequence asc");
            if (dr.Length <= 0)
            {
                return;
            }

            // A blank first row, with an empty string as its value, lets the user leave the box
            // empty; it is added only when the type has items.
            System.Data.DataRow spaceRow = dt.NewRow();
            spaceRow["enumItemName"] = "";
            spaceRow["value"] = "";
            dt.Rows.Add(spaceRow);

            for (int i = 0; i < dr.Length; i++)
            {
                System.Data.DataRow row = dt.NewRow();
                row.ItemArray = dr[i].ItemArray;
                dt.Rows.Add(row);
            }
            cmb.DataSource = dt;
            cmb.DisplayMember = "enumItemName";
            cmb.ValueMember = "value";
        }

        protected void BindEnumItemOnSell(NetShop.Controls.MyComboBox cmb, System.Data.DataTable enmuDt, string code)
        {
            System.Data.DataTable dt = enmuDt.Clone();
            System.Data.DataRow[] dr = enmuDt.Select("enumTypeCode='" + code + "'", "sequence asc");
            if (dr.Length <= 0)
            {
                return;
            }
            for (int i = 0; i < dr.Length; i++)
            {
                System.Data.DataRow row = dr[i];
                // Items whose trimmed value is "3" are left out of the list.
                if (row["value"].ToString().Trim() != "3")
                {
                    System.Data.DataRow newRow = dt.NewRow();
                    newRow.ItemArray = dr[i].ItemArray;
                    dt.Rows.Add(newRow);
                }
            }
            if ( code == "yflx")
            {
                System.Data.DataRow newRow = dt.NewRow();
                newRow["enumItemName"] = "运费模板";
                // Rows[1] here is the second item left after the filter, which may differ from the
                // second item of the type.
                newRow["value"] = dt.Rows[1]["value"];
                dt.Rows.Add(newRow);
            }
            cmb.DataSource = dt;
            cmb.DisplayMember = "enumItemName";
            cmb.ValueMember = "value";
        }

        protected void BindAddress(NetShop.Controls.MyComboBox cmb, string parent,int sysId)
        {
            cmb.DataSource = baseUcController.GetAddrDt(parent,sysId);
            cmb.DisplayMember = "address";
            cmb.ValueMember = "addrCode";
            // Clears the selection so no address is picked right after binding.
            cmb.SelectedIndex = -1;
        }

        protected void BindCountryOfOrigin(NetShop.Controls.MyComboBox cmb, int sysid, string code)
        {
            // Uses the same display and value columns as the enum lists.
            cmb.DataSource = baseUcController.GetDtValueAndNameOfSysEnum(sysid, code);
            cmb.DisplayMember = "enumItemName";
            cmb.ValueMember = "value";
        }

        #endregion
    }
}
