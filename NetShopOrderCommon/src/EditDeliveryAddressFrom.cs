/*
 * Shows a shop's delivery addresses in a grid. The user can pick one for an order, mark a default,
 * edit, delete or create addresses, or request a fresh download of the address book. Databind is
 * the single loader: it builds the columns once, reloads every row from ShopController, turns city
 * and district codes into names, and keeps each source DataRow in its grid row's Tag for later
 * reads. The chosen address leaves the form as the shared dto in Form.Tag, which commit and cancel
 * set and FormClosing sets again when their Close calls run. A download inserts a task row, and a
 * 500 ms timer polls it until its detailCreated flag is 1, then calls Databind again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShopEngine;
using DataUtil;

namespace NetShop.OrderCommon
{
    public partial class EditDeliveryAddressFrom : Form 
    {
        /// <summary>
        /// Address id linked to the order; 0 means none, and Databind then checks the default
        /// address instead. Commit replaces it with the chosen id, and FormClosing searches the
        /// grid for it.
        /// </summary>
        private int deliveryAddress_ID;
        /// <summary>
        /// Shop whose addresses are loaded, reset to non-default in Save and attached to download
        /// tasks.
        /// </summary>
        private int shopID;
        /// <summary>
        /// Id of the sys_downloadTask row inserted by btnDownload_Click, which every timer tick
        /// reads back.
        /// </summary>
        private int taskId;
        /// <summary>
        /// Platform id kept as text; every use converts it with DataConvert.ToInt: the address
        /// query, the editor form and the Load visibility check.
        /// </summary>
        private string SysId;
        /// <summary>
        /// Tick counter for the progress arrows, running from 0 to 18 before tmrRefresh_Tick resets
        /// it.
        /// </summary>
        private int wait = 0;
        private string messageInfo;
        /// <summary>
        /// One DTO instance filled in place by commit, cancel and FormClosing and handed out
        /// through Tag. The edit flows replace it with the editor's result, and an empty grid on
        /// close sets it to null.
        /// </summary>
        DeliveryAddressDTO dto;
        /// <summary>
        /// 编辑送货地址窗体构造函数
        /// </summary>
        /// <param name="sysId"></param>
        public EditDeliveryAddressFrom(int deliveryAddress_ID, int shopID,string sysId)
        {
            // Fields are set before InitializeComponent, and the grid is not filled here: Databind
            // first runs from the Load handler.
            this.deliveryAddress_ID = deliveryAddress_ID;
            this.shopID = shopID;
            this.SysId = sysId;
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            dto = new DeliveryAddressDTO();
        }

        /// <summary>
        /// 得到绑定数据
        /// </summary>
        private void Databind()
        {
            // Columns are added only on the first call (ColumnCount 0), so later calls from the
            // download, edit and new-address flows reuse them and only clear and refill the rows.
            try
            {
                //绑定表格列
                if (this.dataGridView1.ColumnCount == 0)
                {
                    #region 定义列
                    // The check column is the single-choice marker: CellClick leaves only the
                    // clicked row checked, and commit, edit and delete read it.
                    DataGridViewCheckBoxColumn checkCol = new DataGridViewCheckBoxColumn();
                    checkCol.HeaderText = "选择";
                    checkCol.Name = "check";
                    checkCol.Width = 40;
                    checkCol.DisplayIndex = 0;
                    this.dataGridView1.Columns.Add(checkCol);

                    // The edit and del link columns get per-row texts further down and are handled
                    // by column name in dataGridView1_CellClick.
                    DataGridViewLinkColumn editCol = new DataGridViewLinkColumn();
                    editCol.HeaderText = "";
                    editCol.Name = "edit";
                    editCol.Width = 34;
                    editCol.DisplayIndex = 1;
                    this.dataGridView1.Columns.Add(editCol);

                    DataGridViewLinkColumn delCol = new DataGridViewLinkColumn();
                    delCol.HeaderText = "";
                    delCol.Name = "del";
                    delCol.Width = 34;
                    delCol.DisplayIndex = 2;
                    this.dataGridView1.Columns.Add(delCol);

                    //和订单地址ID相同的地址在Grid中默认选择
                    DataGridViewTextBoxColumn idCol = new DataGridViewTextBoxColumn();
                    // The hidden id column holds the address key, which commit, FormClosing, the
                    // edit flows and delete parse back from the cell text.
                    idCol.HeaderText = "id";
                    idCol.Name = "id";
                    idCol.Width = 60;
                    idCol.ReadOnly = true;
                    idCol.DataPropertyName = "id";
                    idCol.Visible = false;
                    idCol.DisplayIndex = 4;
                    this.dataGridView1.Columns.Add(idCol);

                    DataGridViewTextBoxColumn deliveryCol = new DataGridViewTextBoxColumn();
                    deliveryCol.HeaderText = "发货人";
                    deliveryCol.Name = "delivery";
                    deliveryCol.Width = 70;
                    deliveryCol.ReadOnly = true;
                    deliveryCol.DisplayIndex = 5;
                    this.dataGridView1.Columns.Add(deliveryCol);

                    DataGridViewTextBoxColumn contactCol = new DataGridViewTextBoxColumn();
                    contactCol.HeaderText = "联系人";
                    contactCol.Name = "contact";
                    contactCol.Width = 70;
                    contactCol.ReadOnly = true;
                    contactCol.DisplayIndex = 5;
                    this.dataGridView1.Columns.Add(contactCol);

                    DataGridViewTextBoxColumn addressCol = new DataGridViewTextBoxColumn();
                    addressCol.HeaderText = "所在地区";
                    addressCol.Name = "address";
                    addressCol.Width = 90;
                    addressCol.ReadOnly = true;
                    addressCol.DisplayIndex = 6;
                    this.dataGridView1.Columns.Add(addressCol);

                    DataGridViewTextBoxColumn streetAddressCol = new DataGridViewTextBoxColumn();
                    streetAddressCol.HeaderText = "街道地址";
                    streetAddressCol.Width = 70;
                    streetAddressCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    streetAddressCol.Name = "streetAddress";
                    streetAddressCol.ReadOnly = true;
                    streetAddressCol.DisplayIndex = 7;
                    this.dataGridView1.Columns.Add(streetAddressCol);

                    DataGridViewTextBoxColumn zipCol = new DataGridViewTextBoxColumn();
                    zipCol.HeaderText = "邮编";
                    zipCol.Name = "zip";
                    zipCol.Width = 55;
                    zipCol.ReadOnly = true;
                    zipCol.DisplayIndex = 8;
                    // Zip stays hidden but is still copied into the dto on commit, cancel and
                    // close.
                    zipCol.Visible = false;
                    this.dataGridView1.Columns.Add(zipCol);


                    DataGridViewTextBoxColumn telephoneCol = new DataGridViewTextBoxColumn();
                    telephoneCol.HeaderText = "电话";
                    telephoneCol.Name = "telephone";
                    telephoneCol.Width = 75;
                    telephoneCol.ReadOnly = true;
                    telephoneCol.DisplayIndex = 9;
                    zipCol.Visible = false;
                    this.dataGridView1.Columns.Add(telephoneCol);

                    DataGridViewTextBoxColumn mobileCol = new DataGridViewTextBoxColumn();
                    mobileCol.HeaderText = "手机";
                    mobileCol.Name = "mobile";
                    mobileCol.Width = 75;
                    mobileCol.ReadOnly = true;
                    mobileCol.DisplayIndex = 10;
                    this.dataGridView1.Columns.Add(mobileCol);

                    // Added to the grid before its properties are set; DisplayIndex 3 asks for it
                    // to be shown right after the check, edit and del columns.
                    DataGridViewLinkColumn isDefaultCol = new DataGridViewLinkColumn();
                    this.dataGridView1.Columns.Add(isDefaultCol);
                    isDefaultCol.HeaderText = "是否为默认地址";
                    // Each row built below writes its own cell value, 默认地址 or 设为默认地址, and commit
                    // compares against that text.
                    isDefaultCol.Text = "设为默认";
                    isDefaultCol.ToolTipText = "设为默认";
                    isDefaultCol.Name = "isdefault";
                    isDefaultCol.Width = 100;
                    isDefaultCol.Visible = true;
                    isDefaultCol.DisplayIndex = 3;

                    #region 隐藏列
                
                    // Province, city and district names are kept in hidden cells so commit and
                    // cancel can copy them into the dto without looking the codes up again.
                    DataGridViewTextBoxColumn provinceCol = new DataGridViewTextBoxColumn();
                    provinceCol.HeaderText = "省";
                    provinceCol.Name = "province";
                    provinceCol.Visible = false;
                    this.dataGridView1.Columns.Add(provinceCol);
                    provinceCol = new DataGridViewTextBoxColumn();
                    provinceCol.HeaderText = "市";
                    provinceCol.Name = "city";
                    provinceCol.Visible = false;
                    this.dataGridView1.Columns.Add(provinceCol);
                    provinceCol = new DataGridViewTextBoxColumn();
                    provinceCol.HeaderText = "区";
                    provinceCol.Name = "district";
                    provinceCol.Visible = false;
                    this.dataGridView1.Columns.Add(provinceCol);
                    #endregion
                }
                #endregion 定义列
                this.dataGridView1.AutoGenerateColumns = false;
                this.dataGridView1.AllowUserToAddRows = false;
                this.dataGridView1.RowHeadersVisible = false;
                // Clearing here makes every call a full reload, whatever rows were shown before.
                this.dataGridView1.Rows.Clear();
                // Stays 0 when no row is checked below, so the first row gets the highlight.
                int selectedRowIndex = 0;
                //地址信息
                ShopController ctl = new ShopController();
                DataTable districtDt = new DataTable();
               // Returns the address rows and, through the out parameter, a lookup table whose
               // rows map a districtCode to a district name and its parent name.
               DataTable dt= ctl.GetDeliveryAddress(shopID, DataConvert.ToInt(this.SysId), out districtDt);
                string province = null, city = null, district = null;
              
               string districtCode = string.Empty;
                // With no addresses the method stops here, so the grid stays empty and nothing is
                // highlighted; the message asks the user to download first.
                if (dt.Rows.Count == 0)
                {
                    lblMessage.Text = "您没有地址库信息，可能是你还没有下载地址信息，请先下载";
                    return;
                }
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Names are reset for each row so a failed lookup never carries over the
                        // previous address's names.
                        province = null; city = null; district = null;
                        if (districtDt.Rows.Count > 0)
                        {
                            // The address row's city field holds a code. Its lookup row gives the
                            // province (parent) and the city (district): a city row with parent P
                            // and district C plus a district row named D yield the address text "P
                            // C D".
                            districtCode = dr["city"].ToString().Trim();
                            if (!string.IsNullOrEmpty(districtCode))
                            {
                                // The filter expression puts the code in quotes, so it is matched
                                // as text against the lookup table's districtCode column.
                                DataRow[] RwV = districtDt.Select(string.Format("districtCode ='{0}'", @districtCode));
                                if (RwV.Length > 0)
                                {
                                    province = RwV[0]["parent"].ToString();
                                    city = RwV[0]["district"].ToString();
                                }
                            }
                            // The district code is looked up the same way, but only its own name
                            // is used.
                            districtCode = dr["district"].ToString().Trim();
                            if (!string.IsNullOrEmpty(districtCode))
                            {
                                DataRow[] RwD = districtDt.Select(string.Format("districtCode ='{0}'", @districtCode));
                                if (RwD.Length > 0)
                                {
                                    district = RwD[0]["district"].ToString();
                                }
                            }

                        }
                        // Fallback when the lookup table is empty or missed the city code: the
                        // same two codes are read from the sys_district table instead. A city hit
                        // with a district miss never reaches this branch, so the district name
                        // then stays null.
                        if (city == null)
                        {
                           districtCode = dr["city"].ToString().Trim();
                            if (!string.IsNullOrEmpty(districtCode))
                            {
                                // The first row of the result supplies parent and district names
                                // exactly as in the lookup-table branch.
                                DataTable tableCity = new Entity("sys_district").FindDtByWhere("districtCode ={0}", districtCode);
                                if (tableCity.Rows.Count > 0)
                                {
                                    province = tableCity.Rows[0]["parent"].ToString();
                                    city = tableCity.Rows[0]["district"].ToString();
                                }
                            }
                            districtCode = dr["district"].ToString().Trim();
                            if (!string.IsNullOrEmpty(districtCode))
                            {
                                DataTable tableDistrict = new Entity("sys_district").FindDtByWhere("districtCode ={0}", districtCode);
                                if (tableDistrict.Rows.Count > 0)
                                {
                                    district =  tableDistrict.Rows[0]["district"].ToString();
                                }
                            }
                        }
                        int rowIndex = dataGridView1.Rows.Add();
                        DataGridViewRow row = dataGridView1.Rows[rowIndex];
                        row.Cells["id"].Value = dr["id"].ToString();
                        row.Cells["contact"].Value = dr["contact"].ToString();
                        // Missing names concatenate as empty strings, so an address whose codes
                        // all miss shows just two spaces.
                        row.Cells["address"].Value = province+" "+city+" "+district;
                        row.Cells["streetAddress"].Value = dr["streetAddress"].ToString();
                        // Zip is stored as the raw field value, while the other copied fields are
                        // converted to strings.
                        row.Cells["zip"].Value = dr["zip"];
                        row.Cells["telephone"].Value = dr["telephone"].ToString();
                        row.Cells["mobile"].Value = dr["mobile"].ToString();
                        row.Cells["edit"].Value = "编辑";
                        row.Cells["del"].Value = "删除";
                        row.Cells["province"].Value = province;
                        row.Cells["city"].Value = city;
                        row.Cells["district"].Value = district;
                        row.Cells["delivery"].Value = DataConvert.ToString(dr["deliveryName"]);
                        // The link text shows the stored flag; commit later saves any row whose
                        // text reads 默认地址 as the shop's default.
                        if (DataConvert.ToBoolean(dr["isDefault"]))
                        {
                            row.Cells["isdefault"].Value = "默认地址";
                        }
                        else
                        {
                            row.Cells["isdefault"].Value = "设为默认地址";
                        }
                        // The source DataRow stays on the grid row for company name, delivery name
                        // and custom fields, and the edit flows pass it to AddAddressForm.
                        row.Tag = dr;
                        this.dataGridView1.Rows[rowIndex].Tag = dr;
                        int cId = DataConvert.ToInt(dr["id"]);
                        bool isDefault = DataConvert.ToBoolean(dr["isDefault"]);
                        // Pre-check rule: with an order address id, only the row with that id is
                        // checked; with 0, every row flagged isDefault is checked.
                        // selectedRowIndex ends on the last checked row.
                        if(deliveryAddress_ID!=0)
                        {
                            if (cId == deliveryAddress_ID)
                            {
                                //默认订单上关联某个地址的时候，打开选择地址页面时光标到该地址
                                row.Cells["check"].Value = true;
                                selectedRowIndex = rowIndex;
                            }
                            else
                            {
                                row.Cells["check"].Value = false;
                            }
                        }
                        else if( isDefault)
                        {
                            row.Cells["check"].Value = true;
                            selectedRowIndex = rowIndex;
                        }
                        else
                        {
                            row.Cells["check"].Value = false;
                        }
                    }
                    //默认设置第一行为DefaultAddress
                }
                // The highlight moves to the checked row, or to row 0 if none matched; the
                // no-address case returned earlier, so row 0 exists here.
                this.dataGridView1.ClearSelection();
                this.dataGridView1.Rows[selectedRowIndex].Selected = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        private void EditDeliveryAddressFrom_Load(object sender, EventArgs e)
        {
            // Rows are loaded before the download controls' visibility is decided.
            Databind();
            // For the Amazon, Pinju and ObdeVio platform ids, the download button and its status
            // label are hidden; other platforms show them.
            if (DataConvert.ToInt(SysId)==(int)SysInfoEnum.Amazon || DataConvert.ToInt(SysId) == (int)SysInfoEnum.Pinju || DataConvert.ToInt(SysId) == (int)SysInfoEnum.ObdeVio)
            {
                btnDownload.Visible = false;
                lblMessage.Visible = false;
            }
            else
            {
                btnDownload.Visible = true;
                lblMessage.Visible = true;
            }
        }

        /// <summary>
        /// One pass over all rows does two separate jobs. Each checked row is copied into dto, so
        /// with several checked the last one wins. Each row whose isdefault text reads 默认地址 is
        /// saved as the shop's default through Save, whether or not it is checked.
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            bool IsSelected = false;//判断是否选择了地址
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (System.Convert.ToBoolean(this.dataGridView1.Rows[i].Cells["check"].Value) == true)
                {
                    dto.ID = int.Parse(this.dataGridView1.Rows[i].Cells["id"].Value.ToString());
                    dto.Contact = this.dataGridView1.Rows[i].Cells["contact"].Value.ToString();
                    dto.Address = this.dataGridView1.Rows[i].Cells["address"].Value.ToString();
                    dto.Zip = this.dataGridView1.Rows[i].Cells["zip"].Value.ToString();
                    dto.Telephone = this.dataGridView1.Rows[i].Cells["telephone"].Value.ToString();
                    dto.Mobile = this.dataGridView1.Rows[i].Cells["mobile"].Value.ToString();
                    // DataGridView column-name lookups ignore case, so isDefault reads the
                    // isdefault column; dto.IsDefault therefore receives the link text, not a
                    // boolean.
                    dto.IsDefault = this.dataGridView1.Rows[i].Cells["isDefault"].Value.ToString();
                    dto.StreetAddress = dataGridView1.Rows[i].Cells["streetAddress"].Value.ToString();
                    dto.Province = DataConvert.ToString(dataGridView1.Rows[i].Cells["province"].Value);
                    dto.City = DataConvert.ToString(dataGridView1.Rows[i].Cells["city"].Value);
                    dto.District = DataConvert.ToString(dataGridView1.Rows[i].Cells["district"].Value);
                    // Company name, delivery name and custom fields have no grid columns and come
                    // from the DataRow kept in the row's Tag.
                    if (this.dataGridView1.Rows[i].Tag != null)
                    {
                        DataRow dr = this.dataGridView1.Rows[i].Tag as DataRow;
                        if (dr != null)
                        {
                            dto.CompanyName = DataConvert.ToString(dr["companyname"]);
                            dto.DeliveryName = DataConvert.ToString(dr["deliveryname"]);
                            dto.Custom1 = DataConvert.ToString(dr["custom1"]);
                            dto.Custom2 =DataConvert.ToString(dr["custom2"]);
                            dto.Custom3 = DataConvert.ToString(dr["custom3"]);
                        }
                    }
                    // Updating deliveryAddress_ID lets FormClosing, which runs during Close below,
                    // find this same row and refill the same dto.
                    this.deliveryAddress_ID = dto.ID;
                    this.Tag = dto;
                    IsSelected = true;
                }
                // Whether a row is saved as default depends only on the text set by Databind or by
                // a click on the isdefault link.
                if (dataGridView1.Rows[i].Cells["isdefault"].Value.ToString() == "默认地址")
                {
                    int shipmentID = int.Parse(this.dataGridView1.Rows[i].Cells["id"].Value.ToString());
                    Save(shipmentID);
                }
            }
            // Without a checked row the dialog stays open, but any default change above has
            // already been written.
            if (IsSelected)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                messageInfo = "请选择一个地址!";
                MessageBox.Show(messageInfo);
            }
        }
        /// <summary>
        /// Sets isDefault to 1 on the given address, then to 0 on every row the where clause "id
        /// &lt;&gt; deliveryId and shopId = shopID" returns, so only this shop's other addresses.
        /// </summary>
        private void Save(int deliveryId)
        {
            // When one commit calls this for two rows that both show 默认地址, each call resets the
            // flags again, so the later row ends up as the only default.
            Entity ed = new Entity("bill_deliveryAddress");
            ed = ed.FindByKey(deliveryId);
            if (ed != null)
            {
                ed["isDefault"] = 1;
                ed.UpdateByKey();
            }
            // Each matching row is loaded and written back with its own UpdateByKey rather than in
            // one statement.
            IList<Entity> elist = ed.FindByWhere("id <>" + deliveryId + " and shopId =" + shopID);
            foreach (Entity e in elist)
            {
                e["isDefault"] = 0;
                e.UpdateByKey();
            }
        }
       
        /// <summary>
        /// Cancel still hands out an address: with rows present, the first row (not the checked
        /// one) is copied into dto and returned through Tag with DialogResult.Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Stopping the timer first keeps a pending download poll from reloading the grid while
            // the form closes.
            this.tmrRefresh.Enabled=false;
            if (dataGridView1.Rows.Count == 0)
            {
                // With no rows, both dto and Tag become null, and FormClosing then also returns
                // early.
                dto = null;
                this.Tag = null;
            }
            else 
            {
                dto.ID = int.Parse(this.dataGridView1.Rows[0].Cells["id"].Value.ToString());
                dto.Contact = this.dataGridView1.Rows[0].Cells["contact"].Value.ToString();
                dto.Address = this.dataGridView1.Rows[0].Cells["address"].Value.ToString();
                dto.Zip = this.dataGridView1.Rows[0].Cells["zip"].Value.ToString();
                dto.Telephone = this.dataGridView1.Rows[0].Cells["telephone"].Value.ToString();
                dto.Mobile = this.dataGridView1.Rows[0].Cells["mobile"].Value.ToString();
                dto.IsDefault = this.dataGridView1.Rows[0].Cells["isDefault"].Value.ToString();
                dto.StreetAddress = dataGridView1.Rows[0].Cells["streetAddress"].Value.ToString();
                dto.Province = DataConvert.ToString(dataGridView1.Rows[0].Cells["province"].Value);
                dto.City = DataConvert.ToString(dataGridView1.Rows[0].Cells["city"].Value);
                dto.District = DataConvert.ToString(dataGridView1.Rows[0].Cells["district"].Value);
                if (this.dataGridView1.Rows[0].Tag != null)
                {
                    DataRow dr = this.dataGridView1.Rows[0].Tag as DataRow;
                    if (dr != null)
                    {
                        dto.CompanyName = DataConvert.ToString(dr["companyname"]);
                        dto.DeliveryName = DataConvert.ToString(dr["deliveryname"]);
                        dto.Custom1 = DataConvert.ToString(dr["custom1"]);
                        dto.Custom2 = DataConvert.ToString(dr["custom2"]);
                        dto.Custom3 = DataConvert.ToString(dr["custom3"]);
                    }
                }
            }
            // Close raises FormClosing, which overwrites this same dto with the row whose id
            // equals deliveryAddress_ID if such a row exists; province, city and district then
            // keep row 0's values.
            this.Tag = dto;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Queues a download by inserting a task row. This form does no downloading itself; it only
        /// watches that row's detailCreated flag through the timer.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try{
                CommonMethod.OperateSynch();
                Entity task = new Entity("sys_downloadTask");
                task["shopId"] = shopID;
                //商铺名称需绑定到任务
                Entity shop = new Entity("sys_shop").FindByKey(shopID);
                task["shopName"] = shop.GetString("name"); 
                task["contentType"] = ContentTypeEnum.Address;
                task["taskName"] = "下载地址库中的所有地址";
                // detailCreated starts at 0, and tmrRefresh_Tick treats 1 as finished.
                task["detailCreated"] = 0;
                task["downloadState"] = 0;
                task["priority"] = 1;
                task["createTime"] = System.DateTime.Now;
                task["del"] = 0;
                // The current login's user name and the shop's sysId are stored on the task
                // alongside the shop id and name.
                task["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();//绑定采购帐号
                task["sysId"] = shop.GetString("sysId");//绑定下载模板
                // The id read from Insert's result is kept in taskId for the timer to poll.
                this.taskId = task.Insert().GetInt("id");
                // The button stays disabled until the tick that sees the task finished, so this
                // form cannot queue a second task meanwhile.
                btnDownload.Enabled = false;
                lblMessage.Text = "正在下载，请稍后";
                this.tmrRefresh.Enabled = true;//启动定时器 
            }catch(Exception){
                throw;
            }
        }

        /// <summary>
        /// Runs every 500 ms while a download is pending. The label gains one &gt; per tick until
        /// 18 have been added, and the 19th tick resets it, so the animation repeats about every
        /// 9.5 seconds.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            if (wait < 18)
            { 
                lblMessage.Text += ">";
                wait++;
            }
            else
            {
                wait = 0;
                lblMessage.Text = "正在下载，请稍后";
            }
            // The task row is read again on every tick. Once detailCreated is 1, the grid reloads,
            // the button is re-enabled and polling stops.
            Entity task = new Entity("sys_downloadTask").FindByKey(taskId);
            if (task.GetInt("detailCreated") == 1)
            {
                Databind();
                lblMessage.Text = "下载完毕";
                btnDownload.Enabled = true;
                this.tmrRefresh.Enabled = false;//停止定时器 
            }
        }

        /// <summary>
        /// Runs on every close, including the title-bar button and the Close calls in commit and
        /// cancel. It copies the row whose id equals deliveryAddress_ID into dto and Tag; province,
        /// city and district are not copied, so they keep what commit or cancel set.
        /// </summary>
        private void EditDeliveryAddressFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.tmrRefresh.Enabled = false;
            // An empty grid clears both outputs and skips the search.
            if (dataGridView1.Rows.Count == 0)
            {
                dto = null;
                this.Tag = null;
                return;
            }
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // When no row matches, dto and Tag keep whatever commit or cancel left; if neither
                // ran, Tag is left unchanged.
                if(int.Parse(this.dataGridView1.Rows[i].Cells["id"].Value.ToString())==deliveryAddress_ID)
                {
                    dto.ID = int.Parse(this.dataGridView1.Rows[i].Cells["id"].Value.ToString());
                    dto.Contact = this.dataGridView1.Rows[i].Cells["contact"].Value.ToString();
                    dto.Address = this.dataGridView1.Rows[i].Cells["address"].Value.ToString();
                    dto.Zip = this.dataGridView1.Rows[i].Cells["zip"].Value.ToString();
                    dto.Telephone = this.dataGridView1.Rows[i].Cells["telephone"].Value.ToString();
                    dto.Mobile = this.dataGridView1.Rows[i].Cells["mobile"].Value.ToString();
                    dto.IsDefault = this.dataGridView1.Rows[i].Cells["isDefault"].Value.ToString();
                    dto.StreetAddress = dataGridView1.Rows[i].Cells["streetAddress"].Value.ToString();
                    if (this.dataGridView1.Rows[i].Tag != null)
                    {
                        DataRow dr = this.dataGridView1.Rows[i].Tag as DataRow;
                        if (dr != null)
                        {
                            dto.CompanyName = DataConvert.ToString(dr["companyname"]);
                            dto.DeliveryName = DataConvert.ToString(dr["deliveryname"]);
                            dto.Custom1 = DataConvert.ToString(dr["custom1"]);
                            dto.Custom2 = DataConvert.ToString(dr["custom2"]);
                            dto.Custom3 = DataConvert.ToString(dr["custom3"]);
                        }
                    }
                    this.Tag = dto;
                }
            }
        }

        /// <summary>
        /// Handles clicks on data cells only; header cells report index -1 and are ignored.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0&&e.ColumnIndex >= 0)
            {//判断修改行
                // Any click first makes the clicked row the only checked one, so the edit and
                // delete branches below act on that row.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (i == e.RowIndex)
                    {
                        dataGridView1.Rows[i].Cells["check"].Value = true;
                    }
                    else
                    {
                        dataGridView1.Rows[i].Cells["check"].Value = false;
                    }
                }
                    // Marking a default only changes the grid: the clicked row shows 默认地址 and
                    // every other row shows 设为默认地址 in a read-only cell. The database changes only
                    // when commit calls Save for the row showing 默认地址.
                    if (dataGridView1.Columns[e.ColumnIndex].Name == "isdefault")
                    {
                        //判断默认地址的修改
                        DataGridViewRow selectedRow = dataGridView1.Rows[e.RowIndex];
                        // The texts change only when the clicked row is selected.
                        if (selectedRow.Selected)
                        {
                            DataGridViewLinkCell cell = this.dataGridView1.Rows[e.RowIndex].Cells["isdefault"] as DataGridViewLinkCell;
                            cell.Value = "默认地址";
                            cell.ReadOnly = false;
                            cell.VisitedLinkColor = System.Drawing.Color.FromArgb(128, 0, 128);//设置访问过的链接的颜色
                           for (int i = 0; i < dataGridView1.Rows.Count; i++)
                            {
                                if (i != e.RowIndex)
                                {
                                    DataGridViewLinkCell otherCell = this.dataGridView1.Rows[i].Cells["isdefault"] as DataGridViewLinkCell;
                                    otherCell.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 0, 255);
                                    otherCell.ReadOnly = true;
                                    otherCell.Value = "设为默认地址";
                                }
                            }

                        }
                    }//编辑操作
                    // The edit link sends the checked rows' DataRows (after the loop above, just
                    // the clicked one) to AddAddressForm. On OK its Tag becomes dto, the grid
                    // reloads, and the row with that id is checked and highlighted while every
                    // other row is unchecked.
                    if (dataGridView1.Columns[e.ColumnIndex].Name == "edit")
                    {
                        //判断是否有选择
                        bool IsSelect = false;
                        List<DataRow> addressList = new List<DataRow>();
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)//判断哪行被选中，得到tag
                        {
                            if (System.Convert.ToBoolean(dataGridView1.Rows[i].Cells["check"].Value) == true)
                            {
                                IsSelect = true;
                                DataRow dr = dataGridView1.Rows[i].Tag as DataRow;
                                addressList.Add(dr);
                            }
                        }
                        if (!IsSelect)
                        {
                            messageInfo = "请勾选要编辑地址信息!";
                            MessageBox.Show(messageInfo);
                            return;
                        }
                        AddAddressForm editfrom = new AddAddressForm(shopID, DataConvert.ToInt(SysId));
                        editfrom.BindGrid(addressList);
                        if (editfrom.ShowDialog() == DialogResult.OK)
                        {
                            this.dto = editfrom.Tag as DeliveryAddressDTO;
                            this.dataGridView1.Rows.Clear();
                            this.Databind();
                            this.dataGridView1.ClearSelection();
                            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                            {
                                if (int.Parse(this.dataGridView1.Rows[i].Cells["id"].Value.ToString()) == this.dto.ID)
                                {
                                    dataGridView1.Rows[i].Cells["check"].Value = true;
                                    this.dataGridView1.Rows[i].Selected = true;
                                }
                                else
                                {
                                    dataGridView1.Rows[i].Cells["check"].Value = false;
                                }
                            }
                            editfrom.Close();
                        }
                        else
                        {
                            return;
                        }
                    }
                    //删除操作
                    if (dataGridView1.Columns[e.ColumnIndex].Name == "del")
                    {
                        // Delete asks first, then removes the checked row from the grid and
                        // deletes its id from bill_deliveryAddress; after the click above, exactly
                        // one row is checked.
                        DialogResult dialog = MessageBox.Show("您确定删除地址信息吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (dialog == DialogResult.Yes)
                        {
                            bool isCheck = false;
                            string id = null;
                            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                            {
                                if (System.Convert.ToBoolean(dataGridView1.Rows[i].Cells["check"].Value) == true)
                                {
                                    isCheck = true;
                                    id = dataGridView1.Rows[i].Cells["ID"].Value.ToString();
                                    dataGridView1.Rows.Remove(this.dataGridView1.Rows[i]);
                                }
                            }
                            // The id passed on is that of the last checked row the loop found.
                            this.DeleteDeliverAddress(id);
                            if (!isCheck)
                            {
                                MessageBox.Show("请勾选要删除的地址信息!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// New-address flow: AddAddressForm opens without BindGrid, and on OK the grid reloads,
        /// with checks and highlight chosen again by Databind's rules.
        /// </summary>
        private void btnNewAddr_Click(object sender, EventArgs e)
        {
            AddAddressForm newAddr = new AddAddressForm(shopID,DataConvert.ToInt(SysId));
            if (newAddr.ShowDialog() == DialogResult.OK)
            {
                newAddr.Close();
                this.dataGridView1.Rows.Clear();
                this.Databind();
            }
        }

        /// <summary>
        /// The designer sets this button hidden. It follows the edit-link flow but takes every
        /// checked row, which after Databind can be several default rows. After reload it only sets
        /// the edited row's check to true, so other rows keep the checks Databind gave them.
        /// </summary>
        private void btnEditAddr_Click(object sender, EventArgs e)
        {

            bool IsSelect = false;
            List<DataRow> addressList = new List<DataRow>();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)//判断哪行被选中，得到tag
            {
                if (System.Convert.ToBoolean(dataGridView1.Rows[i].Cells["check"].Value) == true)
                {
                    IsSelect = true;
                    DataRow dr = dataGridView1.Rows[i].Tag as DataRow;
                    addressList.Add(dr);
                }
            }
            if (!IsSelect)
            {
                MessageBox.Show("请勾选要地址信息!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            AddAddressForm editfrom = new AddAddressForm(shopID, DataConvert.ToInt(SysId));
            editfrom.BindGrid(addressList);
            if (editfrom.ShowDialog() == DialogResult.OK)
            {
                this.dto = editfrom.Tag as DeliveryAddressDTO;
                this.dataGridView1.Rows.Clear();
                this.Databind();
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (int.Parse(this.dataGridView1.Rows[i].Cells["id"].Value.ToString()) == this.dto.ID)
                    {
                        dataGridView1.Rows[i].Cells["check"].Value = true;
                    }
                }
                editfrom.Close();
            }
        }

        /// <summary>
        /// Hidden in the designer like the edit button; it repeats the delete-link flow on the
        /// checked rows and passes the last found id to DeleteDeliverAddress.
        /// </summary>
        private void btnDelAddr_Click(object sender, EventArgs e)
        {
            DialogResult dialog = MessageBox.Show("您确定删除地址信息吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialog == DialogResult.Yes)
            {
                bool isCheck = false;
                string id = null;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (System.Convert.ToBoolean(dataGridView1.Rows[i].Cells["check"].Value) == true)
                    {
                        isCheck = true;
                        id = dataGridView1.Rows[i].Cells["ID"].Value.ToString();
                        dataGridView1.Rows.Remove(this.dataGridView1.Rows[i]);
                    }
                }
                this.DeleteDeliverAddress(id);
                if (!isCheck)
                {
                    MessageBox.Show("请勾选要删除的地址信息!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 删除送货地址
        /// </summary>
        /// <param name="deliveryAddressIds"></param>
        private void DeleteDeliverAddress(string deliveryAddressIds)
        {
            // Deletes one bill_deliveryAddress row by the key passed in as text.
            Entity en = new Entity("bill_deliveryAddress");
            en.DeleteByKey(deliveryAddressIds);
        }
    }
}
