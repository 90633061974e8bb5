/*
 * Drives several tabs of the shop settings form: after-sale templates, delivery addresses,
 * publishable categories and warehouses, plus adding and deleting shops. Each list tab fills a
 * grid from shopController and stores the source DataRow in each grid row's Tag, which the address
 * edit path reads back. The re-download buttons share one flow: build a single DownloadTaskDTO for
 * the current shopId and sysId and queue it with downloadController.SaveDownLoadTask. Two
 * user-config flags then decide the follow-up: either reload the visible tab through
 * tabControl1_SelectedIndexChanged, or point the main window at the shop's waiting-download node.
 * Shop deletion runs behind a progress form, then refreshes the shop list and the main window's
 * tree and tabs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using NetShop.Client.Main.Form;

using NetShopEngine;
using NetShop.Common;
using NetShop.Client.DTO;

using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using NetShop.OrderCommon;

namespace NetShop.Client
{
    public partial class ShopSetForm : BaseForm
    {

        #region 售后服务模板
        /// <summary>
        /// Queues a download of every after-sale service template for the current shop. The
        /// download runs elsewhere, so success here only means the task was saved.
        /// </summary>
        private void btnDownLoadAfterSaleTemplate_Click(object sender, EventArgs e)
        {
            Exception ex = null;
            IList<DownloadTaskDTO> downloadList = new List<DownloadTaskDTO>();
            try
            {
                //下载类
                DownloadTaskDTO downdto = new DownloadTaskDTO();

                downdto.DownloadShopID = this.shopId;
                // The shop name comes from a lookup by shopId. Any exception while building the
                // task, such as a failed lookup, lands in the catch below and stops before
                // anything is queued.
                Entity currentshopa = ShopGetter.GetShopById(this.shopId);
                downdto.DownloadShopName = currentshopa.GetString("name");

                downdto.DownloadShopSysID = this.sysId;
                downdto.DownloadName = "下载所有售后服务模板";
                downdto.DownloadType = ContentTypeEnum.DownAfterSaleTemplate;

                downloadList.Add(downdto);
            }
            catch
            {
                MessageBox.Show("重新下载售后服务模板失败！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // SaveDownLoadTask reports failure by returning the exception instead of throwing it,
            // so a null result means the task was stored.
            ex = downloadController.SaveDownLoadTask(downloadList);
            if (ex != null)
            {
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("重新下载售后服务模板失败");
                return;
            }

            // The value is compared to the exact string "true". The default "false", or any other
            // spelling such as "True", takes the else branch.
            string isJxc = this.downloadController.GetUserConfig("NetShopClient", "进销存", "进销存", "false");
            if (isJxc == "true")
            {
                MessageBox.Show("重新下载售后服务模板成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Null sender and args are enough because the handler only looks at
                // tabControl1.SelectedTab. It reloads whichever tab is showing.
                tabControl1_SelectedIndexChanged(null, null);//重新加载售后模板
            }
            else
            {
                // This flag is checked only when the first one is not "true". If neither flag is
                // "true", the user gets no feedback after the task is saved.
                string Iswangdian = this.downloadController.GetUserConfig("NetShopClient", "网店管理", "网店管理", "false");
                if (Iswangdian == "true")
                {
                    MainUCL mainucl = MainUCL.GetMainUCL();
                    NodeInfoDTO nodeinfodto = new NodeInfoDTO();

                    nodeinfodto.ShopId = this.shopId;
                    // WaitDowndStatus makes the main window select this shop's pending-download
                    // node, so the queued task can be found there.
                    nodeinfodto.ShopOptType = NodeShopOptTypeEnum.WaitDowndStatus;

                    mainucl.ManualSelectNode(nodeinfodto);

                    BalloonServer.ShowBalloonTip("downAfterSaleTemplate", "已创建下载任务，刷新查看结果");
                }
            }
        }
        //刷新售后模板
        private void btnAfterSaleTempleRefresh_Click(object sender, EventArgs e)
        {
            InitAfterSaleTemplate();
        }


        private void lbtnOnLineManage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the platform identified by SysInfoEnum.Taobao opens a page; any other sysId
            // makes this link do nothing.
            if (this.sysId == (int)SysInfoEnum.Taobao)//淘宝
            {
                CommonMethod.OpenUrlUseDefaultBrowser("http://upload.taobao.com/auction/publish/listAfterSale.htm");
            }
        }
        #endregion 售后模板


        #region 地址库管理

        /// <summary>
        /// Rebuilds the address grid from scratch. Each delivery address from GetDeliveryAddress
        /// becomes one grid row, with its region text resolved from its city and district codes.
        /// </summary>
        private void InitAddress()
        {
            this.lblAddressOnline.Visible = true;
            this.btnDownLoadAddress.Visible = true;

            // For sysId 5 or 6 both the re-download button and the online link are hidden; any
            // other value keeps them visible as set just above.
            if (this.sysId == 5 || this.sysId == 6)//京东 1号店 隐藏下载按钮和上线按钮
            {
                this.btnDownLoadAddress.Visible = false;
                this.lblAddressOnline.Visible = false;
            }

            this.dgvAddress.Rows.Clear();
            DataTable dtDistrict = new DataTable();
            // dtDistrict, returned through the out parameter, holds district rows for in-memory
            // lookup. dt holds the addresses themselves and may be null, in which case the grid
            // stays empty.
            DataTable dt = shopController.GetDeliveryAddress(this.shopId, this.sysId, out dtDistrict);

            string Province = null;
            string City = null;
            string Disy = null;
            string districtcode = string.Empty;

            //遍历得到该网店的地址信息
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Reset for each address so that a region found for the previous row never
                    // carries over into this one.
                    Province = null;
                    City = null;
                    Disy = null;

                    // First pass uses the in-memory district table. The city row supplies both the
                    // province (its parent column) and the city name; the district row supplies
                    // only the district name.
                    if (dtDistrict.Rows.Count > 0)
                    {
                        //市
                        districtcode = dr["city"].ToString().Trim();
                        if (!string.IsNullOrEmpty(districtcode))
                        {
                            // Single quotes are doubled because DataTable.Select parses the filter
                            // as an expression. For example, a code O'X becomes 'O''X'; without
                            // this, a quote in the data would break the filter.
                            DataRow[] drc = dtDistrict.Select(string.Format("districtCode ='{0}'", districtcode.Replace("'", "''")));
                            if (drc.Length > 0)
                            {
                                Province = drc[0]["parent"].ToString();
                                City = drc[0]["district"].ToString();
                            }
                        }

                        //区
                        districtcode = dr["district"].ToString().Trim();
                        if (!string.IsNullOrEmpty(districtcode))
                        {
                            DataRow[] drd = dtDistrict.Select(string.Format("districtCode ='{0}'", districtcode.Replace("'", "''")));

                            if (drd.Length > 0)
                            {
                                Disy = drd[0]["district"].ToString();
                            }
                        }
                    }
                    //遍历遍历地区库得到发货地
                    if (City == null)
                    {
                        districtcode = dr["city"].ToString().Trim();
                        if (!string.IsNullOrEmpty(districtcode))
                        {
                            DataTable dtcity = new Entity("sys_district").FindDtByWhere("districtCode ={0}", districtcode);
                            if (dtcity.Rows.Count > 0)
                            {
                                Province = dtcity.Rows[0]["parent"].ToString();
                                City = dtcity.Rows[0]["district"].ToString();
                            }
                        }

                        //区
                        districtcode = dr["district"].ToString().Trim();
                        if (!string.IsNullOrEmpty(districtcode))
                        {
                            DataTable dtdistrict = new Entity("sys_district").FindDtByWhere("districtCode ={0}", districtcode);
                            if (dtdistrict.Rows.Count > 0)
                            {
                                Disy = dtdistrict.Rows[0]["district"].ToString();
                            }
                        }
                    }

                    int rowIndex = this.dgvAddress.Rows.Add();
                    DataGridViewRow gridRow = this.dgvAddress.Rows[rowIndex];

                    gridRow.Cells["id"].Value = DataConvert.ToString(dr["id"]);                 //ID
                    gridRow.Cells["contact"].Value = DataConvert.ToString(dr["contact"]);       //联系人
                    // Worked example: city code A1 matches a row with parent P and district C, and
                    // district code A12 matches district D, giving "P C D". When nothing matches,
                    // all three values are null and the cell holds just two spaces.
                    gridRow.Cells["address"].Value = Province + " " + City + " " + Disy;               //地区
                    gridRow.Cells["streetAddress"].Value = DataConvert.ToString(dr["streetAddress"]);//详细地址
                    gridRow.Cells["zip"].Value = DataConvert.ToString(dr["zip"]);               //邮编
                    gridRow.Cells["telphont"].Value = DataConvert.ToString(dr["telephone"]);    //固定电话
                    gridRow.Cells["mobile"].Value = DataConvert.ToString(dr["mobile"]);    //手机
                    gridRow.Cells["edit"].Value = "编辑";
                    gridRow.Cells["del"].Value = "删除";

                    // The link text reflects the stored default flag. dgvAddress_CellClick later
                    // toggles these texts and saves the change.
                    if (DataConvert.ToBoolean(dr["isDefault"]))
                    {
                        gridRow.Cells["isdefault"].Value = "默认地址";
                    }
                    else
                    {
                        gridRow.Cells["isdefault"].Value = "设为默认地址";
                    }
                    gridRow.Cells["Deliverer"].Value = DataConvert.ToString(dr["DeliveryName"]);     //发货人

                    // The DataRow kept in Tag is what the edit path hands to AddAddressForm, so it
                    // must be the row from this load.
                    gridRow.Tag = dr;
                    this.dgvAddress.Rows[rowIndex].Tag = dr;

                }
                // Selection is cleared after loading. The default-address click handler only acts
                // on a row that is selected.
                this.dgvAddress.ClearSelection();
                this.dgvAddress.SortRowHeaderIndex();
            }
        }
        //重新下载地址库
        private void btnDownLoadAddress_Click(object sender, EventArgs e)
        {
            // Same queue-and-notify flow as the template download, here for the shop's whole
            // delivery address list. In the second-flag branch it also shows a balloon tip under
            // its own key.
            Exception ex = null;
            IList<DownloadTaskDTO> downloadList = new List<DownloadTaskDTO>();
            try
            {
                //下载类
                DownloadTaskDTO downdto = new DownloadTaskDTO();

                downdto.DownloadShopID = this.shopId;
                Entity currentshopa = ShopGetter.GetShopById(this.shopId);
                downdto.DownloadShopName = currentshopa.GetString("name");

                downdto.DownloadShopSysID = this.sysId;
                downdto.DownloadName = "下载地址库中所有的地址";
                downdto.DownloadType = ContentTypeEnum.DownAddressList;
                
                downloadList.Add(downdto);
            }
            catch
            {
                MessageBox.Show("重新下载地址库失败！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ex = downloadController.SaveDownLoadTask(downloadList);
            if (ex != null)
            {
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("重新下载地址库出错");
                return;
            }
            string isJxc =this.downloadController.GetUserConfig("NetShopClient", "进销存", "进销存", "false");
            if (isJxc == "true")
            {
                MessageBox.Show("下载地址库成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
                tabControl1_SelectedIndexChanged(null,null);//重新加载地址
            }
            else
            {
                string Iswangdian = this.downloadController.GetUserConfig("NetShopClient", "网店管理", "网店管理", "false");
                if (Iswangdian == "true")
                {
                    MainUCL mainucl = MainUCL.GetMainUCL();
                    NodeInfoDTO nodeinfodto = new NodeInfoDTO();

                    nodeinfodto.ShopId = this.shopId;
                    nodeinfodto.ShopOptType = NodeShopOptTypeEnum.WaitDowndStatus;

                    mainucl.ManualSelectNode(nodeinfodto);


                    BalloonServer.ShowBalloonTip("downloadAddress", "已创建下载任务，刷新查看结果");
                }
            }

        }
        //在线地址库管理
        private void lblAddressOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens an online address page for two platforms only; other sysId values do nothing.
            if (this.sysId == (int)SysInfoEnum.Ralsavel)//拍拍
            {
                CommonMethod.OpenUrlUseDefaultBrowser("http://wuliu.ralsavel.com/cgi-bin/wuliu/addressentry");
            }
            else if (this.sysId == (int)SysInfoEnum.Taobao)//淘宝
            {
                CommonMethod.OpenUrlUseDefaultBrowser("http://wuliu.taobao.com/user/logis_tools.htm");
            }
        }
        //设置地址库默认地址
        private void dgvAddress_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row (row index -1) and on the row header (column index
            // -1) are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Any cell click makes the clicked row the only one whose check cell is true. The
                // edit and delete branches below act on checked rows, so in practice they act on
                // the clicked row.
                for (int i = 0; i < dgvAddress.Rows.Count; i++)
                {
                    if (i == e.RowIndex)
                    {
                        this.dgvAddress.Rows[i].Cells["check"].Value = true;
                    }
                    else
                    {
                        this.dgvAddress.Rows[i].Cells["check"].Value = false;
                    }
                }

                // Setting the default marks the clicked row as default and saves it. Any other row
                // showing the default text is switched back and saved as non-default, so at most
                // one row stays marked in both the grid and the store.
                if (this.dgvAddress.Columns[e.ColumnIndex].Name == "isDefault")
                {
                    DataGridViewRow dr = this.dgvAddress.Rows[e.RowIndex];
                    // The change is applied only when the clicked row is currently selected.
                    if (dr.Selected)
                    {
                        DataGridViewLinkCell c = this.dgvAddress.Rows[e.RowIndex].Cells["isDefault"] as DataGridViewLinkCell;
                        c.Value = "默认地址";
                        c.ReadOnly = false;                     //设置为默认地址为默认状态 超链接可以有效
                        c.VisitedLinkColor = Color.FromArgb(128, 0, 128);

                        for (int j = 0; j < this.dgvAddress.Rows.Count; j++)
                        {
                            if (j != e.RowIndex)
                            {
                                DataGridViewLinkCell tem = this.dgvAddress.Rows[j].Cells["isDefault"] as DataGridViewLinkCell;
                                // Earlier defaults are found by their displayed text, so the grid
                                // text decides which rows get reset.
                                if (tem.Value.ToString() == "默认地址")
                                {
                                    tem.VisitedLinkColor = Color.FromArgb(0, 0, 255);
                                    tem.ReadOnly = true;                    //设置为设为默认地址状态是，超连接无效
                                    
                                    tem.Value = "设为默认地址";
                                    shopController.UpdateDeliveryAddress(DataConvert.ToString(this.dgvAddress.Rows[j].Cells["id"].Value), false);
                                }
                            }
                            else
                            {
                                // The clicked row is saved as default on every pass, even if it
                                // already was the default.
                                shopController.UpdateDeliveryAddress(DataConvert.ToString(this.dgvAddress.Rows[j].Cells["id"].Value), true);
                            }
                        }
                    }
                }
                // Editing collects the Tag DataRows of the checked rows, which after the loop
                // above is just the clicked row, and passes them to AddAddressForm.
                if (this.dgvAddress.Columns[e.ColumnIndex].Name == "edit")
                {
                    bool anyChecked = false;
                    List<DataRow> Info = new List<DataRow>();
                    for (int i = 0; i < dgvAddress.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgvAddress.Rows[i].Cells["check"].Value))
                        {
                            anyChecked = true;
                            DataRow dr = dgvAddress.Rows[i].Tag as DataRow;
                            Info.Add(dr);
                        }
                    }
                    if (!anyChecked)
                    {
                        MessageBox.Show("请勾选要地址信息!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    AddAddressForm form = new AddAddressForm(this.shopId, this.sysId);
                    form.BindGrid(Info);

                    // On OK, the dialog's Tag is read as a DeliveryAddressDTO and the grid is
                    // reloaded. The row whose id equals dto.ID is then re-checked, so the edited
                    // address stays the working row.
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        DeliveryAddressDTO dto = form.Tag as DeliveryAddressDTO;
                        this.dgvAddress.Rows.Clear();
                        InitAddress();

                        for (int i = 0; i < dgvAddress.Rows.Count; i++)
                        {
                            // int.Parse expects every id cell to hold an integer string;
                            // InitAddress fills these cells from each address's id column.
                            if (int.Parse(dgvAddress.Rows[i].Cells["id"].Value.ToString()) == dto.ID)
                            {
                                this.dgvAddress.Rows[i].Cells["check"].Value = true;
                            }
                        }


                        form.Close();
                    }

                }
                // Deletion asks for confirmation first. It then removes each checked row from the
                // grid and deletes that address through shopController by its id.
                if (this.dgvAddress.Columns[e.ColumnIndex].Name == "del")
                {
                    DialogResult dr = MessageBox.Show("您确定删除地址信息吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.Yes)
                    {
                        bool anyChecked = false;
                        string id = null;
                        for (int i = 0; i < dgvAddress.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(dgvAddress.Rows[i].Cells["check"].Value))
                            {
                                anyChecked = true;
                                // The id is read before the row is removed from the grid.
                                id = dgvAddress.Rows[i].Cells["ID"].Value.ToString();

                                dgvAddress.Rows.Remove(dgvAddress.Rows[i]);
                                shopController.DeleteDeliverAddress(DataConvert.ToString(id));
                                
                            }
                        }
                        // The missing-selection warning appears only after the user has confirmed
                        // the deletion.
                        if (!anyChecked)
                        {
                            MessageBox.Show("请勾选要删除的地址信息!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                }
            }
        }
        //新建地址
        private void btnNewAddress_Click(object sender, EventArgs e)
        {
            // A new address is entered in AddAddressForm without preset rows. On OK the grid is
            // rebuilt so the new address appears.
            AddAddressForm form = new AddAddressForm(this.shopId, this.sysId);
            if (form.ShowDialog() == DialogResult.OK)
            {

                form.Close();
                this.dgvAddress.Rows.Clear();
                InitAddress();
            }
        }

        #endregion




        #region 类目管理
        //获取发布商品前可发布类目
        private void InitPrecedence()
        {
            // Lists the categories the shop may publish items into. A null table leaves the grid
            // empty after clearing.
            dgvPrecedence.Rows.Clear();
            DataTable dtPrec = shopController.OnGetPrecedence(this.shopId);
            if (dtPrec != null)
            {
                foreach (DataRow dr in dtPrec.Rows)
                {
                    int rows = this.dgvPrecedence.Rows.Add();
                    DataGridViewRow dgRow = this.dgvPrecedence.Rows[rows];
                    dgRow.Cells["sysSortId"].Value = DataConvert.ToString(dr["sysSortId"]);
                    dgRow.Cells["sortPath"].Value = DataConvert.ToString(dr["sortPath"]);
                    dgRow.Cells["sortName"].Value = DataConvert.ToString(dr["sortName"]);
                    dgRow.Tag = dr;
                    dgvPrecedence.Rows[rows].Tag = dr;
                }
                this.dgvPrecedence.ClearSelection();
                this.dgvPrecedence.SortRowHeaderIndex();
            }
        }
        //下载可发布类目
        private void btnDownloadPrecedence_Click(object sender, EventArgs e)
        {
            // Same queue flow, here for the publishable-category list. In the second-flag branch
            // it only selects the node and shows no balloon tip.
            Exception ex = null;
            IList<DownloadTaskDTO> downloadList = new List<DownloadTaskDTO>();
            try
            {
                //下载类
                DownloadTaskDTO downdto = new DownloadTaskDTO();

                downdto.DownloadShopID = this.shopId;
                Entity currentshopa = ShopGetter.GetShopById(this.shopId);
                downdto.DownloadShopName = currentshopa.GetString("name");

                downdto.DownloadShopSysID = this.sysId;
                downdto.DownloadName = "下载所有可发布类目";
                downdto.DownloadType = ContentTypeEnum.DownPrecedence;

                downloadList.Add(downdto);
            }
            catch
            {
                MessageBox.Show("重新下载可发布类目失败！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ex = downloadController.SaveDownLoadTask(downloadList);
            if (ex != null)
            {
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("重新下载可发布类目出错");
                return;
            }

            string isJxc = this.downloadController.GetUserConfig("NetShopClient", "进销存", "进销存", "false");
            if (isJxc == "true")
            {
                MessageBox.Show("下载可发布类目成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                tabControl1_SelectedIndexChanged(null, null);//重新加载当前页
            }
            else
            {
                string Iswangdian = this.downloadController.GetUserConfig("NetShopClient", "网店管理", "网店管理", "false");
                if (Iswangdian == "true")
                {
                    MainUCL mainucl = MainUCL.GetMainUCL();
                    NodeInfoDTO nodeinfodto = new NodeInfoDTO();

                    nodeinfodto.ShopId = this.shopId;
                    nodeinfodto.ShopOptType = NodeShopOptTypeEnum.WaitDowndStatus;

                    mainucl.ManualSelectNode(nodeinfodto);
                }
            }
        }
        //可发布类目上线管理
        private void lblPrecedenceManOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Unlike the other page openers, this one calls
            // CommonMethod.OpenFlowUseRenrafenBrowser with the shop id and the category download
            // type instead of opening a fixed page.
            CommonMethod.OpenFlowUseRenrafenBrowser(shopId, ContentTypeEnum.DownPrecedence, 0, null, "可发布类目");
        }
        #endregion

        #region 仓库

        //初始化仓库
        private void InitStoreHouse()
        {
            // Fills the warehouse grid. storeHouseState values 0, 1 and 2 map to in-use, paused
            // and discarded text; any other value leaves the state cell empty.
            dgvWareHouse.Rows.Clear();
            DataTable dtStoreHouse = shopController.OnGetWareHouse(this.shopId);
            if (dtStoreHouse != null)
            {
                foreach (DataRow dr in dtStoreHouse.Rows)
                {
                    int rows = this.dgvWareHouse.Rows.Add();
                    DataGridViewRow dgRow = this.dgvWareHouse.Rows[rows];
                    dgRow.Cells["storeHouseId"].Value = DataConvert.ToString(dr["storeHouseId"]);
                    if (DataConvert.ToInt(dr["storeHouseState"]) == 0)
                    {
                        dgRow.Cells["storeHouseState"].Value = "使用中";
                    }
                    else if (DataConvert.ToInt(dr["storeHouseState"]) == 1)
                    {
                        dgRow.Cells["storeHouseState"].Value = "暂停使用";
                    }
                    else if (DataConvert.ToInt(dr["storeHouseState"]) == 2)
                    {
                        dgRow.Cells["storeHouseState"].Value = "废弃";
                    }

                    dgRow.Cells["storeHouseName"].Value = DataConvert.ToString(dr["storeHouseName"]);
                    // An empty description, or the literal "0", is shown as the no-description
                    // placeholder.
                    if (string.IsNullOrEmpty(DataConvert.ToString(dr["storeHouseDesc"])) || DataConvert.ToString(dr["storeHouseDesc"]) == "0")
                    {
                        dgRow.Cells["storeHouseDesc"].Value = "没有相关描述";
                    }
                    else
                    {
                        dgRow.Cells["storeHouseDesc"].Value = DataConvert.ToString(dr["storeHouseDesc"]);
                    }
                    dgRow.Tag = dr;
                    dgvWareHouse.Rows[rows].Tag = dr;
                }
                this.dgvWareHouse.ClearSelection();
                this.dgvWareHouse.SortRowHeaderIndex();
            }
        }

        #endregion



        #region 优化界面加载过程
        /// <summary>
        /// Loads data lazily: only the tab just selected is initialised, and it is re-read from the
        /// controllers each time it is selected. The info label is visible only on the shop-info
        /// tab, and tabs not listed here load nothing on selection.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab != this.tabPageShopInfo)
            {
                this.lblInfo.Visible = false;
            }
            else
            {
                this.lblInfo.Visible = true;
            }
            if (tabControl1.SelectedTab == tabShopSort)
            {
                InitShopSort();
            }
            else if (tabControl1.SelectedTab == tabFreightTemplate)
            {
                InitTemplate();
            }
            else if (tabControl1.SelectedTab == tabAddress)
            {
                InitAddress();
            }
            else if (tabControl1.SelectedTab == tabAfterSaleTemplate)
            {
                InitAfterSaleTemplate();
            }
            else if (tabControl1.SelectedTab == tabBrand)
            {
                InitBrand();
            }
            else if (tabControl1.SelectedTab == tabProduct)
            {
                InitProduct();
            }
        }

        #endregion


        /// <summary>
        /// Setting SelectedTab raises SelectedIndexChanged, so the handler above also runs and
        /// shows lblInfo. If the info tab is already selected, nothing changes.
        /// </summary>
        public void ChangeTabControl()
        {
            if (this.tabControl1.SelectedTab != this.tabPageShopInfo)
            {
                this.tabControl1.SelectedTab = this.tabPageShopInfo;
            }
        }
        #region 仓库
        //重新下载仓库
        private void btnDownloadStock_Click(object sender, EventArgs e)
        {
            // Same queue flow, here for the shop's warehouses, with no balloon tip in the
            // second-flag branch.
            Exception ex = null;
            IList<DownloadTaskDTO> downloadList = new List<DownloadTaskDTO>();
            try
            {
                //下载类
                DownloadTaskDTO downdto = new DownloadTaskDTO();

                downdto.DownloadShopID = this.shopId;
                Entity currentshopa = ShopGetter.GetShopById(this.shopId);
                downdto.DownloadShopName = currentshopa.GetString("name");

                downdto.DownloadShopSysID = this.sysId;
                downdto.DownloadName = "下载仓库";
                downdto.DownloadType = ContentTypeEnum.DownStock;

                downloadList.Add(downdto);
            }
            catch
            {
                MessageBox.Show("重新下载仓库失败！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ex = downloadController.SaveDownLoadTask(downloadList);
            if (ex != null)
            {
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("重新下载仓库出错");
                return;
            }

            string isJxc = this.downloadController.GetUserConfig("NetShopClient", "进销存", "进销存", "false");
            if (isJxc == "true")
            {
                MessageBox.Show("下载仓库成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                tabControl1_SelectedIndexChanged(null, null);
            }
            else
            {
                string Iswangdian = this.downloadController.GetUserConfig("NetShopClient", "网店管理", "网店管理", "false");
                if (Iswangdian == "true")
                {
                    MainUCL mainucl = MainUCL.GetMainUCL();
                    NodeInfoDTO nodeinfodto = new NodeInfoDTO();

                    nodeinfodto.ShopId = this.shopId;
                    nodeinfodto.ShopOptType = NodeShopOptTypeEnum.WaitDowndStatus;

                    mainucl.ManualSelectNode(nodeinfodto);
                }
            }
        }
        #endregion
        //增加网店
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only a confirmed ShopDialog refreshes the shop list and re-runs Initialize.
            ShopDialog form = new ShopDialog();
            if (form.ShowDialog() == DialogResult.OK)
            {
                InitSysShop();
                Initialize();
            }
        }
        /// <summary>
        /// 删除网店
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Only the first selected item is used. Its Tag DataRow supplies the sysid and id,
            // which overwrite this form's sysId and shopId before deletion.
            if (myListView1.SelectedItems.Count > 0)
            {
                string inPath = myListView1.SelectedItems[0].Text;
                if (myListView1.SelectedItems[0].Tag != null)
                {
                    DataRow dr = myListView1.SelectedItems[0].Tag as DataRow;
                    if (dr != null)
                    {
                        this.sysId = DataConvert.ToInt(dr["sysid"]);
                        this.shopId = DataConvert.ToInt(dr["id"]);
                        // The username is read before DeleteShop runs, and is later passed to
                        // DeleteUserShop.
                        Entity dsc = leftSpineController.GetShopEntityByShopId(this.shopId);
                        string UserName = string.Empty;
                        if (dsc != null)
                        {
                            UserName = dsc.GetString("username");
                        }
                        if (MessageBox.Show("删除网店后，网店所有商品和订单都将被彻底删除!" + Environment.NewLine + "您确认要删除网店及其数据吗？",
                            "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                        {
                            // DeleteShop blocks behind a progress form. It returns false when the
                            // operation produces no result.
                            if (DeleteShop(this.shopId))
                            {
                                NodeInfoDTO currentNode = new NodeInfoDTO();
                                currentNode.ShopId = this.shopId;
                                currentNode.SysInfo = SysInfoGetter.GetSysInfo(this.sysId);

                                NetShop.Client.Main.Form.UpdateShop shop = new NetShop.Client.Main.Form.UpdateShop();
                                shop.DeleteUserShop(currentNode, UserName);
                                // After the data is deleted, a work command with the deleted
                                // shop's id is sent to the watcher process to kill that shop's
                                // process.
                                CommonMethod.SendCmdToWatch(new ProcessSycnCmd() { CmdEnum = ProcessSycnCmdEnum.WorkCommand, CmdParms = { { "KILL_SHOP_PROCESS", currentNode.ShopId.ToString() } } });

                                InitSysShop();
                                // Initialize is re-run only if at least one shop remains.
                                DataTable dt = this.shopController.GetAllShopInfo();
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    Initialize();
                                }

                                // This flag defaults to "true", so the tree-rebuild branch runs
                                // unless the config holds some other value.
                                if (this.downloadController.GetUserConfig("NetShopClient", "CurrentMode", "IsNetShop", "true") == "true")
                                {
                                    MainUCL mUcl = MainUCL.GetMainUCL();

                                    //初始化左边树
                                    mUcl.InitializeTreeView();
                                    //获取选中节点
                                    FATabStrip strip = mUcl.faTabStrip;
                                    IList<FATabStripItem> items = new List<FATabStripItem>();
                                    int curShopId = 0;
                                    // Tabs belonging to the deleted shop, or with shop id 0, are
                                    // collected first and removed afterwards, so the strip's item
                                    // collection is not changed while it is being enumerated.
                                    foreach (FATabStripItem item in strip.Items)
                                    {
                                        if (item.Tag is NodeInfoDTO)
                                        {
                                            curShopId = ((NodeInfoDTO)item.Tag).ShopId;
                                            if (curShopId == currentNode.ShopId || curShopId == 0)
                                            {
                                                items.Add(item);
                                            }
                                        }
                                    }
                                    if (items.Count > 0)
                                    {
                                        strip.Items.Remove(items);
                                    }
                                    //重新加载选中的Tab页
                                    mUcl.RefreshSelectedTab();
                                }
                                else
                                {
                                    MainUCL mUcl = MainUCL.GetMainUCL();
                                    //重新加载选中的Tab页
                                    mUcl.RefreshSelectedTab();
                                }

                                return;
                            }
                            else
                            {
                                MessageBox.Show("删除网店失败");
                                return;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Runs the shop deletion through leftSpineController inside WaitExcFinishForm, which
        /// passes back the outcome in its Tag as an ExcResult. The first entry of ResultList is
        /// converted to bool; a null result, a null list or an empty list all count as failure.
        /// </summary>
        private bool DeleteShop(int shopId)
        {
            leftSpineController.ExcCode = "DeleteShop";
            leftSpineController.ExcText = "删除网店";
            leftSpineController.ExcName = "删除网店";
            leftSpineController.CurOpereateInfo = "正在删除商品，请稍候";
            leftSpineController.MaxProgress = 100;
            // With AutoChangeProgerss the bar advances on its own up to MaxProgress 100, using a
            // TimerInterval of 100.
            leftSpineController.AutoChangeProgerss = true;
            leftSpineController.TimerInterval = 100;


            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            object[] args = new object[] { shopId };
            waitExcFinishForm.BeginExc(leftSpineController, args);

            // The result is read from the form's Tag as soon as BeginExc returns.
            ExcResult excResult = waitExcFinishForm.Tag as ExcResult;

            if (excResult == null || excResult.ResultList == null || excResult.ResultList.Count < 1)
            {
                return false;
            }

            return DataConvert.ToBoolean(excResult.ResultList[0]);

        }

        private void mlkAuthCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The help page depends on the platform; any other sysId opens nothing.
            if (this.sysId == (int)SysInfoEnum.Taobao) //淘宝
            {
                CommonMethod.OpenUrlUseDefaultBrowser("http://www.quarovo.example/Help.aspx?id=2449");
            }
            else if (this.sysId == (int)SysInfoEnum.Ralsavel)//拍拍
            {
                CommonMethod.OpenUrlUseDefaultBrowser("http://www.quarovo.example/Help.aspx?id=3620");
            }

        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            // The box is cleared first, so a failed or empty paste leaves it empty.
            rtxAuthCode.Text = "";
            string cbText = null;
            try
            {
                // Clipboard.GetText can throw when the clipboard cannot be read. The exception is
                // swallowed and treated like an empty clipboard, which leads to the message below.
                cbText = Clipboard.GetText();
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(cbText))
            {
                rtxAuthCode.Text = cbText;
                return;
            }

            MessageBox.Show("剪切板中无数据。您需要先在网页中复制授权码后，再单击本按钮");
        }

        private void lkshopshort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a shop category page for two platforms only; other sysId values do nothing.
            if (this.sysId == (int)SysInfoEnum.Ralsavel)//拍拍
            {
                CommonMethod.OpenUrlUseDefaultBrowser("http://my.ralsavel.com/cgi-bin/myshop/manage?link=11");
            }
            else if (this.sysId == (int)SysInfoEnum.Taobao)//淘宝
            {
                CommonMethod.OpenUrlUseDefaultBrowser("http://siteadmin.taobao.com/category/index.htm");
            }
        }

    }
}
