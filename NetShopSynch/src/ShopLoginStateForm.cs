/*
 * Lists every shop returned by ShopLoginStatePresenter in a grid showing platform, shop name, user
 * name, description and login state, with a 登录 link in each row that is not logged in. A single
 * instance is created when the class is first used and handed out by GetInstance. Its Load handler
 * fills the grid and then subscribes to SysLogin.LoginProgessChanged so that rows refresh as login
 * progress is reported. Each row's Tag holds its shop entity, which the progress handler and the
 * link-click handler both read back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Controls;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    ///网店登录控制类
    public partial class ShopLoginStateForm : Form
    {
        private ShopLoginStatePresenter shopLoginStatePresenter;
        /// <summary>
        /// Created when the class is first used; the constructor is private, so GetInstance returns
        /// this one form every time.
        /// </summary>
        private static ShopLoginStateForm shopLoginStateForm = new ShopLoginStateForm();

        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns></returns>
        public static ShopLoginStateForm GetInstance()
        {
            return shopLoginStateForm;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        private ShopLoginStateForm()
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            // Set while the form is being built so it first shows above other windows; the Load
            // handler clears it again.
            TopMost = true;
            shopLoginStatePresenter = new ShopLoginStatePresenter();
        }

        /// <summary>
        /// SysLogin。LoginProgessChanged消息响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SysLogin_LoginProgessChanged(object sender, LoginProgessChangedEventArgs e)
        {
            // Every row whose shop is on the same platform as the reported shop is refreshed, not
            // only the row of that shop.
            int currentSysId = e.Shop.GetInt("sysId");
            Entity currentEntShop;
            ShopLoginStateEnum shopLoginState;
            foreach (DataGridViewRow row in dgvShopLoginState.Rows)
            {
                currentEntShop = row.Tag as Entity;
                if (currentEntShop.GetInt("sysId") == currentSysId)
                {
                    // The displayed state is read again from SysLogin for the row's own shop
                    // rather than taken from the event.
                    shopLoginState = SysLogin.GetShopLoginState(currentEntShop);
                    BindLoginState(row, shopLoginState);
                }
            }
        }

        /// <summary>
        /// Load消息响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShopLoginStateForm_Load(object sender, EventArgs e)
        {
            TopMost = false;
            IList<Entity> lstEntshops = shopLoginStatePresenter.GetShops();
            BindGrid(lstEntshops);
            // Subscribed only after BindGrid, so each row already has its Tag entity when the
            // first progress event arrives.
            SysLogin.LoginProgessChanged += new LoginProgessChangedEventHandler(SysLogin_LoginProgessChanged);
        }

        /// <summary>
        /// 绑定网店信息并设置各个网店的初始登录状态
        /// </summary>
        /// <param name="lstEntShops"></param>
        private void BindGrid(IList<Entity> lstEntShops)
        {
            // Clearing first keeps a second load from adding duplicate rows; an empty shop list
            // leaves the grid empty.
            dgvShopLoginState.Rows.Clear();

            //填充网店信息
            if (lstEntShops.Count == 0)
            {
                return;
            }
            int rowindex;
            DataGridViewRow dgvRow;
            SysInfoEnum sysInfoEnum;
            ShopLoginStateEnum shopLoginState;
            foreach (Entity entShop in lstEntShops)
            {
                rowindex = dgvShopLoginState.Rows.Add();
                dgvRow = dgvShopLoginState.Rows[rowindex];
                // Row headers count from 1: the row at index 0 is labelled "1".
                dgvRow.HeaderCell.Value = (rowindex+1).ToString();
                dgvRow.Cells["shopId"].Value = entShop.GetString("id");
                sysInfoEnum = SysInfoGetter.GetSysInfo(entShop.GetInt("sysId"));
                dgvRow.Cells["sysName"].Value = SysInfoGetter.GetSysNameByEnum(sysInfoEnum);
                dgvRow.Cells["shopName"].Value = entShop.GetString("name");
                dgvRow.Cells["userName"].Value = entShop.GetString("userName");
                dgvRow.Cells["remark"].Value = entShop.GetString("remark");
                shopLoginState = SysLogin.GetShopLoginState(entShop);
                BindLoginState(dgvRow, shopLoginState);
                // The shop entity is kept on the row so progress updates and link clicks can find
                // the shop behind it.
                dgvRow.Tag = entShop;
            }

            // Without this the grid starts with its first row highlighted.
            dgvShopLoginState.ClearSelection();
        }

        /// <summary>
        /// 绑定DataGridView的一行的登录状态
        /// </summary>
        /// <param name="dgvRow"></param>
        /// <param name="loginState"></param>
        private void BindLoginState(DataGridViewRow dgvRow, ShopLoginStateEnum loginState)
        {
            // Only NotLogin puts the text 登录 into the link column; the other states blank it, so
            // those rows offer nothing to click.
            switch (loginState)
            {
                case ShopLoginStateEnum.Logined:
                    dgvRow.Cells["loginState"].Value = "已登录";
                    dgvRow.Cells["operate"].Value = "";
                    break;
                case ShopLoginStateEnum.LogginIn:
                    dgvRow.Cells["loginState"].Value = "正在登录";
                    dgvRow.Cells["operate"].Value = "";
                    break;
                case ShopLoginStateEnum.NotLogin:
                    dgvRow.Cells["loginState"].Value = "未登录";
                    dgvRow.Cells["operate"].Value = "登录";
                    break;
                // Any other state leaves both cells as they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// CellContentClick消息响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvShopLoginState_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells, whose index is -1, on other columns, or on an empty link
            // cell are ignored.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 &&
                dgvShopLoginState.Columns[e.ColumnIndex].Name == "operate" &&
                dgvShopLoginState[e.ColumnIndex, e.RowIndex].Value != null)
            {

                DataGridViewRow oneRow = dgvShopLoginState.Rows[e.RowIndex];
                // Only the text 登录 starts a login, so blank link cells in logged-in or logging-in
                // rows do nothing.
                if (dgvShopLoginState[e.ColumnIndex, e.RowIndex].Value.ToString() == "登录" &&
                    oneRow.Tag is Entity)
                {

                    // The row shows the state that Login returns right away; later changes come
                    // through the progress event.
                    ShopLoginStateEnum loginState = SysLogin.Login(oneRow.Tag as Entity, true);
                    BindLoginState(oneRow, loginState);
                }
            }
        }

        /// <summary>
        /// Click消息响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
