/*
 * Drives a dialog for building a list of download tasks for one or more shops. The shop combo box
 * and the content-type radio buttons together decide which condition control ConditionUCLFactory
 * supplies, and that control is swapped into gboxDownloadCondition whenever either selection
 * changes. Adding a task reads the control's conditions, stamps the selected shop's id, name and
 * system id onto a DownloadTaskDTO, writes a text summary, rejects property-for-property
 * duplicates and appends the task to both listDTO and dgv_data, whose row indexes must stay paired
 * with the list. Saving hands listDTO to DownloadTaskController and then asks MainUCL to switch to
 * a download view. For order downloads a checkbox reads and writes a per-system auto-download shop
 * list kept in the user configuration.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using Renrafen.CommonUtil;
using DataUtil;
using System.Linq;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using NetShop.Client;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /************************************************************************/
    /* 功    能：下载任务
    /*************************************************************************/
    public partial class DownloadTaskForm : BaseDialog
    {
        /// <summary>
        /// Serves every persistence call in the form: reading and writing the AutoDownloadOrder
        /// user settings, saving the task list, and loading a stored task's conditions by id. It is
        /// created first in the constructor so it exists before any event handler can run.
        /// </summary>
        private DownloadTaskController downloadTaskController;

        /// <summary>
        /// 下载条件控件
        /// </summary>
        private BaseConditionUCL ucl;

        /// <summary>
        /// 选择的网店标识
        /// </summary>
        private int shopId;
        /// <summary>
        /// 所选网店对应系统
        /// </summary>
        private int sysId;
        /// <summary>
        /// 下载网店名称
        /// </summary>
        private String shopName;
        /// <summary>
        /// 网店列表
        /// </summary>
        private IList<DataUtil.Entity> ownShops;

        /// <summary>
        /// 下载任务
        /// </summary>
        private DownloadTaskDTO downloadTaskDTO;

        /// <summary>
        /// 保存下载任务文件用到的异常
        /// </summary>
        private Exception ex;

        /// <summary>
        /// Index of the grid row last clicked, written by dgv_data_CellClick; -1 means no row has
        /// been clicked yet. AddDataGridViewRow declares a local of the same name, so adding rows
        /// leaves this field unchanged.
        /// </summary>
        private int rowIndex = -1;

        /// <summary>
        /// 要下载数据的网店编号
        /// </summary>
        private int DownloadShopId;

        /// <summary>
        /// 控制层
        /// </summary>
        LeftSpineController controller;

        /// <summary>
        /// Created in the constructor and used by DisplayShop, which fills the shop combo box from
        /// uc.GetShopListData.
        /// </summary>
        BaseUC uc;

        /// <summary>
        /// 任务列表
        /// </summary>
        IList<DownloadTaskDTO> listDTO = new List<DownloadTaskDTO>();

        /// <summary>
        /// Fetched once when the form is built; btnSaveClose_Click calls ManualSelectTab on it
        /// after saving so the main window shows the download view.
        /// </summary>
        MainUCL mainUCL = MainUCL.GetMainUCL();
        /// <summary>
        /// 构造方法
        /// </summary>
        public DownloadTaskForm()
        {
            downloadTaskController = new DownloadTaskController();
            InitializeComponent();
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
            // Must be assigned before DisplayShop runs at the end of the constructor, since
            // DisplayShop reads the shop list through it.
            this.uc = new BaseUC();
            // Each Tag is the integer content-type code that ContentTypeGetter.GetContentType maps
            // to a ContentTypeEnum, and the loops in DisplayTaskConditions, dgv_data_CellClick and
            // SelectDownloadShopAndType cast it back with (int) to find a button. The tags must be
            // set before DisplayShop, because DisplayShop calls the shop selection handler, which
            // reads the checked button's Tag; rdoProduct is checked by the designer, so the first
            // condition control is built for code 1.
            this.rdoProduct.Tag = 1;   //商品
            this.rdoCategory.Tag = 6;  //自定义分类
            this.rdoOrder.Tag = 2;     //订单
            this.rdoShipAddress.Tag = 13; //地址
            this.rdoShipTemplate.Tag = 10; //运费模板
            this.rdoAfterSale.Tag = 27; //售后服务
            // Runs last so the radio tags and uc are ready; with at least one shop it leaves the
            // first shop selected and a condition control already placed in the group box.
            DisplayShop();
        }

        /// <summary>
        /// Records the requested shop id and, for any non-zero id, selects the combo item whose
        /// value matches it as text through FormUtil.SelectCobItem. Zero keeps whatever shop is
        /// already selected. The stored value is read again by btnSaveClose_Click, where -1 skips
        /// the tab switch.
        /// </summary>
        public void GetShopId(int shopId)
        {
            this.DownloadShopId = shopId;
            if (DownloadShopId != 0)
            {
                FormUtil.SelectCobItem(coblDownloadShop,this.DownloadShopId.ToString());
            }
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadTaskForm_Load(object sender, EventArgs e)
        {
            // Re-applies the same list style and owner-draw mode the designer already set, so the
            // combo box stays a non-editable list drawn by the control itself.
            this.coblDownloadShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.coblDownloadShop.DrawMode = DrawMode.OwnerDrawVariable;
        }

        /// <summary>
        /// 显示所属网店
        /// </summary>
        private void DisplayShop()
        {
            // Rebuilds the shop combo box from scratch. The entity list goes into Tag and the bean
            // list becomes the DataSource; GetSelectedShop indexes the entity list with
            // SelectedIndex, so both lists must come back in the same order and length.
            this.coblDownloadShop.Items.Clear();

            IList<DataUtil.Entity> eShops = null;
            IList<Bean> beanShops = null;
            string nameField = null;
            string valueField = null;
            ImageList imageList = null;
            uc.GetShopListData(false, out eShops, out beanShops, out nameField, out valueField, out imageList);
            this.coblDownloadShop.Tag = eShops;
            this.coblDownloadShop.DataSource = beanShops;
            this.coblDownloadShop.DisplayMember = nameField;
            this.coblDownloadShop.ValueMember = valueField;
            this.coblDownloadShop.ImageList = imageList;
            // The handler is attached only after DataSource, DisplayMember and ValueMember are
            // set, so changes raised while binding is being configured do not reach it before Tag
            // and the image list are in place.
            this.coblDownloadShop.SelectedIndexChanged += coblDownloadShop_SelectedIndexChanged;
            // With an empty shop list nothing is selected, the handler never runs and ucl stays
            // null, which makes btnAdd_Click show its select-a-type message.
            if (this.coblDownloadShop.Items.Count >= 1)
            {
                this.coblDownloadShop.SelectedIndex = 0;
                // Binding typically leaves index 0 selected already, and assigning the same index
                // raises no SelectedIndexChanged, so the handler is called directly to set up the
                // type buttons and the condition control for the first shop.
                coblDownloadShop_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// 其他网店选择改变时，对应的请求数据类型也要改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void coblDownloadShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (coblDownloadShop != null)
            {
                IList<DataUtil.Entity> shopList = this.coblDownloadShop.Tag as IList<DataUtil.Entity>;
                // A selected value of "0" skips the search; otherwise the entity whose "id" text
                // equals the selected value supplies sysId. Both sides are compared as strings, so
                // an id of 12 matches the value "12".
                if (coblDownloadShop.SelectedValue.ToString() != "0")
                {
                    foreach (DataUtil.Entity eShop in shopList)
                    {
                        if (coblDownloadShop.SelectedValue.ToString() == eShop.GetString("id"))
                        {
                            this.sysId = eShop.GetInt("sysId");
                            break;
                        }
                    }
                }
                // Amazon and OBDEVIO shops show only products, orders and after-sale. PINJU shops
                // hide only the address book.
                if (sysId == (int)NetShopEngine.SysInfoEnum.Amazon || sysId == (int)NetShopEngine.SysInfoEnum.ObdeVio)
                {
                    this.rdoShipAddress.Visible = false;
                    this.rdoShipTemplate.Visible = false;
                    this.rdoCategory.Visible = false;
                }
                else if(sysId == (int)NetShopEngine.SysInfoEnum.Pinju) 
                {
                    this.rdoShipAddress.Visible = false;
                    this.rdoShipTemplate.Visible = true;
                    this.rdoCategory.Visible = true;
                }
                else
                {
                    this.rdoShipAddress.Visible = true;
                    this.rdoShipTemplate.Visible = true;
                    this.rdoCategory.Visible = true;
                }
                // Overwrites shopId, shopName and sysId from the entity at SelectedIndex, so the
                // sysId passed to the condition factory below comes from here rather than from the
                // loop above.
                GetSelectedShop();
                MyRadioButton checkedBtn = null;
                // Takes the first checked button in panelDownloadType; its Tag gives the content
                // type for the new condition control.
                foreach (Control ctrl in this.panelDownloadType.Controls)
                {
                    if (ctrl is MyRadioButton)
                    {
                        MyRadioButton rdoBtn = ctrl as MyRadioButton;
                        if (rdoBtn.Checked)
                        {
                            checkedBtn = rdoBtn;
                            break;
                        }
                    }
                }
                NetShopEngine.ContentTypeEnum contentType = NetShopEngine.ContentTypeGetter.GetContentType(DataConvert.ToInt(checkedBtn.Tag));
                // A new condition control is built for the current content type, shop id and
                // system id, so a shop change can change which fields are offered even when the
                // type stays the same.
                ucl = ConditionUCLFactory.GetConditionUCL(contentType, shopId, sysId);
                // Removes children one at a time from index 0 until the group box is empty, then
                // adds the new control, so the box holds just the current condition control.
                while (gboxDownloadCondition.Controls.Count > 0)
                    gboxDownloadCondition.Controls.Remove(gboxDownloadCondition.Controls[0]);
                gboxDownloadCondition.Controls.Add(ucl);
            }
            // When orders are selected, the type handler is re-run for rdoOrder so the
            // auto-download checkbox and its text reflect the newly selected shop; that call
            // builds the condition control a second time.
            if (this.rdoOrder.Checked)
            {
                rdoDownloadType_CheckedChanged(rdoOrder, null);
            }
        }

        /// <summary>
        /// 下载数据的类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoDownloadType_CheckedChanged(object sender, EventArgs e)
        {
            // Refreshes shopId and sysId first, because the system name, the config lookups and
            // the condition control below all depend on them.
            GetSelectedShop();
            if (sender is MyRadioButton)
            {
                MyRadioButton rdoBtn = sender as MyRadioButton;
                // CheckedChanged fires on the button losing its check as well as on the one
                // gaining it; only the newly checked button gets through, so each switch does the
                // work once.
                if (rdoBtn != null && rdoBtn.Checked)
                {
                    NetShopEngine.ContentTypeEnum contentType = NetShopEngine.ContentTypeGetter.GetContentType(DataConvert.ToInt(rdoBtn.Tag));
                    // The resource-usage tip label is shown only for the product (ITEM) type.
                    if (contentType == NetShopEngine.ContentTypeEnum.ITEM)
                    {
                        myLblTips.Visible = true;
                    }
                    else
                    {
                        myLblTips.Visible = false;
                    }

                    if (contentType == NetShopEngine.ContentTypeEnum.ORDER)
                    {
                        // Maps sysId to the section name used for the auto-download settings; any
                        // sysId not matched keeps the "taobao" default. The same mapping is
                        // repeated in cb_autoDownloadOrder_CheckedChanged and lb_set_Click, and
                        // all three must agree or settings written in one place are read from
                        // another.
                        string sysName = "taobao";
                        if (sysId == (int)NetShopEngine.SysInfoEnum.Taobao)
                        {
                            sysName = "taobao";
                        }
                        else if (sysId == (int)NetShopEngine.SysInfoEnum.Ralsavel)
                        {
                            sysName = "ralsavel";
                        }
                        else if (sysId == (int)NetShopEngine.SysInfoEnum.Pinju)
                        {
                            sysName = "pinju";
                        }

                        if (sysId == (int)NetShopEngine.SysInfoEnum.Amazon)
                        {
                            sysName = "amazon";
                        }
                        if (sysId == (int)NetShopEngine.SysInfoEnum.ObdeVio)
                        {
                            sysName = "obdevio";
                        }

                        bool chk = false;
                        // A missing AutoDownload setting counts as "true" here. Convert.ToBoolean
                        // accepts only "true" or "false" in any letter case, so any other stored
                        // text throws a FormatException.
                        bool canAutoDownload = System.Convert.ToBoolean(downloadTaskController.GetUserConfig(sysName, "AutoDownloadOrder", "AutoDownload", "true"));
                        // The checkbox and the settings link appear only while the order type is
                        // selected; the else branch below hides them again.
                        this.cb_autoDownloadOrder.Visible = true;
                        this.lb_set.Visible = true;

                        if (canAutoDownload)
                        {
                            string nextTime = downloadTaskController.GetUserConfig(sysName, "AutoDownloadOrder", "NextTime", "30");
                            // Shops is a comma-separated list of shop ids. For example, with "3,7"
                            // stored and the selected value "7", the loop sets chk. Only the
                            // selected value is trimmed, so a stored entry " 7" would not match.
                            string shops = downloadTaskController.GetUserConfig(sysName, "AutoDownloadOrder", "Shops", "");
                            if (!string.IsNullOrEmpty(shops))
                            {
                                string thisShop = this.coblDownloadShop.SelectedValue.ToString().Trim();
                                string[] thisShops = shops.Split(',');
                                foreach (string one in thisShops)
                                {
                                    if (one == thisShop) { chk = true; }
                                }
                            }
                            // Changing Checked here raises cb_autoDownloadOrder_CheckedChanged.
                            // When AutoDownload is stored as true, that run finds the shop already
                            // listed when checking, or absent when unchecking, and so writes
                            // nothing back.
                            this.cb_autoDownloadOrder.Checked = chk;
                            // The interval shown comes from NextTime, which defaults to "30" when
                            // the setting is absent.
                            this.cb_autoDownloadOrder.Text = "每隔" + nextTime + "分钟自动下载订单";
                        }
                        else
                        {
                            // With auto-download off, chk is still false, so the box is cleared
                            // and its text is left as it was.
                            this.cb_autoDownloadOrder.Checked = chk;
                        }
                    }
                    else
                    {
                        this.cb_autoDownloadOrder.Visible = false;
                        this.lb_set.Visible = false;
                    }

                    // The condition control is rebuilt for the new content type and replaces the
                    // old one in the group box, as in the shop selection handler.
                    ucl = ConditionUCLFactory.GetConditionUCL(contentType, shopId,sysId);
                    while (gboxDownloadCondition.Controls.Count > 0)
                        gboxDownloadCondition.Controls.Remove(gboxDownloadCondition.Controls[0]);
                    gboxDownloadCondition.Controls.Add(ucl);
                }
            }
        }

        /// <summary>
        /// 取得选择的网店
        /// </summary>
        private void GetSelectedShop()
        {
            // Relies on the entity list in Tag having the same order as the bound bean list. With
            // no shop selected the current values are kept.
            int index = this.coblDownloadShop.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            IList<DataUtil.Entity> dataList = this.coblDownloadShop.Tag as IList<DataUtil.Entity>;
            // These three values are what btnAdd_Click copies onto each new task and what the
            // condition factory receives; with no selection they keep their previous values.
            this.shopId = dataList[index].GetInt("id");
            this.shopName = dataList[index].GetString("name");
            this.sysId = dataList[index].GetInt("sysId");
        }
    


        /// <summary>
        /// 保存下载条件后，操作之后的处理
        /// </summary>
        /// <param name="ex">保存下载条件时错误信息</param>
        private void afterSave(Exception ex)
        {
            // Only a null exception closes the dialog with OK; a non-null one leaves the dialog
            // open with the task list intact.
            if (ex == null)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 取得下载条件后的业务处理
        /// </summary>
        /// <param name="taskDTO">下载任务信息</param>
        private void AfterGetCondition(DownloadTaskDTO taskDTO)
        {
            // Called from DisplayTaskConditions for a stored task; the conditions are shown with
            // false as the second argument, whereas dgv_data_CellClick passes true.
            ucl.DisplayCondition(taskDTO, false);      //显示条件            
            listDTO.Add(taskDTO);                   //添加到当前任务列表
            // FillDataGridView appends a row for every entry in listDTO and does not clear
            // existing rows first.
            FillDataGridView(listDTO);               //填充显示列表中
            // The grid is disabled so rows of a viewed task cannot be clicked or deleted.
            this.dgv_data.Enabled = false;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 添加下载信息（也就是我们常说的条件）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // ucl stays null until a shop selection or type change has built a condition control;
            // with an empty shop list none is built.
            if (ucl != null)
            {
                // Re-reads the selected shop so the task is stamped with the shop shown now, not
                // one remembered from an earlier selection.
                GetSelectedShop();  // 得到网店信息
                // A shop id of zero or below is treated as no shop selected.
                if (shopId <= 0)
                {
                    MessageBox.Show("请选择下载数据的网店");
                    return;
                }
                if (ucl.ValidationCondiction())
                {
                    // The shop fields are set on the DTO before DownloadName is built, because
                    // getCondictionType branches on DownloadShopSysID to choose which fields and
                    // time formats to show.
                    DownloadTaskDTO taskDTO = ucl.GetConditions();
                    taskDTO.DownloadShopID = shopId;
                    taskDTO.DownloadShopName = shopName;
                    taskDTO.DownloadShopSysID = sysId;
                    taskDTO.DownloadName = getCondictionType(taskDTO);


                    // Duplicates are detected by comparing every public property reflectively, so
                    // two tasks differing in just one condition field are both accepted.
                    if (IsLstTaskDTOContains(taskDTO))
                    {
                        MessageBox.Show("该任务已在下载列表中", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The list entry and the grid row are added together, keeping row n of
                    // dgv_data paired with listDTO[n]; dgv_data_CellClick and
                    // dgv_data_CellContentClick depend on that pairing.
                    listDTO.Add(taskDTO);
                    AddDataGridViewRow(taskDTO);
                    // Resets the condition inputs so the next task starts from a blank form.
                    ucl.ClearConditon();
                }

            }
            else
            {
                MessageBox.Show("请选择下载数据的类型", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Linear scan of listDTO that stops at the first task IsEqual reports as equal; an empty
        /// list gives false.
        /// </summary>
        private bool IsLstTaskDTOContains(DownloadTaskDTO taskDTO)
        {

            bool boolValue = false;

            foreach (DownloadTaskDTO item in this.listDTO)
            {
                if (IsEqual(item,taskDTO))
                    return true;
            }
            return boolValue;
        }

        /// <summary>
        /// Compares two objects property by property through reflection, and different runtime
        /// types are unequal. For each public property: when both values are non-null, class-typed
        /// values other than string are compared by recursing, everything else by ToString; when
        /// exactly one is null the objects differ; two nulls count as equal. For example, two tasks
        /// with the same shop, type and ProductName, and every other property equal or both null,
        /// are equal.
        /// </summary>
        private bool IsEqual(object obj1,object obj2)
        {
            Type type1 = obj1.GetType();
            Type type2 = obj2.GetType();
            if (type1 != type2)
            {

                return false;

            }
            //取得对象的所有属性

            System.Reflection.PropertyInfo[] properties1 = type1.GetProperties();
            System.Reflection.PropertyInfo[] properties2 = type2.GetProperties();
            for (int i = 0; i < properties1.Length; i++)
            {

                if (properties1[i].GetValue(obj1, null) != null && properties2[i].GetValue(obj2, null) != null)
                {
                    object value1 = properties1[i].GetValue(obj1, null);

                    object value2 = properties1[i].GetValue(obj2, null);

                    // Whether to recurse is decided from the runtime type of the first value
                    // alone.
                    Type t = value1.GetType();

                    if (t.IsClass && t.FullName != "System.String")

                    {

                        if (!IsEqual(value1, value2))

                        {

                            return false;

                        }

                    }

                    else

                    {

                        // Value types and strings compare by text, so an int 5 and another int 5
                        // match as "5", and enum values match by name.
                        if (value1.ToString() != value2.ToString())

                        {

                            return false;

                        }

                    }

                }

                else if ((properties1[i].GetValue(obj1, null) == null) != (properties2[i].GetValue(obj2, null) == null))

                {

                    return false;

                }

            }

            return true;

        }

        /// <summary>
        /// Builds the one-line summary shown in the grid's condition column. Within each content
        /// type, non-empty fields are appended in a fixed order; the first fragment stands alone
        /// and later ones are joined with "， ". When a type yields no fragment, a "download all"
        /// wording for that type is used instead. The result depends on DownloadShopSysID, which
        /// must already be set.
        /// </summary>
        private string getCondictionType(DownloadTaskDTO taskDTO)
        {
            string str = string.Empty;
            NetShopEngine.ContentTypeEnum contentType = taskDTO.DownloadType;
            switch (contentType)
            {
                case NetShopEngine.ContentTypeEnum.ITEM://商品
                    {
                        if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.ProductName))
                        {
                            str = "商品名称：" + taskDTO.DownloadProductDTO.ProductName;
                        }

                        if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.StartTime))
                        {
                            if (string.IsNullOrEmpty(str))
                            {
                                // Start dates are shown with " 00:00" appended to the stored date
                                // text.
                                str = "开始时间：" + taskDTO.DownloadProductDTO.StartTime+ " 00:00";
                            }
                            else
                            {
                                str += "， 开始时间：" + taskDTO.DownloadProductDTO.StartTime + " 00:00";
                            }
                        }
                        if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.EndTime))
                        {
                            // Taobao, Ralsavel, Pinju and ObdeVio show the stored end date with "
                            // 23:59"; Amazon is handled next, and for any other system the end
                            // time is left out of the summary.
                            if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Taobao || taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Ralsavel || taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Pinju || taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.ObdeVio)
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = "结束时间：" + taskDTO.DownloadProductDTO.EndTime+ " 23:59";
                                }
                                else
                                {
                                    str += "， 结束时间：" + taskDTO.DownloadProductDTO.EndTime + " 23:59";
                                }
                            }
                            else if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Amazon)
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    // Convert.ToDateTime parses with the current culture and
                                    // throws a FormatException on text it cannot read. An end date
                                    // equal to today is shown as the current time to the minute
                                    // instead of 23:59.
                                    DateTime endDate = Convert.ToDateTime(taskDTO.DownloadProductDTO.EndTime);
                                    if (endDate.Date == DateTime.Now.Date)
                                    {
                                        str = "结束时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                    }
                                    else
                                    {
                                        str = "结束时间：" + taskDTO.DownloadProductDTO.EndTime + " 23:59";
                                    }
                                }
                                else
                                {
                                    DateTime endDate = Convert.ToDateTime(taskDTO.DownloadProductDTO.EndTime);
                                    if (endDate.Date == DateTime.Now.Date)
                                    {
                                        str += "， 结束时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                    }
                                    else
                                    {
                                        str += "， 结束时间：" + taskDTO.DownloadProductDTO.EndTime + " 23:59";
                                    }
                                }
                            }
                        }
                        // Category, status and recommendation texts for products are appended
                        // without a label of their own; the time, name and id fields carry one.
                        if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.ShopCategoryText))
                        {
                            if (string.IsNullOrEmpty(str))
                            {
                                str = taskDTO.DownloadProductDTO.ShopCategoryText;
                            }
                            else
                            {
                                str += "， " + taskDTO.DownloadProductDTO.ShopCategoryText;
                            }
                        }
                        if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.ProductStatusText))
                        {
                            if (string.IsNullOrEmpty(str))
                            {
                                str = "商品状态：" + taskDTO.DownloadProductDTO.ProductStatusText;
                            }
                            else
                            {
                                str += "， 商品状态：" + taskDTO.DownloadProductDTO.ProductStatusText;
                            }
                        }
                        if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.IsRecommendText))
                        {
                            if (string.IsNullOrEmpty(str))
                            {
                                str = taskDTO.DownloadProductDTO.IsRecommendText;
                            }
                            else
                            {
                                str += "， " + taskDTO.DownloadProductDTO.IsRecommendText;
                            }
                        }
                        if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.SkuId))
                        {
                            if (string.IsNullOrEmpty(str))
                            {
                                str = "SkuId：" + taskDTO.DownloadProductDTO.SkuId;
                            }
                            else
                            {
                                str += "， SkuId：" + taskDTO.DownloadProductDTO.SkuId;
                            }
                        }
                        if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.SpuId))
                        {
                            if (string.IsNullOrEmpty(str))
                            {
                                str = "SpuId：" + taskDTO.DownloadProductDTO.SpuId;
                            }
                            else
                            {
                                str += "， SpuId：" + taskDTO.DownloadProductDTO.SpuId;
                            }
                        }
                        if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.ShopSortName))
                        {
                            if (string.IsNullOrEmpty(str))
                            {
                                str = "商品类目：" + taskDTO.DownloadProductDTO.ShopSortName;
                            }
                            else
                            {
                                str += "， 商品类目：" + taskDTO.DownloadProductDTO.ShopSortName;
                            }
                        }
                        // Any collected fragment ends the case; otherwise the all-products wording
                        // is used.
                        if (!string.IsNullOrEmpty(str))
                        {
                            break;
                        }
                        str = "下载所有商品";
                        break;
                    }
                case NetShopEngine.ContentTypeEnum.ORDER://订单
                    {
                        // Taobao, Ralsavel and Pinju share this layout, and Amazon and OBDEVIO have
                        // their own. For any other system the order description stays empty.
                        if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Taobao   || taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Ralsavel || taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Pinju)
                        {
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.ProductName))
                            {
                                str = "商品名称：" + taskDTO.DownloadOrderDTO.ProductName;
                            }
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.BuyerName))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = "买家昵称：" + taskDTO.DownloadOrderDTO.BuyerName;
                                }
                                else
                                {
                                    str += "， 买家昵称：" + taskDTO.DownloadOrderDTO.BuyerName;
                                }

                            }
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.OrderCode))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = "订单编号：" + taskDTO.DownloadOrderDTO.OrderCode;
                                }
                                else
                                {
                                    str += "， 订单编号：" + taskDTO.DownloadOrderDTO.OrderCode;
                                }
                            }
                            // When TimeText is set it replaces the start and end times entirely;
                            // StarTime and EndTime are shown only when TimeText is empty.
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.TimeText))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = "下单时间：" + taskDTO.DownloadOrderDTO.TimeText;
                                }
                                else
                                {
                                    str += "， 下单时间：" + taskDTO.DownloadOrderDTO.TimeText;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.StarTime))
                                {
                                    if (string.IsNullOrEmpty(str))
                                    {
                                        // Pinju times are shown exactly as stored, without "
                                        // 00:00"; as a follow-up fragment Pinju is joined by "，"
                                        // without the space used elsewhere.
                                        if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Pinju)
                                        {
                                            str = "开始时间：" + taskDTO.DownloadOrderDTO.StarTime;
                                        }
                                        else
                                        {
                                            str = "开始时间：" + taskDTO.DownloadOrderDTO.StarTime + " 00:00";
                                        }
                                    }
                                    else if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Pinju)
                                    {
                                        str += "，开始时间：" + taskDTO.DownloadOrderDTO.StarTime;
                                    }
                                    else
                                    {
                                        str += "， 开始时间：" + taskDTO.DownloadOrderDTO.StarTime + " 00:00";
                                    }
                                }
                                if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.EndTime))
                                {
                                    // As the first fragment, the end date is shown as stored plus
                                    // " 23:59" (Pinju shows the stored text alone). As a later
                                    // fragment it is parsed and moved back one day; for example,
                                    // an end date on the 10th of a month appears as the 9th at
                                    // 23:59.
                                    if (string.IsNullOrEmpty(str))
                                    {
                                        if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Taobao || taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Ralsavel)
                                        {
                                            str = "结束时间：" + taskDTO.DownloadOrderDTO.EndTime + " 23:59";
                                        }
                                        else if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Amazon)
                                        {
                                            str = "结束时间：" + taskDTO.DownloadOrderDTO.EndTime + " 23:59";
                                        }
                                        else if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Pinju)
                                        {
                                            str = "结束时间：" + taskDTO.DownloadOrderDTO.EndTime;
                                        }
                                    }
                                    else
                                    {
                                        if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Taobao || taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Ralsavel)
                                        {
                                            str += "， 结束时间：" + Convert.ToDateTime(taskDTO.DownloadOrderDTO.EndTime).AddDays(-1).ToString("yyyy-MM-dd") + " 23:59";
                                        }
                                        else if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Amazon)
                                        {
                                            DateTime endDate = Convert.ToDateTime(taskDTO.DownloadOrderDTO.EndTime);
                                            if (endDate.Date == DateTime.Now.Date)
                                            {
                                                str += "， 结束时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                                            }
                                            else
                                            {
                                                str += "， 结束时间：" + Convert.ToDateTime(taskDTO.DownloadOrderDTO.EndTime).AddDays(-1).ToString("yyyy-MM-dd") + " 23:59";
                                            }
                                        }
                                        else if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Pinju)
                                        {
                                            
                                            // Pinju keeps the time of day: one day is subtracted
                                            // and the full date and time to the second is shown.
                                            str += "， 结束时间：" + Convert.ToDateTime(taskDTO.DownloadOrderDTO.EndTime).AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                    }
                                }
                            }
                            // The order, complaint and after-sale state texts are appended as they
                            // are, with no label.
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.OrderStateText))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = taskDTO.DownloadOrderDTO.OrderStateText;
                                }
                                else
                                {
                                    str += "， " + taskDTO.DownloadOrderDTO.OrderStateText;
                                }
                            }
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.ComplainStateText))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = taskDTO.DownloadOrderDTO.ComplainStateText;
                                }
                                else
                                {
                                    str += "， " + taskDTO.DownloadOrderDTO.ComplainStateText;
                                }
                            }
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.SalesServiceStateText))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = taskDTO.DownloadOrderDTO.SalesServiceStateText;
                                }
                                else
                                {
                                    str += "， " + taskDTO.DownloadOrderDTO.SalesServiceStateText;
                                }
                            }
                            // Any collected fragment ends the case here; only an empty summary
                            // falls through to the all-orders wording.
                            if (!string.IsNullOrEmpty(str))
                            {
                                break;
                            }
                            str = "下载所有订单";
                        }
                        else if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.Amazon)
                        {

                            // The Amazon layout uses its own labels and order: order date, state,
                            // buyer (labelled as an email) and then order code; it does not read
                            // StarTime or EndTime.
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.TimeText))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = "下单日期：" + taskDTO.DownloadOrderDTO.TimeText;
                                }
                                else
                                {
                                    str += "， 下单日期：" + taskDTO.DownloadOrderDTO.TimeText;
                                }
                            }

                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.OrderStateText))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = taskDTO.DownloadOrderDTO.OrderStateText;
                                }
                                else
                                {
                                    str += "， " + taskDTO.DownloadOrderDTO.OrderStateText;
                                }
                            }
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.BuyerName))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = "买家Email：" + taskDTO.DownloadOrderDTO.BuyerName;
                                }
                                else
                                {
                                    str += "， 买家Email：" + taskDTO.DownloadOrderDTO.BuyerName;
                                }
                            }
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.OrderCode))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = "订单编号：" + taskDTO.DownloadOrderDTO.OrderCode;
                                }
                                else
                                {
                                    str += "， 订单编号：" + taskDTO.DownloadOrderDTO.OrderCode;
                                }
                            }
                            if (!string.IsNullOrEmpty(str))
                            {
                                break;
                            }
                            str = "下载所有订单";
                        }
                        else if (taskDTO.DownloadShopSysID == (int)NetShopEngine.SysInfoEnum.ObdeVio)
                        {
                            // The ObdeVio layout shows start and end times, state and order code;
                            // TimeText and BuyerName are not read.
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.StarTime))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = "开始时间：" + taskDTO.DownloadOrderDTO.StarTime + " 00:00";
                                }
                                else
                                {
                                    str += "， 开始时间：" + taskDTO.DownloadOrderDTO.StarTime + " 00:00";
                                }
                            }
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.EndTime))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = "结束时间：" + taskDTO.DownloadOrderDTO.EndTime + " 23:59";
                                }
                                else
                                {
                                    // As with Taobao, a OBDEVIO end date that follows another item
                                    // is moved back one day.
                                    str += "， 结束时间：" + Convert.ToDateTime(taskDTO.DownloadOrderDTO.EndTime).AddDays(-1).ToString("yyyy-MM-dd") + " 23:59";
                                }
                            }
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.OrderStateText))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = taskDTO.DownloadOrderDTO.OrderStateText;
                                }
                                else
                                {
                                    str += "， " + taskDTO.DownloadOrderDTO.OrderStateText;
                                }
                            }
                            if (!string.IsNullOrEmpty(taskDTO.DownloadOrderDTO.OrderCode))
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    str = "订单编号：" + taskDTO.DownloadOrderDTO.OrderCode;
                                }
                                else
                                {
                                    str += "， 订单编号：" + taskDTO.DownloadOrderDTO.OrderCode;
                                }
                            }
                            if (!string.IsNullOrEmpty(str))
                            {
                                break;
                            }
                            str = "下载所有订单";
                        }
                        // A system matching none of the three branches leaves str empty, so its
                        // order task gets a blank condition column.
                        break;
                    }
                case NetShopEngine.ContentTypeEnum.SHIPADDRESS://地址库
                    {
                        // For the single-field types the field text is shown with a label, or a
                        // "download all" wording when it is empty.
                        if (!string.IsNullOrEmpty(taskDTO.Address))
                        {
                            str = "地址库：" + taskDTO.Address;
                        }
                        else
                        {
                            str = "下载所有地址";
                        }

                        break;

                    }
                case NetShopEngine.ContentTypeEnum.SHIPTEMPLATE://运费模板
                    {
                        if (!string.IsNullOrEmpty(taskDTO.ShipTemplate))
                        {
                            str = "运费模板：" + taskDTO.ShipTemplate;
                        }
                        else
                        {
                            str = "下载所有运费模板";
                        }

                        break;
                    }
                case NetShopEngine.ContentTypeEnum.SHOPSORT://自定义分类
                    {
                        if (!string.IsNullOrEmpty(taskDTO.ShopSortDownload))
                        {
                            str = "自定义分类：" + taskDTO.ShopSortDownload;
                        }
                        else
                        {
                            str = "下载所有自定义分类";
                        }

                        break;
                    }
                // ProductName is the one field read for historical products.
                case NetShopEngine.ContentTypeEnum.HISTORYITEM://历史商品
                    {
                        if (!string.IsNullOrEmpty(taskDTO.DownloadProductDTO.ProductName))
                        {
                            str = "历史商品名称：" + taskDTO.DownloadProductDTO.ProductName;
                        }
                        if (!string.IsNullOrEmpty(str))
                        {
                            break;
                        }
                        str = "下载所有历史商品";
                        break;
                    }
                default:
                    {
                        // Any other content type gets the generic "download all" wording.
                        str = "下载所有";
                        break;
                    }

            }
            return str;
        }

        /// <summary>
        /// 填充任何任务列表显示的表格
        /// </summary>
        /// <param name="listDTO">任务信息列表</param>
        public void FillDataGridView(IList<DownloadTaskDTO> listDTO)
        {
            // An empty list returns at once; otherwise one row per task is appended and existing
            // rows are kept.
            if (listDTO.Count == 0)
            {
                return;
            }
            foreach (DownloadTaskDTO downloadTaskDTO in listDTO)
            {
                AddDataGridViewRow(downloadTaskDTO);
            }
        }

        /// <summary>
        /// 向任务列表添加一行
        /// </summary>
        /// <param name="downloadTaskDTO">任务信息</param>
        private void AddDataGridViewRow(DownloadTaskDTO downloadTaskDTO)
        {
            // Cells are addressed by the column names set in the designer. The type column shows
            // ContentTypeGetter's name for DownloadType, and the last column shows the delete link
            // text.
            int rowIndex = this.dgv_data.Rows.Add();
            DataGridViewRow row = this.dgv_data.Rows[rowIndex];
            row.Cells["ConditionType"].Value = downloadTaskDTO.DownloadName;//下载条件
            row.Cells["dataType"].Value = NetShopEngine.ContentTypeGetter.GetContentNameByEnum(downloadTaskDTO.DownloadType);//下载类型
            row.Cells["shopType"].Value = downloadTaskDTO.DownloadShopName;//网店名称                    
            row.Cells["del"].Value = "删除";//"删除"是显示在DataGridViewLinkColumn的文本

        }

        /// <summary>
        ///  显示选择任务的筛选条件
        /// </summary>
        public void DisplayTaskConditions(int taskId, int contentType, int shopId)
        {
            // Puts the form into view-only mode for a stored task. Checking the matching type
            // button raises rdoDownloadType_CheckedChanged, which builds the condition control
            // that AfterGetCondition then fills; if that button was already checked, no event
            // fires and the existing control is kept.
            foreach (Control ctrl in this.panelDownloadType.Controls)
            {
                if (ctrl is MyRadioButton)
                {
                    
                    MyRadioButton rdoBtn = ctrl as MyRadioButton;
                    // (int) unboxes the Tag set in the constructor; every radio button in the type
                    // panel gets one, and a Tag that is not a boxed int would throw
                    // InvalidCastException.
                    int ct = (int)rdoBtn.Tag;

                        if (ct == contentType)
                        {
                            rdoBtn.Checked = true;
                            break;
                        }
                }
            }
            foreach (Control ctrl in this.panelDownloadShop.Controls)
            {
                if (ctrl is MyRadioButton)
                {
                    MyRadioButton rdoBtn = ctrl as MyRadioButton;
                    DataUtil.Entity eShop = rdoBtn.Tag as DataUtil.Entity;
                    if (eShop.GetInt("id") == shopId)
                    {
                        rdoBtn.Checked = true;
                        break;
                    }
                }
            }
            // shopId is set directly rather than through the combo box, so the condition query
            // below uses the given shop.
            this.shopId = shopId;
            NetShopEngine.ContentTypeEnum downloadType = NetShopEngine.ContentTypeGetter.GetContentType(contentType);
            // The stored task's conditions are loaded by id and content type and then shown and
            // listed through AfterGetCondition.
            this.downloadTaskDTO = this.downloadTaskController.GetConditionByTaskId(taskId, downloadType); //取得下载条件内容


            AfterGetCondition(downloadTaskDTO);//处理显示

            // Both selector panels are disabled and the add and save buttons hidden, leaving only
            // the relabelled close button.
            this.panelDownloadType.Enabled = false;
            this.panelDownloadShop.Enabled = false;
            this.btnAdd.Visible = false;
            this.btnSaveClose.Visible = false;
            this.btnStop.Text = "确定";
            this.Text = "查看下载任务";
        }

        #region 表格头部（右键菜单项）
        /// <summary>
        /// 任务列表的单击事件，在表格下面显示选中下载条件的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_data_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                rowIndex = e.RowIndex;
                // The row index is used directly as a list index, which holds only while rows and
                // listDTO entries stay paired.
                DownloadTaskDTO taskDTO = this.listDTO[rowIndex];
                // Order matters: checking the type button rebuilds the condition control, then
                // selecting the shop raises the combo box's SelectedIndexChanged, which rebuilds
                // it again for that shop; only afterwards is the task's data put into whichever
                // control resulted.
                foreach (Control ctrl in this.panelDownloadType.Controls)
                {
                    if (ctrl is MyRadioButton)
                    {
                        MyRadioButton rdoBtn = ctrl as MyRadioButton;
                        int ct = (int)rdoBtn.Tag;
                        if (ct == (int)taskDTO.DownloadType)
                        {
                            rdoBtn.Checked = true;
                            break;
                        }
                    }
                }
                ///---------显示要下载数据的网店编号--------
                for (int i = 0; i < coblDownloadShop.Items.Count; i++)
                {
                    // Each item is a Bean whose Value text is compared with the task's shop id; if
                    // that shop is already selected, no change event fires.
                    Bean oBean = coblDownloadShop.Items[i] as Bean;
                    if (oBean.Value == taskDTO.DownloadShopID.ToString())
                    {
                        coblDownloadShop.SelectedIndex = i;
                        break;
                    }
                }


                // true is passed here, whereas the view path in AfterGetCondition passes false.
                ucl.DisplayCondition(taskDTO, true);
            }
        }

        /// <summary>
        /// 任务列表删除按钮执行的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_data_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the del link column act; the column name is trimmed and lower-cased
            // before comparing.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && dgv_data.Columns[e.ColumnIndex].Name.ToString().Trim().ToLower() == "del")
            {

                // Nothing is removed unless the user answers Yes.
                if (MessageBox.Show("您确定要删除吗？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    //先在listTask里面删除相应记录
                    if (e.RowIndex < this.listDTO.Count)
                    {
                        // Each removal has its own bound check, and the list entry and grid row at
                        // the same index are removed together so the pairing holds.
                        this.listDTO.RemoveAt(e.RowIndex);
                    }
                    //在表格显示上删除相应记录
                    if (e.RowIndex < dgv_data.Rows.Count)
                    {
                        dgv_data.Rows.RemoveAt(e.RowIndex);
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// 切换调用部分
        /// </summary>
        private void btnSaveClose_Click(object sender, EventArgs e)
        {
            // These locals shadow the fields of the same names and decide which view the main
            // window opens after saving.
            int sysId = 0;
            int shopId = 0;
            int firstsysId = 0;
            bool hasOtherSys = false;
            string bigThenShopName = "";
            // With an empty list, the current condition is added through btnAdd_Click as the only
            // task; if validation or shop selection stops that, listDTO stays empty and nothing is
            // saved.
            if (listDTO.Count == 0)
            {
                
                btnAdd_Click(null, null);
                // The task just added used the selected shop, so the fields read here describe
                // that task.
                sysId = this.sysId;
                shopId = this.shopId;
                if (listDTO.Count > 0)
                {
                  
                    ex = downloadTaskController.SaveDownLoadTask(listDTO);
                    afterSave(ex);
                }
                else
                {
                    return;
                }
               
            }
            else
            {
                
                // With tasks already listed, those tasks are what gets saved; conditions still in
                // the form but not added are not included.
                ex = downloadTaskController.SaveDownLoadTask(listDTO);
                afterSave(ex);
            
                // A single task supplies the system, shop and shop name for the view switch
                // directly.
                if (listDTO.Count == 1)
                {
                    foreach (DownloadTaskDTO downloadTaskDTO in listDTO)
                    {
                        sysId = downloadTaskDTO.DownloadShopSysID;
                        shopId = downloadTaskDTO.DownloadShopID;
                        bigThenShopName = downloadTaskDTO.DownloadShopName;
                    }
                }
                else
                {                    
                    // With several tasks, the first task's system is compared with the rest; for
                    // systems [A, A, B] the scan stops at the third task with hasOtherSys set.
                    // shopId takes the form's selected shop rather than any task's shop.
                    foreach (DownloadTaskDTO downloadTaskDTO in listDTO)
                    {
                        firstsysId = downloadTaskDTO.DownloadShopSysID;
                        break;
                    }
                    foreach (DownloadTaskDTO downloadTaskDTO in listDTO)
                    {
                        if (downloadTaskDTO.DownloadShopSysID != firstsysId)
                        {                           
                            hasOtherSys = true;
                            break;
                        }
                        shopId = this.shopId;
                    }  
                }
            }

            controller = new LeftSpineController();
            // A requested shop id of -1 ends with OK and no view switch.
            if (DownloadShopId == -1)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            NodeInfoDTO nodeInfoNewDTO = new NodeInfoDTO();
            // Tasks across several systems open the download view without a shop or system; a
            // single system also passes the shop id, the download state and the matching SysInfo
            // value.
            if (hasOtherSys)
            {
                nodeInfoNewDTO.ShopOptType = NodeShopOptTypeEnum.DOWNLOAD;
                mainUCL.ManualSelectTab(nodeInfoNewDTO);
            }
            else
            {
                nodeInfoNewDTO.ShopId = shopId;
                nodeInfoNewDTO.DownloadState = NodeDownloadStateEnum.DOWNLOAD;
                nodeInfoNewDTO.ShopOptType = NodeShopOptTypeEnum.DOWNLOAD;
                // A sysId outside these five cases leaves SysInfo at its default on the new node.
                switch (sysId)
                {
                    case (int)NetShopEngine.SysInfoEnum.Taobao:
                        nodeInfoNewDTO.SysInfo = NetShopEngine.SysInfoEnum.Taobao;
                        break;
                    case (int)NetShopEngine.SysInfoEnum.Ralsavel:
                        nodeInfoNewDTO.SysInfo = NetShopEngine.SysInfoEnum.Ralsavel;
                        break;
                    case (int)NetShopEngine.SysInfoEnum.Amazon:
                        nodeInfoNewDTO.SysInfo = NetShopEngine.SysInfoEnum.Amazon;
                        break;
                    case (int)NetShopEngine.SysInfoEnum.Pinju:
                        nodeInfoNewDTO.SysInfo = NetShopEngine.SysInfoEnum.Pinju;
                        break;
                    case (int)NetShopEngine.SysInfoEnum.ObdeVio:
                        nodeInfoNewDTO.SysInfo = NetShopEngine.SysInfoEnum.ObdeVio;
                        break;
                }
                mainUCL.ManualSelectTab(nodeInfoNewDTO);
            }
        }

        /// <summary>
        /// Prepares the form for a given shop and content type code. All type buttons except
        /// rdoAfterSale are re-enabled first. A shop id of -1 selects the first shop and leaves the
        /// order button as the enabled type among them; 0 also selects the first shop; any other id
        /// is selected by value through FormUtil.SelectCobItem.
        /// </summary>
        public void SelectDownloadShopAndType(int downloadType, int shopId)
        {
            this.rdoCategory.Enabled = true;
            this.rdoProduct.Enabled = true;
            this.rdoShipAddress.Enabled = true;
            this.rdoShipTemplate.Enabled = true;
            this.rdoOrder.Enabled = true;
            this.DownloadShopId = shopId;
            if (DownloadShopId != 0)
            {
                if (DownloadShopId == -1) 
                {                    
                    this.coblDownloadShop.SelectedIndex = 0;
                    this.rdoCategory.Enabled = false;
                    this.rdoProduct.Enabled = false;
                    this.rdoShipAddress.Enabled = false;
                    this.rdoShipTemplate.Enabled = false;
                    this.rdoOrder.Enabled = true;
                }
                else
                {                    
                    FormUtil.SelectCobItem(coblDownloadShop, this.DownloadShopId.ToString());
                }
            }
            else
            {
                this.coblDownloadShop.SelectedIndex = 0;
            }

            // The button whose Tag equals downloadType is checked; if that changes its state,
            // rdoDownloadType_CheckedChanged rebuilds the condition control. A code matching no
            // button leaves the type as it was.
            foreach (Control ctrl in this.panelDownloadType.Controls)
            {
                if (ctrl is MyRadioButton)
                {

                    MyRadioButton rdoBtn = ctrl as MyRadioButton;
                    int ct = (int)rdoBtn.Tag;

                    if (ct == downloadType)
                    {
                        rdoBtn.Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected shop into, or out of, the per-system auto-download settings whenever
        /// the checkbox changes, including changes made by code in the type handler and
        /// lb_set_Click.
        /// </summary>
        private void cb_autoDownloadOrder_CheckedChanged(object sender, EventArgs e)
        {
            string sysName = "taobao";//淘宝
            if (sysId == (int)NetShopEngine.SysInfoEnum.Taobao)
            {
                sysName = "taobao";
            }
            else if (sysId == (int)NetShopEngine.SysInfoEnum.Ralsavel)
            {
                sysName = "ralsavel";
            }
            else if (sysId == (int)NetShopEngine.SysInfoEnum.ObdeVio)
            {
                sysName = "obdevio";
            }
            else if (sysId == (int)NetShopEngine.SysInfoEnum.Pinju)
            {
                sysName = "pinju";
            }

            if (sysId == (int)NetShopEngine.SysInfoEnum.Amazon)
            {
                sysName = "amazon";
            }

            // The shop id is compared as trimmed text against each comma-separated entry.
            string shopId = coblDownloadShop.SelectedValue.ToString().Trim();
            if (this.cb_autoDownloadOrder.Checked)
            {
                // A missing AutoDownload setting counts as "false" here, unlike the readers in the
                // type handler and lb_set_Click, which default to "true".
                bool choosing = DataConvert.ToBoolean(downloadTaskController.GetUserConfig(sysName, "AutoDownloadOrder", "AutoDownload", "false"));
                if (choosing )
                {
                    string shops = downloadTaskController.GetUserConfig(sysName, "AutoDownloadOrder", "Shops", "");
                    string[] arrayShops = shops.Split(',');
                    bool chkShopId = false;
                    foreach (string one in arrayShops)
                    {
                        if(one == shopId)
                        {
                            chkShopId =true;
                        }
                    }
                    // A shop not yet listed is appended; for example "3,7" becomes "3,7,9" when
                    // shop 9 is checked, and an empty list becomes just the shop id. Nothing is
                    // written when the shop is already listed.
                    if (!chkShopId)
                    {
                        if(!string.IsNullOrEmpty(shops))
                        {
                            shops = shops +"," + shopId;
                        }
                        else
                        {
                            shops = shopId;
                        }
                        downloadTaskController.SetUserConfig(sysName, "AutoDownloadOrder", "Shops", shops);
                    }
                }
                else
                {
                    // When auto-download was off, checking turns it on with a 30-minute interval
                    // and a shop list holding this shop alone, replacing any list stored before.
                    downloadTaskController.SetUserConfig(sysName, "AutoDownloadOrder", "AutoDownload", "true");
                    downloadTaskController.SetUserConfig(sysName, "AutoDownloadOrder", "NextTime", "30");
                    downloadTaskController.SetUserConfig(sysName, "AutoDownloadOrder", "Shops", shopId);
                }
            }
            else
            {
                bool choosing = DataConvert.ToBoolean(downloadTaskController.GetUserConfig(sysName, "AutoDownloadOrder", "AutoDownload", "false"));
                if (choosing)
                {
                    string shops = downloadTaskController.GetUserConfig(sysName, "AutoDownloadOrder", "Shops", "");
                    string[] arrayShops = shops.Split(',');
                    string remainingShops = string.Empty;
                    bool chkShopId = false;
                    // Rebuilds the list without this shop, leaving a trailing comma: "3,7,9"
                    // without 7 becomes "3,9,". The empty entry that the trailing comma later
                    // yields on Split never equals a non-empty shop id.
                    foreach (string one in arrayShops)
                    {
                        
                        if (one != shopId)
                        {
                            remainingShops = remainingShops + one + ",";
                        }
                        else
                        {
                            chkShopId = true;
                        }
                            
                    }
                    // Nothing is written when the shop was not in the list.
                    if (chkShopId)
                    {
                        // Removing the last shop stores "0" as the list and switches AutoDownload
                        // off. For example, "7" without 7 leaves remainingShops empty, so "0" is written.
                        if (string.IsNullOrEmpty(remainingShops))
                        {
                            remainingShops = "0";
                            downloadTaskController.SetUserConfig(sysName, "AutoDownloadOrder", "AutoDownload", "false");
                        }  
                        downloadTaskController.SetUserConfig(sysName, "AutoDownloadOrder", "Shops", remainingShops);
                    }
                }
            }
        }

        private void lb_set_Click(object sender, EventArgs e)
        {
            // Opens the option dialog modally at its "AutoSynch" node; the code after ShowDialog
            // runs once it is closed, so the settings read below include any changes made there.
            OptionSetting opt = new OptionSetting();
            opt.SelectTreeNode("AutoSynch");
            opt.ShowDialog();
            // The rest repeats the order branch of rdoDownloadType_CheckedChanged: the same
            // system-name mapping, the same defaults and the same refresh of the checkbox state
            // and interval text.
            string sysName = "taobao";//淘宝
            if (sysId == (int)NetShopEngine.SysInfoEnum.Taobao)
            {
                sysName = "taobao";
            }
            else if (sysId == (int)NetShopEngine.SysInfoEnum.Ralsavel)
            {
                sysName = "ralsavel";
            }
            else if (sysId == (int)NetShopEngine.SysInfoEnum.Pinju)
            {
                sysName = "pinju";
            }

            if (sysId == (int)NetShopEngine.SysInfoEnum.Amazon)
            {
                sysName = "amazon";
            }
            if (sysId == (int)NetShopEngine.SysInfoEnum.ObdeVio)
            {
                sysName = "obdevio";
            }
            bool chk = false;
            bool canAutoDownload = System.Convert.ToBoolean(downloadTaskController.GetUserConfig(sysName, "AutoDownloadOrder", "AutoDownload", "true"));
            this.cb_autoDownloadOrder.Visible = true;
            this.lb_set.Visible = true;
            if (canAutoDownload)
            {
                string nextTime = downloadTaskController.GetUserConfig(sysName, "AutoDownloadOrder", "NextTime", "30");
                string shops = downloadTaskController.GetUserConfig(sysName, "AutoDownloadOrder", "Shops", "");
                if (!string.IsNullOrEmpty(shops))
                {
                    string thisShop = this.coblDownloadShop.SelectedValue.ToString().Trim();
                    string[] thisShops = shops.Split(',');
                    foreach (string one in thisShops)
                    {
                        if (one == thisShop) { chk = true; }
                    }
                }
                // As in the type handler, setting Checked can raise
                // cb_autoDownloadOrder_CheckedChanged, which writes nothing back when AutoDownload
                // is stored as true.
                this.cb_autoDownloadOrder.Checked = chk;
                this.cb_autoDownloadOrder.Text = "每隔" + nextTime + "分钟自动下载订单";
            }
            else
            {
                this.cb_autoDownloadOrder.Checked = chk;
            }
        }
    }
}
#pragma warning restore 1591
