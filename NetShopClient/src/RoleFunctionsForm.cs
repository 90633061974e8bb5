/*
 * Lets the user edit roles (shown as themes) and the set of functions each role grants. On load,
 * RoleController supplies the roles, which fill the list view with their DataRow kept in Tag. It
 * also supplies the functions, which become tagged check boxes placed by type into one of four
 * flow panels. Selecting a role clears every tagged box, ticks those in the role's comma-separated
 * id list and locks those of the role's own type. Saving walks the control tree to join the ticked
 * ids, checks the password or new-name fields and passes everything to the controller before
 * refreshing the main form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop;
using NetShop.Controls;
using NetShopEngine;
using NetShop.Client.Controller;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 角色功能设置窗口
    /// </summary>
    public partial class RoleFunctionsForm : BaseForm
    {
        /// <summary>
        /// Set to the text of the list item picked in myListView1_SelectedIndexChanged.
        /// </summary>
        private string selectName = string.Empty;
        #region 构造函数
        /// <summary>
        /// 角色功能设置窗口构造函数
        /// </summary>
        public RoleFunctionsForm()
        {
            InitializeComponent();

            // Uses the same icon as the online login window.
            this.Icon = Icon = LoginOnLine.GetIcon();

            // Created here so that RoleFunctionsForm_Load and every button handler can use it.
            this.roleController = new RoleController();
        }

        #endregion

        #region 成员


        /// <summary>
        /// Written by CheckBox_CheckedChanged with the state it last pushed to a panel.
        /// </summary>
        private bool isCheckedOthers = false;//是否选中其它CheckBox的标示符
        RoleController roleController = null;//控制器
        /// <summary>
        /// Id of the selected stored role, or 0 when the selection is a new, unsaved item;
        /// btnDel_Click deletes only when it is above 0.
        /// </summary>
        private int roleId;     //角色id
        /// <summary>
        /// True while the selected list item has no DataRow in Tag, which means it was added by
        /// btnAdd_Click and not stored yet.
        /// </summary>
        private bool isNew;     //是否新建
        /// <summary>
        /// Set by btnDel_Click and not reset in this class, so every later save in the same form
        /// also makes Setfunctions call UpdateRole.
        /// </summary>
        private bool isDel;     //是否删除
        #endregion
        #region 处理保存按钮
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Does nothing when no role is selected.
            if (myListView1.SelectedItems.Count > 0)
            {
                string roleName = myListView1.SelectedItems[0].Text;

                // When an existing role is selected, chkChangePwd is visible and its tick decides
                // whether the password fields must be filled and match. A new role hides the box,
                // and selection leaves it unticked, so the isNew branch runs instead.
                if (this.chkChangePwd.Checked)
                {
                    //判断文本框内容是否为空
                    if (string.IsNullOrEmpty(this.txtnewPwd.Text))
                    {
                        MessageBox.Show("请输入新密码", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtnewPwd.Focus();
                        return;
                    }
                    if (string.IsNullOrEmpty(this.txtCmtPwd.Text))
                    {
                        MessageBox.Show("请输入确认密码", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtCmtPwd.Focus();
                        return;
                    }
                    if (this.txtnewPwd.Text != this.txtCmtPwd.Text)
                    {
                        MessageBox.Show("两次输入的密码不一致", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtCmtPwd.Focus();
                        return;
                    }
                }
                else if (this.isNew)
                {
                    //判断文本框内容是否为空
                    if (string.IsNullOrEmpty(this.txtRoleName.Text))
                    {
                        MessageBox.Show("请输入主题名称", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtRoleName.Focus();
                        return;
                    }
                    //判断文本框内容是否为空
                    if (string.IsNullOrEmpty(this.txtnewPwd.Text))
                    {
                        MessageBox.Show("请输入新密码", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtnewPwd.Focus();
                        return;
                    }

                    // The name must be unique among stored roles before a new role can be saved.
                    if (!this.roleController.RoleNameIsNew(this.txtRoleName.Text))
                    {
                        MessageBox.Show("主题名称不能重复", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.txtRoleName.Focus();
                        return;
                    }
                }


                string result = string.Empty;

                // Result is the comma-separated id list of every ticked function box in the whole
                // form, e.g. boxes with ids 3 and 5 give text that splits back into 3 and 5.
                GetCheckBoxChecked(this.Controls, ref result);

                try
                {
                    if (isNew)
                    {
                        // The new item takes the typed name, so the list and the saved role match.
                        this.myListView1.SelectedItems[0].Text = this.txtRoleName.Text;
                        roleName = this.txtRoleName.Text;
                    }
                    // 主题密码用主题登录窗体的密钥保存（SaveData 设置它，同 RoleForm），之后恢复主窗体用的系统配置密钥；
                    // 否则下次主题登录时 SaveData 解不开它，把它重置为 123456
                    this.roleController.SaveData();
                    try
                    {
                        // The finally block below restores the keys even if Save throws, and this
                        // happens before the outer catch shows the failure message.
                        this.roleController.Save(roleName, this.txtnewPwd.Text, result);
                    }
                    finally
                    {
                        RijndaelCrypt.Key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "Key");
                        RijndaelCrypt.IV = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "IV");
                    }
                    // Closing does not stop the rest of this handler, so Setfunctions still runs
                    // after the dialog result is set.
                    this.DialogResult = DialogResult.OK;
                    this.Close();

                    this.Setfunctions(roleName, result);

                }
                catch (Exception ex)
                {
                    // Only the exception message is written to the log, and the dialog stays open
                    // with the edits kept.
                    MessageBox.Show("保存失败");
                    //写日志
                    ExceptionLog.WriteLog(ex.Message);
                }
            }
        }

        /// <summary>
        /// Refreshes the main window after a save. The toolbar and current tab are updated only
        /// when the user config for the saved role reads "true", and the role list is reloaded
        /// after an add or a delete.
        /// </summary>
        private void Setfunctions(string selectColunmsName, string functionsId)
        {
            string curColunmsName = selectColunmsName;

            // Uses the role name as both lookup keys, with "false" as the default when no setting
            // exists.
            if (this.roleController.GetUserConfig("NetShopClient", selectColunmsName, curColunmsName, "false") == "true")
            {

                MainForm mainForm = MainForm.GetMainForm();
                mainForm.SetButtonEnuable(selectColunmsName);            //工具条
                MainUCL mainUCL = MainUCL.GetMainUCL();
                mainUCL.RefreshSelectedTab();//刷新所在Tab

            }



            if (isNew || isDel)
            {
                MainForm mainForm = MainForm.GetMainForm();
                mainForm.UpdateRole();
            }
        }

        /// <summary>
        /// 得到所有的CheckBox勾选的功能ID
        /// </summary>
        /// <param name="controls">控件集合</param>
        /// <param name="functionIds">功能ID集合</param>
        private void GetCheckBoxChecked(Control.ControlCollection controls, ref string functionIds)
        {
            // Walks the control tree depth first, so boxes nested in group boxes and flow panels
            // are reached. Boxes without a Tag, such as chkChangePwd, are skipped.
            MyCheckBox checkBox;
            DataRow functionRow;
            foreach (Control item in controls)
            {
                if (item is MyCheckBox)
                {
                    checkBox = item as MyCheckBox;
                    if (checkBox.Tag != null && checkBox.Checked)
                    {
                        functionRow = checkBox.Tag as DataRow;
                        // Ids are joined with commas, and trailing commas are trimmed when each
                        // level ends. myListView1_SelectedIndexChanged splits the list with
                        // RemoveEmptyEntries, so empty pieces between commas are dropped when it
                        // is read.
                        if (!string.IsNullOrEmpty(functionIds))
                        {
                            functionIds += ",";
                        }
                        functionIds += DataConvert.ToInt(functionRow["id"]) + ",";
                    }
                }
                else
                {
                    GetCheckBoxChecked(item.Controls, ref functionIds);
                }
            }

            if (!string.IsNullOrEmpty(functionIds))
            {
                functionIds = functionIds.TrimEnd(new char[] { ',' });
            }
        }
        #endregion

        #region 处理取消按钮
        /// <summary>
        /// 处理取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region 设置窗口加载时的数据
        /// <summary>
        /// 设置窗口加载时的数据
        /// </summary>
        private void RoleFunctionsForm_Load(object sender, EventArgs e)
        {
            // Roles are loaded before functions, and functions before the selection loop.
            // Selecting an item raises SelectedIndexChanged, which needs the function check boxes
            // to exist already.
            DataTable dtRoles = null;

            dtRoles = this.roleController.GetRoles();
            AfterOnLoad(dtRoles);


            DataTable dtFunctions = null;

            dtFunctions = this.roleController.GetFunctions();
            AfterOnLoadOfFunctions(dtFunctions);

            // The list is single-select, so when several roles read "true", each new selection
            // replaces the one before and the last match stays selected.
            for (int i = 0; i < myListView1.Items.Count; i++)
            {
                if (this.roleController.GetUserConfig("NetShopClient", myListView1.Items[i].Text, myListView1.Items[i].Text, "false") == "true")
                {
                    myListView1.Items[i].Selected = true;

                }
            }
        }

        /// <summary>
        /// 功能数据加载完成后
        /// </summary>
        /// <param name="dtFunctions">功能数据</param>
        private void AfterOnLoadOfFunctions(DataTable dtFunctions)
        {
            if (dtFunctions != null)
            {
                MyCheckBox checkBox;
                foreach (DataRow row in dtFunctions.Rows)
                {
                    // Each box keeps its function DataRow in Tag. The id and type read from it
                    // later drive both saving and locking.
                    checkBox = new MyCheckBox();
                    checkBox.Text = DataConvert.ToString(row["name"]);
                    checkBox.Checked = false;
                    checkBox.Padding = new Padding(0, 0, 10, 5);
                    checkBox.Tag = row;

                    // Type 1 goes to the theme panel, 2 to shop management, 3 to stock and 4 to
                    // shop settings. A row of any other type gets a box that is never added to the
                    // form, so it is not shown and is never collected.
                    switch (DataConvert.ToInt(row["type"]))
                    {
                        case 1://角色
                            FlyNetRole.Controls.Add(checkBox);
                            break;
                        case 2://网店
                            FlpNetShop.Controls.Add(checkBox);
                            break;
                        case 3://进销存
                            FlyNetStock.Controls.Add(checkBox);
                            break;
                        case 4://网店设置
                            FlyNetSetShop.Controls.Add(checkBox);
                            break;
                    }


                }
            }
        }

        /// <summary>
        /// 角色数据加载完成后
        /// </summary>
        /// <param name="dtRoles">角色数据</param>
        private void AfterOnLoad(DataTable dtRoles)
        {
            // Removes the empty placeholder item that the designer adds.
            this.myListView1.Items.Clear();
            this.myListView1.View = View.Details;
            this.myListView1.Columns[0].Width = myListView1.Width - 5;

            myListView1.HeaderStyle = ColumnHeaderStyle.None;
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(16, 16);

            myListView1.SmallImageList = imageList;
            myListView1.GridLines = true;
            if (dtRoles != null)
            {
                ListViewItem item;
                foreach (DataRow row in dtRoles.Rows)
                {
                    // Stored roles carry their DataRow in Tag. Items added by btnAdd_Click have
                    // none, which is how the selection handler recognises a new role.
                    item = new ListViewItem(row["roleName"].ToString());

                    item.Tag = row;

                    myListView1.Items.Add(item);


                }
            }
        }

        #endregion

        #region 设置当前选择的角色的CheckBox状态
        /// <summary>
        /// 设置当前选择的CheckBox状态
        /// </summary>
        private void myListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unhooks the group handler from the tagged boxes before clearing them, so clearing
            // one box does not cascade through its panel.
            InitCheckBox(this.Controls);
            this.chkChangePwd.Checked = false;
            // The list raises this event with nothing selected while it moves between items. In
            // that case the fields keep their earlier values and only the isNew section below is
            // reapplied.
            if (myListView1.SelectedItems.Count > 0)
            {

                string roleName = myListView1.SelectedItems[0].Text;

                string functions = string.Empty;

                int type = 0;

                this.isNew = myListView1.SelectedItems[0].Tag == null;
                this.roleId = 0;
                if (myListView1.SelectedItems[0].Tag != null)
                {
                    DataRow row;
                    row = myListView1.SelectedItems[0].Tag as DataRow;

                    functions = row["functionsIds"] as string;
                    string roleCode = DataConvert.ToString(row["roleCode"]);
                    this.roleId = DataConvert.ToInt(row["id"]);

                    // Maps the role code to a function type 1 to 3. An unknown code leaves type 0,
                    // which matches no function, so nothing is locked.
                    switch (roleCode)
                    {
                        case "NetRole":
                            type = 1;
                            break;
                        case "NetShop":
                            type = 2;
                            break;
                        case "NetStock":
                            type = 3;
                            break;
                    }
                    // Roles whose roleType is "1" cannot be deleted from this form.
                    if (DataConvert.ToString(row["roleType"]) == "1")
                    {
                        this.btnDel.Enabled = false;
                    }
                    else
                    {
                        this.btnDel.Enabled = true;
                    }
                }
                this.selectName = roleName;
                if (!string.IsNullOrEmpty(functions))
                {
                    string[] teams = functions.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    SetCheckBoxChecked(this.Controls, teams, type);
                }

            }
            // New mode shows the name field and a single password field, which stays enabled. Edit
            // mode shows the new and confirm fields, disabled until chkChangePwd is ticked.
            if (this.isNew)
            {
                // Clears and unlocks every box and attaches the group handler to each one, so any
                // panel can be ticked as a whole for the new role.
                SetCheckBoxChecked(this.Controls);
                this.chkChangePwd.Visible = false;
                this.myLabel4.Visible = true;
                this.txtRoleName.Visible = true;
                this.myLabel2.Visible = false;
                this.txtCmtPwd.Visible = false;
                this.myGroupBox1.Text = "请输入主题和密码";
                this.myLabel1.Text = "密码";
                this.txtnewPwd.Enabled = true;
            }
            else
            {
                this.chkChangePwd.Checked = false;
                this.chkChangePwd.Visible = true;
                this.myLabel4.Visible = false;
                this.txtRoleName.Visible = false;
                this.myLabel2.Visible = true;
                this.txtCmtPwd.Visible = true;
                this.myGroupBox1.Text = "修改密码";
                this.myLabel1.Text = "新密码";
                this.txtnewPwd.Enabled = false;
            }
        }

        /// <summary>
        /// 设置CheckBox的选择状态
        /// </summary>
        /// <param name="controls">控件集合</param>
        /// <param name="functions">功能ID集合</param>
        /// <param name="type">角色类型</param>
        private void SetCheckBoxChecked(Control.ControlCollection controls, string[] functions, int type)
        {
            MyCheckBox checkBox;
            DataRow functionRow;
            int functionType = 0;
            int functionId = 0;
            foreach (Control item in controls)
            {
                if (item is MyCheckBox)
                {
                    checkBox = item as MyCheckBox;
                    if (checkBox.Tag != null)
                    {
                        functionRow = checkBox.Tag as DataRow;
                        functionType = DataConvert.ToInt(functionRow["type"]);
                        functionId = DataConvert.ToInt(functionRow["id"]);
                        checkBox.Checked = false;
                        checkBox.Enabled = true;
                        foreach (string s in functions)
                        {
                            if (DataConvert.ToInt(s) == functionId)
                            {
                                // The group handler is attached only after this loop, so setting
                                // Checked here ticks just this box.
                                checkBox.Checked = true;
                                // A box of another type that is in the role's list is ticked but
                                // left editable, and it keeps the group handler attached below.
                                if (type != functionType)
                                {
                                    break;
                                }
                                checkBox.Enabled = false;// 如果是该角色的功能则设置为不能编辑
                                break;
                            }
                        }
                        // Boxes of the role's own type never get the group handler. They stay
                        // locked, and toggling them cannot cascade to their siblings.
                        if (type != functionType)
                        {
                            checkBox.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
                        }
                    }
                }
                else
                {
                    SetCheckBoxChecked(item.Controls, functions, type);
                }
            }
        }

        /// <summary>
        /// 设置CheckBox的选择状态
        /// </summary>
        /// <param name="controls">控件集合</param>
        private void SetCheckBoxChecked(Control.ControlCollection controls)
        {
            MyCheckBox checkBox;

            foreach (Control item in controls)
            {
                if (item is MyCheckBox)
                {
                    checkBox = item as MyCheckBox;
                    checkBox.Checked = false;
                    checkBox.Enabled = true;
                    checkBox.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
                }
                else
                {
                    SetCheckBoxChecked(item.Controls);
                }
            }
        }

        /// <summary>
        /// 将当前的CheckBox状态设置为false
        /// </summary>
        /// <param name="controls">控件集合</param>
        private void InitCheckBox(Control.ControlCollection controls)
        {
            // Only boxes with a Tag are reset. chkChangePwd is left for the selection handler,
            // which sets it directly.
            MyCheckBox checkBox;
            foreach (Control item in controls)
            {
                if (item is MyCheckBox)
                {
                    checkBox = item as MyCheckBox;
                    if (checkBox.Tag != null)
                    {
                        checkBox.CheckedChanged -= new EventHandler(CheckBox_CheckedChanged);
                        checkBox.Checked = false;
                        checkBox.Enabled = true;
                    }
                }
                else
                {
                    InitCheckBox(item.Controls);
                }
            }
        }
        /// <summary>
        /// 自动勾选同Panel下的所有CheckBox
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {

            // Pushes the sender's state to every check box in the same parent panel. Each sibling
            // whose state changes raises its own handler with the same value, and this stops once
            // all of them already match, because CheckBox raises CheckedChanged only when its
            // state changes.
            if (sender is MyCheckBox)
            {
                bool isChecked = (sender as MyCheckBox).Checked;
                this.isCheckedOthers = isChecked;
                Control parent = (sender as MyCheckBox).Parent;
                foreach (Control item in parent.Controls)
                {
                    if (item is MyCheckBox)
                    {
                        (item as MyCheckBox).Checked = isChecked;
                    }
                }

            }
        }

        /// <summary>
        /// 修改密码选择状态改变时触发
        /// </summary>
        private void chkChangePwd_CheckedChanged(object sender, EventArgs e)
        {
            // Enables or disables both password fields together. In new mode the selection handler
            // enables txtnewPwd again after unticking this box.
            bool isChecked = this.chkChangePwd.Checked;

            this.txtCmtPwd.Enabled = isChecked;
            this.txtnewPwd.Enabled = isChecked;

        }

        #endregion

        #region 按钮事件
        /// <summary>
        /// 新建角色
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Appends an item without a Tag and selects it. The selection handler then sets isNew
            // from the missing Tag and switches the panel to name and password entry.
            this.isNew = true;
            ListViewItem li = new ListViewItem();
            li.Text = "新建主题";
            this.myListView1.Items.Add(li);
            this.myListView1.Items[this.myListView1.Items.Count - 1].Selected = true;
        }

        /// <summary>
        /// 删除角色
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {

            // Nothing happens for new items with roleId 0 or when the user cancels. Otherwise the
            // role is deleted through the controller first, then removed from the list, and the
            // first remaining item is selected.
            if (this.roleId > 0 && DialogResult.OK == MessageBox.Show("你确定要删除吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                this.isDel = true;
                this.roleController.DelRole(this.roleId);
                this.myListView1.Items.Remove(this.myListView1.SelectedItems[0]);
                this.myListView1.Items[0].Selected = true;
            }
        }


        #endregion

    }
}
