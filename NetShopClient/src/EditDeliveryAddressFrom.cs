/*
 * Shows the shop's delivery addresses in a grid, lets the user pick one and returns it as a
 * DeliveryAddressDTO in the form's Tag. Databind rebuilds the grid rows from
 * ShopController.GetDeliveryAddress and turns each region code into names. The grid cells and each
 * row's Tag (the source DataRow) are the state that every handler reads back. Commit, cancel and
 * closing copy one row into the shared dto, and commit also saves the grid's default choice
 * through Save. A download button inserts a sys_downloadTask row that a 500 ms timer polls, and
 * the grid is rebound once that task reports its details are created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using System.Data;
using DataUtil;
using NetShop.OperateUtil;
using NetShop.Common;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class EditDeliveryAddressFrom : Form
    {
        /// <summary>
        /// Id of the address to pre-check when the grid is bound; 0 means the row flagged isDefault
        /// is checked instead. btnCommit_Click overwrites it with the chosen id, and FormClosing
        /// later looks that id up again.
        /// </summary>
        private int deliveryAddress_ID;
        private int shopID;
        /// <summary>
        /// Id of the sys_downloadTask row inserted by btnDownload_Click; tmrRefresh_Tick reloads
        /// that row on each tick until its detailCreated flag reads 1.
        /// </summary>
        int taskId = 0;
        string SysId;
        /// <summary>
        /// Counts how many "&gt;" marks the progress text holds (0 to 18). It is not reset when a
        /// download finishes, so a later download continues the count from where it stopped.
        /// </summary>
        private int wait = 0;
        private string messageInfo;
        /// <summary>
        /// One DTO instance shared by commit, cancel and closing, which refill its fields in place.
        /// The edit handlers replace it with the DTO returned by AddAddressForm.
        /// </summary>
        private Client.DTO.DeliveryAddressDTO dto;
        /// <summary>
        /// 初始化选取地址界面
        /// </summary>
        /// <param name="deliveryAddress_ID"></param>
        public EditDeliveryAddressFrom(int deliveryAddress_ID, int shopID,string sysId)
        {
            // The constructor only stores these values; they are first used by Databind when the
            // Load event fires.
            this.deliveryAddress_ID = deliveryAddress_ID;
            this.shopID = shopID;
            this.SysId = sysId;
            InitializeComponent();
            Icon = LoginOnLine.GetIcon();
            // Created once here and then reused, so Tag ends up pointing at this same object
            // whichever path closes the form.
            dto = new NetShop.Client.DTO.DeliveryAddressDTO();
        }

        /// <summary>
        /// Rebuilds the grid rows from the database and is called on load, after a download and
        /// after every add or edit. Columns are created on the first call only, while rows are
        /// cleared and re-added on every call. For each address it resolves region names, fills the
        /// cells, keeps the source DataRow in the row's Tag and sets the check box from
        /// deliveryAddress_ID or isDefault.
        /// </summary>
        private void Databind()
        {
            try
            {
                #region 初始化列
                // The column set is built only while the grid has none, so repeated calls keep the
                // same columns and only reload the rows.
                if (dataGridView1.ColumnCount == 0)
                {
                    DataGridViewCheckBoxColumn checkcol = new DataGridViewCheckBoxColumn();
                    checkcol.HeaderText = "选择";
                    checkcol.Name = "check";
                    checkcol.Width = 40;
                    checkcol.DisplayIndex = 0;
                    dataGridView1.Columns.Add(checkcol);

                    #region 新增编辑，删除列
                    DataGridViewLinkColumn editCol = new DataGridViewLinkColumn();
                    editCol.HeaderText = "";
                    editCol.Name = "edit";
                    editCol.Width = 34;
                    editCol.DisplayIndex = 1;
                    dataGridView1.Columns.Add(editCol);

                    DataGridViewLinkColumn delCol = new DataGridViewLinkColumn();
                    delCol.HeaderText = "";
                    delCol.Name = "del";
                    delCol.Width = 34;
                    delCol.DisplayIndex = 2;
                    dataGridView1.Columns.Add(delCol);

                    #region 写入address对应的bill_deliveryAddress表字段
                    // This hidden id column is the key that commit, closing, edit and delete parse
                    // with int.Parse, so every row must get a numeric id here.
                    DataGridViewTextBoxColumn id = new DataGridViewTextBoxColumn();
                    id.HeaderText = "id";
                    id.Name = "id";
                    id.Width = 60;
                    id.ReadOnly = true;
                    id.DataPropertyName = "id";
                    id.Visible = false;
                    id.DisplayIndex = 4;
                    dataGridView1.Columns.Add(id);

                    DataGridViewTextBoxColumn delivery = new DataGridViewTextBoxColumn();
                    delivery.HeaderText = "发货人";
                    delivery.Name = "delivery";
                    delivery.Width = 70;
                    delivery.ReadOnly = true;
                    delivery.DisplayIndex = 5;
                    dataGridView1.Columns.Add(delivery);

                    DataGridViewTextBoxColumn contact = new DataGridViewTextBoxColumn();
                    contact.HeaderText = "联系人";
                    contact.Name = "contact";
                    contact.Width = 70;
                    contact.ReadOnly = true;
                    contact.DisplayIndex = 5;
                    dataGridView1.Columns.Add(contact);

                    DataGridViewTextBoxColumn address = new DataGridViewTextBoxColumn();
                    address.HeaderText = "所在地区";
                    address.Name = "address";
                    address.Width = 90;
                    address.ReadOnly = true;
                    address.DisplayIndex = 6;
                    dataGridView1.Columns.Add(address);

                    DataGridViewTextBoxColumn streetAddress = new DataGridViewTextBoxColumn();
                    streetAddress.HeaderText = "街道地址";
                    streetAddress.Width = 70;
                    streetAddress.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    streetAddress.Name = "streetAddress";
                    streetAddress.ReadOnly = true;
                    streetAddress.DisplayIndex = 7;
                    dataGridView1.Columns.Add(streetAddress);

                    DataGridViewTextBoxColumn zip = new DataGridViewTextBoxColumn();
                    zip.HeaderText = "邮编";
                    zip.Name = "zip";
                    zip.Width = 55;
                    zip.ReadOnly = true;
                    zip.DisplayIndex = 8;
                    zip.Visible = false;
                    dataGridView1.Columns.Add(zip);

                    DataGridViewTextBoxColumn phone = new DataGridViewTextBoxColumn();
                    phone.HeaderText = "电话";
                    phone.Name = "telephone";
                    phone.Width = 75;
                    phone.ReadOnly = true;
                    phone.DisplayIndex = 9;
                    zip.Visible = false;
                    dataGridView1.Columns.Add(phone);

                    DataGridViewTextBoxColumn mobile = new DataGridViewTextBoxColumn();
                    mobile.HeaderText = "手机";
                    mobile.Name = "mobile";
                    mobile.Width = 75;
                    mobile.ReadOnly = true;
                    mobile.DisplayIndex = 10;
                    dataGridView1.Columns.Add(mobile);

                    // The cell value assigned per row replaces this column Text. Commit compares
                    // the cell against "默认地址" to decide which address to save as the default.
                    DataGridViewLinkColumn isDefault = new DataGridViewLinkColumn();
                    isDefault.HeaderText = "是否为默认地址";
                    isDefault.Text = "设为默认";
                    isDefault.ToolTipText = "设为默认";
                    isDefault.Name = "isdefault";
                    isDefault.Width = 100;
                    isDefault.Visible = true;
                    isDefault.DisplayIndex = 3;
                    dataGridView1.Columns.Add(isDefault);

                    // These hidden columns keep the resolved province, city and district names
                    // separately. Only the cancel path copies them into the DTO.
                    DataGridViewTextBoxColumn provinceCol = new DataGridViewTextBoxColumn();
                    provinceCol.HeaderText = "省";
                    provinceCol.Name = "province";
                    provinceCol.Visible = false;
                    dataGridView1.Columns.Add(provinceCol);

                    DataGridViewTextBoxColumn cityCol = new DataGridViewTextBoxColumn();
                    cityCol.HeaderText = "市";
                    cityCol.Name = "city";
                    cityCol.Visible = false;
                    dataGridView1.Columns.Add(cityCol);

                    DataGridViewTextBoxColumn districtCol = new DataGridViewTextBoxColumn();
                    districtCol.HeaderText = "区";
                    districtCol.Name = "district";
                    districtCol.Visible = false;
                    dataGridView1.Columns.Add(districtCol);
                    #endregion

                    #endregion
                }
                #endregion
                // AutoGenerateColumns is off because rows are added by hand. Rows.Clear makes the
                // method safe to call again without duplicating rows.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.AllowUserToAddRows = false;
                dataGridView1.RowHeadersVisible = false;
                dataGridView1.Rows.Clear();
                // Index of the row to highlight at the end; it stays 0 when no row matches the
                // pre-check rule.
                int selectRow = 0;
                ShopController shopController = new ShopController();
                DataTable districtTable = new DataTable();
                // Returns the address rows and, through the out parameter, a region table used to
                // turn stored codes into names. The empty DataTable assigned above is replaced by
                // this call.
                DataTable dt = shopController.GetDeliveryAddress(shopID, Renrafen.CommonUtil.DataConvert.ToInt(SysId), out districtTable);
                string province = null;
                string city = null;
                string district = null;
                string pcode = string.Empty;
                // With no addresses the method shows the download hint and returns before the
                // selection step, which needs a row at index 0.
                if (dt.Rows.Count == 0)
                {
                    lblMessage.Text = "您没有地址库信息，可能是你还没有下载地址信息，请先下载";
                    return;
                }
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Names are cleared for each row so that a code that fails to resolve
                        // cannot inherit the previous address's names.
                        province = null;
                        city = null;
                        district = null;
                        // The lookup runs against the table returned with the addresses first. A
                        // city code gives both the province (its parent) and the city name, while
                        // a district code gives only the district name.
                        if (districtTable.Rows.Count > 0)
                        {
                            pcode = dr["city"].ToString().Trim();
                            if (!string.IsNullOrEmpty(pcode))
                            {
                                // Single quotes in the code are doubled because DataTable.Select
                                // takes a filter expression in which string literals are quoted,
                                // so a stray quote would end the literal early.
                                DataRow[] drs = districtTable.Select(string.Format("districtCode ='{0}'", pcode.Replace("'", "''")));
                                if (drs.Length > 0)
                                {
                                    province = drs[0]["parent"].ToString();
                                    city = drs[0]["district"].ToString();
                                }
                            }
                            pcode = dr["district"].ToString().Trim();
                            if (!string.IsNullOrEmpty(pcode))
                            {
                                DataRow[] drs = districtTable.Select(string.Format("districtCode ='{0}'", pcode.Replace("'", "''")));
                                if (drs.Length > 0)
                                {
                                    district = drs[0]["district"].ToString();
                                }
                            }
                        }
                        // Runs whenever the city name is still null, whether the region table was
                        // empty or had no match. It queries sys_district directly and resolves the
                        // district code again from there.
                        if (city == null)
                        {
                            pcode = dr["city"].ToString().Trim();
                            if (!string.IsNullOrEmpty(pcode))
                            {
                                DataTable seachedTable = new Entity("sys_district").FindDtByWhere("districtCode ={0}",pcode);
                                if (seachedTable.Rows.Count > 0)
                                {
                                    province = seachedTable.Rows[0]["parent"].ToString();
                                    city = seachedTable.Rows[0]["district"].ToString();
                                }
                            }
                            pcode = dr["district"].ToString().Trim();
                            if (!string.IsNullOrEmpty(pcode))
                            {
                                DataTable seachedTable = new Entity("sys_district").FindDtByWhere("districtCode ={0}", pcode);
                                if (seachedTable.Rows.Count > 0)
                                {
                                    district = seachedTable.Rows[0]["district"].ToString();
                                }
                            }
                        }
                        int row = dataGridView1.Rows.Add();
                        DataGridViewRow rowData = dataGridView1.Rows[row];
                        rowData.Cells["id"].Value = dr["id"].ToString();
                        rowData.Cells["contact"].Value = dr["contact"].ToString();
                        // Null parts become empty strings in the concatenation. For example, if
                        // only province "P" and city "C" resolve, the cell reads "P C " with a
                        // trailing space.
                        rowData.Cells["address"].Value = province + " " + city + " " + district;
                        rowData.Cells["streetAddress"].Value = dr["streetAddress"].ToString();
                        rowData.Cells["zip"].Value = dr["zip"];
                        rowData.Cells["telephone"].Value = dr["telephone"].ToString();
                        rowData.Cells["mobile"].Value = dr["mobile"].ToString();
                        #region 新添加列
                        rowData.Cells["edit"].Value = "编辑";
                        rowData.Cells["del"].Value = "删除";
                        #region 新添加address对应的bill_deliveryAddress表字段的列
                        rowData.Cells["province"].Value = province;
                        rowData.Cells["city"].Value = city;
                        rowData.Cells["district"].Value = district;
                        // The shipper column reads deliveryName from the source row through
                        // DataConvert.ToString, unlike the neighbouring cells, which use
                        // ToString() directly.
                        rowData.Cells["delivery"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["deliveryName"]);
                        #endregion
                        // The text written here is what commit later compares against "默认地址", so
                        // this label also carries the default state.
                        if (Renrafen.CommonUtil.DataConvert.ToBoolean(dr["isDefault"]))
                        {
                            rowData.Cells["isdefault"].Value = "默认地址";
                        }
                        else
                        {
                            rowData.Cells["isdefault"].Value = "设为默认地址";
                        }
                        #endregion
                        // The source DataRow is kept on the grid row so commit, cancel, closing
                        // and the edit dialog can read columns that have no grid cell, such as
                        // companyname and custom1 to custom3.
                        rowData.Tag = dr;
                        dataGridView1.Rows[row].Tag = dr;
                        int tempID = Renrafen.CommonUtil.DataConvert.ToInt(dr["id"]);
                        bool isDefault = Renrafen.CommonUtil.DataConvert.ToBoolean(dr["isDefault"]);
                        // With an explicit id only that row is checked. Otherwise every row
                        // flagged isDefault is checked, and selectRow ends on the last one of
                        // them.
                        if (deliveryAddress_ID != 0) //显示用户选定的地址
                        {
                            if (tempID == deliveryAddress_ID)
                            {
                                rowData.Cells["check"].Value = true;
                                selectRow = row;
                            }
                            else
                            {
                                rowData.Cells["check"].Value = false;
                            }
                        }
                        else //显示默认的地址
                        {
                            if (isDefault)
                            {
                                rowData.Cells["check"].Value = true;
                                selectRow = row;
                            }
                            else
                            {
                                rowData.Cells["check"].Value = false;
                            }
                        }
                    }
                }
                // Exactly one row is highlighted: the last row that was checked, or row 0 if none
                // was.
                dataGridView1.ClearSelection();
                dataGridView1.Rows[selectRow].Selected = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// The grid is bound before the button and label visibility is set, so the download hint
        /// written by Databind stays hidden for the two sysId values below.
        /// </summary>
        private void EditDeliveryAddressFrom_Load(object sender, EventArgs e)
        {
            Databind();
            // SysId is stored as a string and converted on each use. For the values 5 and 6 the
            // download button and the message label are hidden.
            if (Renrafen.CommonUtil.DataConvert.ToInt(SysId) == 5 || Renrafen.CommonUtil.DataConvert.ToInt(SysId) == 6)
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
        /// Every row is scanned. Each checked row refills the shared dto, so with several checked
        /// rows the last one wins. Independently, every row whose default cell reads "默认地址" is
        /// passed to Save. The dialog closes with OK only if at least one row was checked.
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            #region 重构，重复代码参考OrderGridviewView.OrderDetailForm
            bool isChecked = false;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Convert.ToBoolean of an unset check cell (null) gives false, so rows that were
                // never ticked count as unchecked.
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells["check"].Value))//是否选定
                {
                    dto.ID = int.Parse(dataGridView1.Rows[i].Cells["id"].Value.ToString());
                    dto.Contact = dataGridView1.Rows[i].Cells["contact"].Value.ToString();
                    dto.Address = dataGridView1.Rows[i].Cells["address"].Value.ToString();
                    dto.Zip = dataGridView1.Rows[i].Cells["zip"].Value.ToString();
                    dto.Telephone = dataGridView1.Rows[i].Cells["telephone"].Value.ToString();
                    dto.Mobile = dataGridView1.Rows[i].Cells["mobile"].Value.ToString();
                    dto.IsDefault = dataGridView1.Rows[i].Cells["isDefault"].Value.ToString();
                    dto.StreetAddress = dataGridView1.Rows[i].Cells["streetAddress"].Value.ToString();
                    #region 补充对应bill_deliveryAddress表addrss属性值
                    if (dataGridView1.Rows[i].Tag != null)
                    {
                        DataRow row = dataGridView1.Rows[i].Tag as DataRow;
                        if (row != null)
                        {
                            dto.CompanyName = Renrafen.CommonUtil.DataConvert.ToString(row["companyname"]);
                            dto.DeliveryName = Renrafen.CommonUtil.DataConvert.ToString(row["deliveryname"]);
                            dto.Custom1 = Renrafen.CommonUtil.DataConvert.ToString(row["custom1"]);
                            dto.Custom2 = Renrafen.CommonUtil.DataConvert.ToString(row["custom2"]);
                            dto.Custom3 = Renrafen.CommonUtil.DataConvert.ToString(row["custom3"]);
                        }
                    }
                    #endregion
                    // Storing the chosen id lets EditDeliveryAddressFrom_FormClosing, which runs
                    // during Close, find this same row again and refill dto from it.
                    this.deliveryAddress_ID = dto.ID;
                    this.Tag = dto;
                    isChecked = true;
                }
                //开海淘无发货地址问题
                if (dataGridView1.Rows[i].Cells["isdefault"].Value.ToString() == "默认地址")
                {
                    // This is where a default picked in the grid reaches the database. Clicking
                    // "isdefault" only changes the cell text, and nothing is written until commit.
                    int deliveryId = int.Parse(dataGridView1.Rows[i].Cells["id"].Value.ToString());
                    Save(deliveryId);
                }

            }
            // Without a checked row the form stays open after the message box, and DialogResult
            // keeps its previous value.
            if (isChecked)
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                messageInfo = "请选择一个地址!";
                NetShopMesBoxOk mesBoxok = new NetShopMesBoxOk(messageInfo);
                mesBoxok.ShowDialog();
                return;
            }
            #endregion
        }

        /// <summary>
        /// 当点击确定时，更新地址信息默认值，模拟事务
        /// </summary>
        /// <param name="deliveryId"></param>
        private void Save(int deliveryId)
        {
            // Loads the address by key and sets isDefault to 1 on it, then sets isDefault to 0 on
            // every other address of the same shop. These are separate updates, each written with
            // UpdateByKey.
            Entity temp = new Entity("bill_deliveryAddress");
            temp = temp.FindByKey(deliveryId);
            // If the key is not found, no address is marked as default.
            if (temp != null)
            {
                //开海淘无选中地址问题
                temp["isDefault"] = 1;
                temp.UpdateByKey();
            }
            // deliveryId is an int, so concatenating it into the filter needs no quoting. For
            // example, 42 gives "id <>42", followed by the shop condition.
            IList<Entity> list = temp.FindByWhere("id <>" + deliveryId + " and shopId =" + shopID);
            // After this loop, the chosen id is the only address of this shop still left with
            // isDefault set to 1.
            foreach (Entity entity in list)
            {
                entity["isDefault"] = 0;
                entity.UpdateByKey();
            }
        }


        /// <summary>
        /// The timer is stopped first so that no tick rebinds the grid while the form is closing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            tmrRefresh.Enabled = false;
            // With an empty grid the result is null. FormClosing sees zero rows as well and keeps
            // that null.
            if (dataGridView1.Rows.Count == 0)
            {
                dto = null;
                this.Tag = null;
            }
            else
            {
                #region 级联值DataRow赋值
                // Cancel always reports the first grid row, whether or not it is checked.
                // FormClosing, raised by Close below, then refills the same dto from the row
                // matching deliveryAddress_ID if one exists, and it leaves the region fields set
                // here unchanged.
                dto.ID = int.Parse(dataGridView1.Rows[0].Cells["id"].Value.ToString());
                dto.Contact = dataGridView1.Rows[0].Cells["contact"].Value.ToString();
                dto.Address = dataGridView1.Rows[0].Cells["address"].Value.ToString();
                dto.Zip = dataGridView1.Rows[0].Cells["zip"].Value.ToString();
                dto.Telephone = dataGridView1.Rows[0].Cells["telephone"].Value.ToString();
                dto.Mobile = dataGridView1.Rows[0].Cells["mobile"].Value.ToString();
                dto.IsDefault = dataGridView1.Rows[0].Cells["isDefault"].Value.ToString();
                dto.StreetAddress = dataGridView1.Rows[0].Cells["streetAddress"].Value.ToString();
                // Only this path fills Province, City and District, reading them from the hidden
                // name columns built in Databind.
                dto.Province = DataConvert.ToString(dataGridView1.Rows[0].Cells["province"].Value);
                dto.City = DataConvert.ToString(dataGridView1.Rows[0].Cells["city"].Value);
                dto.District = DataConvert.ToString(dataGridView1.Rows[0].Cells["district"].Value);
                #endregion
                #region 补充对应bill_deliveryAddress表addrss属性值
                if (dataGridView1.Rows[0].Tag != null)
                {
                    DataRow row = dataGridView1.Rows[0].Tag as DataRow;
                    if (row != null)
                    {
                        dto.CompanyName = Renrafen.CommonUtil.DataConvert.ToString(row["companyname"]);
                        dto.DeliveryName = Renrafen.CommonUtil.DataConvert.ToString(row["deliveryname"]);
                        dto.Custom1 = Renrafen.CommonUtil.DataConvert.ToString(row["custom1"]);
                        dto.Custom2 = Renrafen.CommonUtil.DataConvert.ToString(row["custom2"]);
                        dto.Custom3 = Renrafen.CommonUtil.DataConvert.ToString(row["custom3"]);
                    }
                }
                #endregion
            }
            // DialogResult is set to Cancel even though Tag still carries an address.
            this.Tag = dto;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Queues a download by inserting a sys_downloadTask row for this shop, then hands over to
        /// the timer that polls that row. The button stays disabled until the poll sees the task
        /// finished.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                CommonMethod.OperateSynch();//检查同步
                // The task row takes its shop name and sysId from the sys_shop record, so shopID
                // must exist there or GetString is called on a missing entity.
                Entity task = new Entity("sys_downloadTask");
                task["shopId"] = shopID;
                Entity shopEntity = new Entity("sys_shop").FindByKey(shopID);
                task["shopName"] = shopEntity.GetString("name");
                task["contentType"] = ContentTypeEnum.Address;
                task["taskName"] = "下载地址库中的所有地址";
                // The timer waits for this flag to change from 0 to 1.
                task["detailCreated"] = 0;
                task["downloadState"] = 0;
                task["priority"] = 1;
                task["createTime"] = DateTime.Now;
                task["del"] = 0;
                task["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                task["sysId"] = shopEntity.GetString("sysId");
                // The id returned by Insert is kept so that each tick reloads exactly this task.
                taskId = task.Insert().GetInt("id");
                btnDownload.Enabled = false;
                lblMessage.Text = "正在下载，请稍后";
                // Enabling the timer starts polling at the designer's 500 ms interval.
                tmrRefresh.Enabled = true;
            }
            catch (Exception)
            {
                 throw;
            }
        }

        /// <summary>
        /// Each tick advances the progress text and then checks the task row once.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {

            // The text gains one ">" per tick for 18 ticks, and the 19th tick resets it. At 500 ms
            // per tick, one cycle lasts about 9.5 seconds.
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
            // The task is reloaded from the database on every tick. When detailCreated reads 1 the
            // grid is rebound, the button is re-enabled and polling stops.
            Entity temp = new Entity("sys_downloadTask").FindByKey(taskId);
            if (temp.GetInt("detailCreated") == 1)
            {
                Databind();
                lblMessage.Text = "下载完毕";
                btnDownload.Enabled = true;
                tmrRefresh.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on every close, including the Close calls in commit and cancel. It rewrites dto and
        /// Tag from the row whose id equals deliveryAddress_ID and leaves them unchanged when no
        /// row matches.
        /// </summary>
        private void EditDeliveryAddressFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped here as well, so closing by the title bar also ends polling.
            tmrRefresh.Enabled = false;
            if (dataGridView1.Rows.Count == 0)
            {
                dto = null;
                this.Tag = null;
                return;
            }
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // After commit, deliveryAddress_ID holds the committed id, so this finds the same
                // row commit used. After cancel it still holds the constructor's id.
                if (int.Parse(dataGridView1.Rows[i].Cells["id"].Value.ToString()) == deliveryAddress_ID)
                {
                    dto.ID = int.Parse(dataGridView1.Rows[i].Cells["id"].Value.ToString());
                    dto.Contact = dataGridView1.Rows[i].Cells["contact"].Value.ToString();
                    dto.Address = dataGridView1.Rows[i].Cells["address"].Value.ToString();
                    dto.Zip = dataGridView1.Rows[i].Cells["zip"].Value.ToString();
                    dto.Telephone = dataGridView1.Rows[i].Cells["telephone"].Value.ToString();
                    dto.Mobile = dataGridView1.Rows[i].Cells["mobile"].Value.ToString();
                    dto.IsDefault = dataGridView1.Rows[i].Cells["isDefault"].Value.ToString();
                    dto.StreetAddress = dataGridView1.Rows[i].Cells["streetAddress"].Value.ToString();
                    #region 补充对应bill_deliveryAddress表addrss属性值
                    if (dataGridView1.Rows[i].Tag != null)
                    {
                        DataRow row = dataGridView1.Rows[i].Tag as DataRow;
                        if (row != null)
                        {
                            dto.CompanyName = Renrafen.CommonUtil.DataConvert.ToString(row["companyname"]);
                            dto.DeliveryName = Renrafen.CommonUtil.DataConvert.ToString(row["deliveryname"]);
                            dto.Custom1 = Renrafen.CommonUtil.DataConvert.ToString(row["custom1"]);
                            dto.Custom2 = Renrafen.CommonUtil.DataConvert.ToString(row["custom2"]);
                            dto.Custom3 = Renrafen.CommonUtil.DataConvert.ToString(row["custom3"]);
                        }
                    }
                #endregion
                    this.Tag = dto;
                }
            }
        }

        #region 添加地址的编辑，删除，设为默认地址按钮
        /// <summary>
        /// Any click in a data cell first makes that row the only checked one, as a radio button
        /// would. The column name then decides whether the click sets the default label, opens the
        /// editor or deletes the address.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                #region 默认地址判断
                //首先设置单选
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Because this runs before the column checks, the edit and delete branches
                    // below work on exactly the clicked row.
                    if(i == e.RowIndex) dataGridView1.Rows[i].Cells["check"].Value = true;
                    else dataGridView1.Rows[i].Cells["check"].Value = false;
                }
                // Only the grid labels change here. The database is updated when commit calls Save
                // for the row labelled "默认地址".
                if (dataGridView1.Columns[e.ColumnIndex].Name == "isdefault")
                {
                    DataGridViewRow row = dataGridView1.Rows[e.RowIndex];//判断是否为选中状态
                    // The label moves only when the clicked row is the selected one; otherwise the
                    // click changes nothing in this column.
                    if (row.Selected)
                    {
                        DataGridViewLinkCell linkcell = dataGridView1.Rows[e.RowIndex].Cells["isdefault"] as DataGridViewLinkCell;
                        linkcell.Value = "默认地址";
                        linkcell.ReadOnly = false;
                        linkcell.VisitedLinkColor = Color.FromArgb(128, 0, 128);


                        // Every other row is reset to "设为默认地址", so at most one row carries the
                        // default label.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (i != e.RowIndex)
                            {
                                DataGridViewLinkCell el = dataGridView1.Rows[i].Cells["isdefault"] as DataGridViewLinkCell;
                                el.VisitedLinkColor = Color.FromArgb(0, 0, 255);
                                el.ReadOnly = true;
                                el.Value = "设为默认地址";
                            }


                        }
                    }
                }
                #endregion

                #region 编辑地址
                // Opens AddAddressForm preloaded with the checked rows' DataRows. On OK the grid
                // is rebound and the row whose id matches the returned DTO is checked and
                // selected.
                if (dataGridView1.Columns[e.ColumnIndex].Name == "edit")
                {
                    bool isChecked = false;
                    List<DataRow> list = new List<DataRow>();
                    // The list holds the DataRow stored in each checked row's Tag, which after the
                    // radio step above is the clicked row.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dataGridView1.Rows[i].Cells["check"].Value))//是否选定
                        {
                            isChecked = true;
                            DataRow row = dataGridView1.Rows[i].Tag as DataRow;
                            list.Add(row);
                        }
                    }
                    if (!isChecked)
                    {
                        messageInfo = "请勾选要编辑地址信息!";
                        NetShopMesBoxOk mesBoxok = new NetShopMesBoxOk(messageInfo);
                        mesBoxok.ShowDialog();
                        return;
                    }

                    // AddAddressForm receives the shop id and the numeric sysId, the same as the
                    // new-address button.
                    AddAddressForm ae = new AddAddressForm(shopID,Renrafen.CommonUtil.DataConvert.ToInt(SysId));
                    ae.BindGrid(list);
                    if (ae.ShowDialog() == DialogResult.OK)
                    {
                        // dto now refers to the editor's result. The rebind then re-checks rows
                        // from deliveryAddress_ID or isDefault before the loop below overrides the
                        // check marks.
                        dto = ae.Tag as NetShop.Client.DTO.DeliveryAddressDTO;
                        dataGridView1.Rows.Clear();
                        Databind();
                        dataGridView1.ClearSelection();
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (int.Parse(dataGridView1.Rows[i].Cells["id"].Value.ToString()) == dto.ID)
                            {
                                dataGridView1.Rows[i].Cells["check"].Value = true;
                                dataGridView1.Rows[i].Selected = true;
                            }
                            else
                            {
                                dataGridView1.Rows[i].Cells["check"].Value = false;
                            }
                        }
                        ae.Close();
                    }
                }
                #endregion

                #region 删除地址
                // After a Yes, each checked row is removed from the grid and its id is kept, and
                // the last kept id is passed to DeleteDeliverAddress.
                if (dataGridView1.Columns[e.ColumnIndex].Name == "del")
                {
                    DialogResult drch = MessageBox.Show("您确定删除地址信息吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (drch == DialogResult.Yes)
                    {
                        bool isChecked = false;
                        string delAddressIds = null;
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (Convert.ToBoolean(dataGridView1.Rows[i].Cells["check"].Value))//是否选定
                            {
                                isChecked = true;
                                // The id is read before the row is removed, because the cell is
                                // gone once Remove runs.
                                delAddressIds = dataGridView1.Rows[i].Cells["ID"].Value.ToString();
                                dataGridView1.Rows.Remove(dataGridView1.Rows[i]);
                            }
                        }
                        // The delete uses the id string collected above.
                        DeleteDeliverAddress(delAddressIds);
                        if (!isChecked)
                        {
                            MessageBox.Show("请勾选要删除的地址信息!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                #endregion
            }
        }

        #region 新建地址
        /// <summary>
        /// Opens the editor empty, without BindGrid, and rebinds the grid only when it returns OK.
        /// </summary>
        private void btnNewAddr_Click(object sender, EventArgs e)
        {
            AddAddressForm ae = new AddAddressForm(shopID,Renrafen.CommonUtil.DataConvert.ToInt(SysId));
            if (ae.ShowDialog() == DialogResult.OK)
            {
                ae.Close();
                dataGridView1.Rows.Clear();
                Databind();
            }
        }
        #endregion

        #region 编辑地址按钮
        /// <summary>
        /// This mirrors the grid's edit link, but it does not clear the selection. It only adds a
        /// check to the edited row, so a row that Databind checked from deliveryAddress_ID or
        /// isDefault stays checked too.
        /// </summary>
        private void btnEditAddr_Click(object sender, EventArgs e)
        {
            bool isChecked = false;
            List<DataRow> list = new List<DataRow>();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dataGridView1.Rows[i].Cells["check"].Value))//是否选定
                {
                    isChecked = true;
                    DataRow row = dataGridView1.Rows[i].Tag as DataRow;
                    list.Add(row);
                }
            }
            if (!isChecked)
            {
                MessageBox.Show("请勾选要地址信息!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            AddAddressForm ae = new AddAddressForm(shopID,Renrafen.CommonUtil.DataConvert.ToInt(SysId));
            ae.BindGrid(list);
            if (ae.ShowDialog() == DialogResult.OK)
            {
                dto = ae.Tag as NetShop.Client.DTO.DeliveryAddressDTO;
                dataGridView1.Rows.Clear();
                Databind();
                // Rows not matching the returned id keep whatever check state Databind gave them.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (int.Parse(dataGridView1.Rows[i].Cells["id"].Value.ToString()) == dto.ID)
                    {
                        dataGridView1.Rows[i].Cells["check"].Value = true;
                    }
                }
                ae.Close();
            }
        }
        #endregion

        #region 删除地址按钮
        /// <summary>
        /// This mirrors the grid's delete link. Unlike the link, it does not set a single check
        /// first, so the rows already checked are the ones removed.
        /// </summary>
        private void btnDelAddr_Click(object sender, EventArgs e)
        {
            DialogResult drch = MessageBox.Show("您确定删除地址信息吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (drch == DialogResult.Yes)
            {
                bool isChecked = false;
                string delAddressIds = null;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dataGridView1.Rows[i].Cells["check"].Value))//是否选定
                    {
                        isChecked = true;
                        delAddressIds = dataGridView1.Rows[i].Cells["ID"].Value.ToString();
                        dataGridView1.Rows.Remove(dataGridView1.Rows[i]);
                    }
                }
                DeleteDeliverAddress(delAddressIds);
                if (!isChecked)
                {
                    MessageBox.Show("请勾选要删除的地址信息!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion

        #region 删除物件地址
        /// <summary>
        /// The id string is passed straight to Entity.DeleteByKey on bill_deliveryAddress, which
        /// deletes that one address.
        /// </summary>
        private void DeleteDeliverAddress(string deliveryAddressIds)
        {
            Entity entity = new Entity("bill_deliveryAddress");
            entity.DeleteByKey(deliveryAddressIds);
        }
        #endregion
        #endregion
    }
}
