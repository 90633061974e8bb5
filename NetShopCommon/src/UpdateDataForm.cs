/*
 * Shows a progress window while a background thread downloads reference data from a web service
 * into the local database. Callers get the one shared instance and queue either a base-data task
 * or a category-property task. The first queued task starts a worker thread and the 200 ms timer;
 * tasks queued while it runs wait in the same locked list. For base data, the worker asks the
 * service for each table's changes since that table's last recorded time, saves the returned XML
 * rows in one transaction, records the new time and purges rows flagged del=1. The worker writes
 * the counters and status text, and only the timer tick copies them into the label and bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NetShop.OperateUtil;
using System.Windows.Forms;
using NetShopEngine;
using Renrafen.CommonUtil;
using NetShop.OperateUtil.NetShopService;
using NetShop.Controls;
using System.Drawing;
using System.Xml;
using DataUtil;
using System.Threading;

namespace NetShop.Common
{
    public class UpdateDataForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Total and done counts for the progress bar, written by the worker thread (directly or
        /// through the download helper's event) and read on each timer tick.
        /// </summary>
        private int maxCount;
        private int curCount;
        /// <summary>
        /// Set and cleared only while the taskList lock is held, so a task queued after the worker
        /// finds the list empty starts a fresh worker.
        /// </summary>
        private bool inUpdate;
        /// <summary>
        /// Status text shown in lblInfo; the worker thread overwrites it with step and failure
        /// messages.
        /// </summary>
        private string displayInfo;
        /// <summary>
        /// Number of '&gt;' marks appended to the status text, cycling 0 to 15 so the label
        /// animates while work continues.
        /// </summary>
        private int dotCount;
        private PropertyAndValueDownload propertyAndValueDownload;
        private Size fullClientSize;
        private int toSysId; //本类目对应到 当前的系统设置
        private int updateIndex; //当前更新的数据类型 序列

        private IContainer components;
        private ProgressBar progressBar;
        private System.Windows.Forms.Timer timer1;
        private MyLabel lblInfo;
        private MyPanel myPanel1;
        private MyLabel myLabel1;
        private MyCheckBox chkNextAutoClose;
        private MyButton btnClose;
        private WebBrowser webBrowser1;
        private MyPanel myPanel2;

        /// <summary>
        /// Kind of work a queued UpdateTask asks the worker to do.
        /// </summary>
        internal enum UpdateDataTypeEnum
        { 
            BaseData = 0,//基础数据
            Property = 1,//商品类目属性
        }
        
        /// <summary>
        /// One queued job for the worker thread; base-data tasks carry a SysSortId of 0.
        /// </summary>
        internal class UpdateTask
        {
            private UpdateDataTypeEnum updateType;
            private int sysSortId;

            public UpdateTask(UpdateDataTypeEnum updateType)
            {
                this.updateType = updateType;
                this.sysSortId = 0;
            }

            public UpdateTask(UpdateDataTypeEnum updateType, int sysSortId)
            {
                this.updateType = updateType;
                this.sysSortId = sysSortId;
            }

            public UpdateDataTypeEnum UpdateType
            {
                get
                {
                    return this.updateType;
                }
            }

            public int SysSortId
            {
                get
                {
                    return this.sysSortId;
                }
            }
        }

        /// <summary>
        /// 可以更新的任务列表
        /// </summary>
        private IList<UpdateTask> taskList = new List<UpdateTask>();

        /// <summary>
        /// 是否正在更新
        /// </summary>
        public bool InUpdate
        {
            get { return this.inUpdate; }
        }

        /// <summary>
        /// Private so that GetSingleInstance is the only way to reach the form.
        /// </summary>
        private UpdateDataForm()
        {
            this.InitializeComponent();
            this.fullClientSize = this.ClientSize;
            this.progressBar.Value = 0;
            this.displayInfo = null;
            this.propertyAndValueDownload = new PropertyAndValueDownload();
            // The helper raises this from the worker thread during property downloads; the handler
            // only stores values, and the timer tick applies them to the controls.
            this.propertyAndValueDownload.ProgressChaned += new ProgressChanedEventHandler(propertyAndValueDownload_ProgressChaned);
            this.timer1.Tick += new EventHandler(timer1_Tick);
            this.lblInfo.Text = "";
        }

        private void propertyAndValueDownload_ProgressChaned(object sender, ProgressChanedEventArgs e)
        {
            this.maxCount = e.MaxCount;
            this.curCount = e.CurCount;
            this.displayInfo = e.CurOpeInfo;
        }

        /// <summary>
        /// Runs every 200 ms. It refreshes the label and bar from the shared fields, then hides the
        /// form once the worker has cleared inUpdate.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            ChangeProgress();

            if(!this.InUpdate)
            {
                this.timer1.Enabled = false;
                this.HideForm();
                return;
            }
            // While work is running, the close button and the auto-close checkbox stay hidden.
            this.chkNextAutoClose.Visible = false;
            this.btnClose.Visible = false;
            // UpdateBaseData sets updateIndex to i + 2, so this is reached when the table at index
            // 8 starts; the bar is filled and the form hidden while the worker carries on with the
            // remaining tables.
            if (updateIndex == 10)
            {
                this.progressBar.Value = this.progressBar.Maximum;
                this.HideForm();
            }
        }

        /// <summary>
        /// 隐藏窗体（共用的实例不关闭）。以对话框显示时由 DialogResult 结束对话框：效果同 Hide，
        /// 而 mono 只在此时让所属窗体恢复可用
        /// </summary>
        private void HideForm()
        {
            if (this.Modal)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Created when the class is first used; every caller shares this instance, and its task
        /// list and counters go with it.
        /// </summary>
        private static UpdateDataForm form = new UpdateDataForm();
        public static UpdateDataForm GetSingleInstance()
        { 
            return form;
        }

        /// <summary>
        /// 下载或更新基础数据
        /// </summary>
        public void DownloadOrUpdateBaseData()
        {
            // StartUpdate runs inside the lock, so checking and setting inUpdate cannot interleave
            // with the worker deciding to stop.
            lock (this.taskList)
            {
                this.taskList.Add(new UpdateTask(UpdateDataTypeEnum.BaseData));
                this.StartUpdate();
            }
        }

        /// <summary>
        /// 下载类目属性
        /// </summary>
        public void DownloadSortProperty(int sysSortId, int toSysId)
        {
            this.toSysId = toSysId;
            lock (this.taskList)
            {
                this.taskList.Add(new UpdateTask(UpdateDataTypeEnum.Property, sysSortId));
                this.StartUpdate();
            }
        }

        /// <summary>
        /// Starts a worker only when none is running; otherwise the task just added is left for the
        /// running worker's loop. The background flag stops the thread from keeping the process
        /// alive.
        /// </summary>
        private void StartUpdate()
        {
            if (!this.inUpdate)
            {
                this.inUpdate = true;
                Thread thread = new Thread(new ThreadStart(UpdateData));
                thread.IsBackground = true;
                thread.Start();
                this.timer1.Enabled = true;
            } 
        }
          

        /// <summary>
        /// 获得上次更新的时间
        /// </summary>
        /// <param name="tableName">表名,当为null时，为全表更新的时间</param>
        /// <returns></returns>
        private string GetLastUpdateTime(string tableName)
        {
            // Picks the timestamp sent to the service: the newest record for this table, else the
            // newest record with no table name, else a fixed early default. The string format
            // matches what the update handler writes.
            string updateTime = null;
            object[] pars = new object[] { 1, tableName };
            Entity entity = new Entity("sys_dataUpdateInfo").GetFirstByWhere("dataType={0} and tableName={1} order by id desc", pars);
            if (entity == null)
            {
                pars = new object[] { 1 };
                entity = new Entity("sys_dataUpdateInfo").GetFirstByWhere("dataType={0} and tableName is null order by id desc", pars);
                if (entity == null)
                {
                    updateTime = "2000-01-01 00:00:00";
                }
                else
                { 
                    DateTime time = entity.GetDate("updateTime");
                    updateTime = time.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            else
            { 
                updateTime = entity.GetDate("updateTime").ToString("yyyy-MM-dd HH:mm:ss");
            }
            return updateTime;
        }

        /// <summary>
        /// Worker loop. The head task stays in the list while it runs and is removed only
        /// afterwards, so Count &gt; 0 tells callers work is pending. A failing task is logged and
        /// dropped, and the loop moves on.
        /// </summary>
        private void UpdateData()
        {
            while (true)
            {
                UpdateTask task;
                lock (this.taskList)
                {
                    if (this.taskList.Count <= 0)
                    {
                        this.inUpdate = false;
                        break;
                    }
                    // A Property task with a SysSortId of 0 or less matches neither branch below
                    // and is removed without any work.
                    task = this.taskList[0];
                }
                try
                {
                    if (task.UpdateType == UpdateDataTypeEnum.BaseData)
                    {
                        UpdateBaseData();
                    }
                    else if (task.UpdateType == UpdateDataTypeEnum.Property && task.SysSortId > 0)
                    {
                        DownloadPropertyInfo(task.SysSortId);
                    } 
                }
                catch (Exception ex)
                {
                    if (task.UpdateType == UpdateDataTypeEnum.BaseData)
                    {
                        ExceptionLog.WriteLog(ex, "基础数据更新失败");
                        displayInfo = "基础数据更新失败，" + ex.Message;
                    }
                    else if (task.UpdateType == UpdateDataTypeEnum.Property)
                    {
                        ExceptionLog.WriteLog(ex, "商品类目属性更新失败");
                        displayInfo = "商品类目属性更新失败，" + ex.Message;
                    }
                    // Holding the worker for a second keeps the failure text on screen for several
                    // timer ticks before the next task overwrites it.
                    Thread.Sleep(1 * 1000);
                }
                lock (this.taskList)
                {
                    // Always removes index 0, the task just processed, because new tasks are only
                    // ever appended.
                    this.taskList.RemoveAt(0);
                }
            }

            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Turns a service reply into an exception when the service reports an error. Null or empty
        /// replies pass through unchanged.
        /// </summary>
        private void OpeResult(string rs)
        {
            if (rs == null || rs.Length <= 0)
            {
                return;
            }
            // Only a prefix at position 0 counts; for "error:timeout" the thrown message is
            // "timeout".
            if (rs.IndexOf("error:") == 0)
            {
                string erroInfo = rs.Substring(rs.IndexOf("error:") + "error:".Length);
                if (erroInfo != null)
                {
                    throw new Exception(erroInfo);
                }
            }
        }

        /// <summary>
        /// 有 del=1 的数据，需要把他们删除
        /// </summary>
        /// <returns></returns>
        private IList<string> GetSortProTables()
        {
            // Tables whose rows flagged del=1 are purged by DeleteSortProTablesData after a
            // base-data update.
            IList<string> listTables = new List<string>();
            listTables.Add("sys_prdProperty");
            listTables.Add("sys_prdPropertyRel");
            listTables.Add("sys_sysProperty");
            listTables.Add("sys_sysPropertyValue");
            return listTables;
        }

        /// <summary>
        /// 获得需要下载的基础数据的表
        /// </summary>
        /// <returns></returns>
        private  IList<string> GetDownloadDataTables()
        {
            // Tables refreshed by a base-data update, one service request each, in this order.
            IList<string> listTables = new List<string>();
            listTables.Add("sys_sysInfo"); 
            listTables.Add("sys_prdSort");
            listTables.Add("sys_sysSort");
            listTables.Add("sys_prdSortRel");
            listTables.Add("sys_enumType");
            listTables.Add("sys_enumItem");
            listTables.Add("sys_sysEnumItem");
            listTables.Add("sys_enumitemRel");
            listTables.Add("sys_address");
            listTables.Add("sys_sysAddress");
            listTables.Add("sys_addressRel");
            listTables.Add("sys_elementPropertyType");
            listTables.Add("sys_operateContent");
            listTables.Add("sys_dataOpeType");
            listTables.Add("sys_sysShipCompany");
            listTables.Add("sys_shipCompany");
            listTables.Add("sys_shipCompanyRel");
            listTables.Add("sys_gatherStep");
            listTables.Add("sys_gatherOperate");
            listTables.Add("sys_uploadStep");
            listTables.Add("sys_uploadOperate");
            listTables.Add("sys_district");
            listTables.Add("sys_sysDistrict");
            listTables.Add("sys_districtRel");
            listTables.Add("sys_shipTemplate");
            listTables.Add("sys_shipTemplateLable");
            listTables.Add("sys_conditionMap");
            listTables.Add("grd_gridView");
            listTables.Add("grd_gridViewColumns");
            listTables.Add("grd_sortableColunms");
            listTables.Add("sys_sysConfig");
            listTables.Add("amazon_browseNode");
            listTables.Add("sys_userSortRel");
            listTables.Add("sys_propertyChildName");
            listTables.Add("sys_propertyValueKeyName");
            listTables.Add("sys_propertyValueChildName");
            listTables.Add("sys_propertyKeyName ");
            listTables.Add("sys_userPropertyNameRel");
            return listTables;
        }

        /// <summary>
        /// Called on the UI thread by the timer. At dotCount 15 it resets to 0, so the suffix grows
        /// from 0 to 15 marks and repeats every 16 ticks.
        /// </summary>
        private void ChangeProgress()
        {
            if (this.dotCount >= 15)
            {
                this.dotCount = 0;
            }
            else
            {
                this.dotCount++;
            }
            string str = "";
            for (int i = 0; i < dotCount;i++)
            {
                str += ">";
            }
            this.lblInfo.Text = displayInfo +str;

            // A maxCount of 0 means no count has been reported yet, so the bar keeps its value and
            // no division by zero happens.
            if(this.maxCount <=0)
            {
                return;
            }
            // Scales the done fraction to the bar's range; 30 of 120 on a 0 to 100 bar gives 25.
            this.progressBar.Value = (int)((this.curCount * 1.0 / this.maxCount) * (this.progressBar.Maximum - this.progressBar.Minimum));
        }

        /// <summary>
        /// Downloads a category's properties, then also downloads the properties and relations of
        /// one local category linked to it.
        /// </summary>
        private void DownloadPropertyInfo(int sysSortId)
        {
            if (sysSortId <= 0)
            {
                return;
            }
            this.propertyAndValueDownload.DownloadPropertyInfoBySysSortId(sysSortId);

            //同时需要下载相关的类目属性
            string sortS = "select top (1) prdsortId from sys_prdSortRel where prdSysSortid=" + sysSortId + " and del=0";
            // Takes one linked category that is not flagged deleted; a result of 0 or less means
            // there is no link, and the second download is skipped.
            int sortId = DbUtil.GetIntBySql(sortS);
            if (sortId <= 0)
            {
                return;
            }
            this.propertyAndValueDownload.DonloadPropertyInfoAndRelationBySortId(sysSortId, sortId);
        }
         
        /// <summary>
        /// Refreshes each table in turn with one service and login sequence, then purges deleted
        /// property rows.
        /// </summary>
        private void UpdateBaseData()
        {
            Service service = WebServiceFactory.GetService();
            string sequence = LoginOnLine.CurLoginUser.Sequence;
            IList<string> listTables = GetDownloadDataTables();
            int index = 0;
            for (int i = 0; i < listTables.Count;i++)
            { 
                index=i+1;
                this.updateIndex = index + 1;
                this.displayInfo = "共有" + 10 + "项基础数据需要更新，当前正在更新第" + index + "项基础数据。" + Environment.NewLine + "更新过程可能需要较长时间，请耐心等候";
                // A failing table is logged and skipped, so the loop still reaches later tables.
                // Its recorded time is not advanced, and the next run asks for the same changes
                // again.
                try
                {
                    UpdateBaseData(service, sequence, listTables[i]);
                }
                catch (Exception ex)
                { 
                    ExceptionLog.WriteLog(ex, "更新基础数据"+listTables[i]+"时出现异常");
                }
            }
            DeleteSortProTablesData();
        }

        /// <summary>
        /// Not in a transaction. It walks the list from last to first, so sys_sysPropertyValue is
        /// purged before sys_prdProperty, and each failure is logged without stopping the rest.
        /// </summary>
        private void DeleteSortProTablesData()
        {
            string deleteSql = "delete from {0} where del=1";
            IList<string> sortProTables = GetSortProTables();
            for (int i = sortProTables.Count - 1; i >= 0;i--)
            { 
                try
                {
                    DbUtil.GetObjectBySql(string.Format(deleteSql, sortProTables[i]));
                }
                catch (Exception ex)
                { 
                    Renrafen.CommonUtil.Log.WriteLog("删除表“"+sortProTables[i]+"”的数据时出现异常,"+ex.Message);
                }
            }
        }

        /// <summary>
        /// The order matters: an error reply throws before anything is saved, and the table's time
        /// is recorded only after its rows have been stored.
        /// </summary>
        private void UpdateBaseData(Service service, string sequence,string tableName)
        {
            string updateTime = this.GetLastUpdateTime(tableName);
            string downResult = service.UpdateBaseData(sequence,tableName, updateTime); 
            //错误信息的标准文本是：“error:【就是实际错误的提示信息】”
            this.OpeResult(downResult);

            // Returns the server's updateTime from the reply, which becomes the "since" value for
            // this table next time.
            DateTime resultUpdateTime = this.OperateDownloadData(downResult); //写到本地数据库
            this.WriteUpdateTimeInfo(resultUpdateTime, tableName);
        }

        /// <summary>
        /// Records the latest update time for a table and purges its rows flagged del=1, both in
        /// one transaction. A null or empty table name records nothing.
        /// </summary>
        private void WriteUpdateTimeInfo(DateTime updateTime,string tableName)
        { 
            if(string.IsNullOrEmpty(tableName))
            {
                return;
            }
            IDbHelper helper = DbHelperFactory.GetDbHelper(); 
            object[] pars = new object[] { 1, tableName };
            // The existing record is looked up before the transaction begins and decides below
            // between an insert and an update.
            Entity entity = new Entity("sys_dataUpdateInfo",helper).GetFirstByWhere("dataType={0} and tableName={1} order by id desc", pars);
            
            try
            {
                helper.BeginTransaction(); 
                if (tableName.ToLower() != "sys_elementpropertytype")
                {//不能删除与sys_prdSortRel相关的属性类型，因为对应到属性值

                    string deleteSql = "delete from {0} where del=1";
                    try
                    {
                        // A failed purge is only logged, so the timestamp is still written.
                        DbUtil.GetObjectBySql(helper, string.Format(deleteSql, tableName), null);
                    }
                    catch (Exception ex)
                    {
                        Renrafen.CommonUtil.Log.WriteLog("删除表“" + tableName + "”的数据时出现异常," + ex.Message);
                    }
                }
 
                if (entity == null)
                {
                    entity = new Entity("sys_dataUpdateInfo", helper);
                    entity["updateTime"] = updateTime;
                    entity["dataType"] = 1;
                    entity["tableName"] = tableName;
                    entity.Insert();
                }
                else
                {
                    entity["updateTime"] = updateTime; 
                    entity.UpdateByKey(); 
                }
                helper.Commit();
            }
            catch (Exception ex)
            {
                // On failure both the purge and the timestamp change are rolled back, and the old
                // time stays in effect.
                helper.Rollback();
                NetShopEngine.ExceptionLog.WriteLog(ex);
            }
        }

        /// <summary>
        /// Parses the service reply, turns each data element into entities, saves them, and returns
        /// the server time carried in the reply.
        /// </summary>
        private DateTime OperateDownloadData(string rs)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities named in the
            // reply.
            doc.XmlResolver = null;
            doc.LoadXml(rs);
            XmlNode xmlNode = null;
            XmlGetter getter = new XmlGetter(doc);
            XmlNode[] nodesData = getter.GetSelectedNodeChildren("root");
            // A root with no children saves nothing and returns the local current time.
            if (nodesData == null || nodesData.Length <= 0)
            {
                return System.DateTime.Now;
            }
             
            string tableName = null;
            string[] fieldNames = null;
            IList<Entity> list = new List<Entity>();
            IList<EntityCustom> listCustoms = new List<EntityCustom>();

            for (int i = 0; i < nodesData.Length; i++)
            {
                xmlNode = nodesData[i];
                if (xmlNode.Name.ToLower() != "data")
                {
                    continue;
                }
                // Each data element names its table and its '|'-separated field list; the helper
                // parses the element text into entities appended to list.
                tableName = xmlNode.Attributes["tableName"].Value;
                fieldNames = xmlNode.Attributes["fieldName"].Value.Split('|');
                PropertyAndValueDownload.OperateData(tableName, fieldNames, xmlNode.InnerText, ref list, ref listCustoms);
            }
            // With nothing to save, 1 of 1 makes the next tick show a full bar instead of leaving
            // the previous value.
            if (list.Count <= 0)
            {
                this.maxCount = 1;
                this.curCount = 1;
            }
            else
            {
                this.maxCount = list.Count;
                this.curCount = 0;
            }
            // Any save failure propagates from here, so the timestamp below is not returned and
            // the table's time is not advanced.
            SaveDownloadData(list);

            xmlNode = getter.GetSelectedNode("root.updateTime");
            return DataConvert.ToDateTime(xmlNode.InnerText);
        }

        /// <summary>
        /// Saves all rows in one transaction and advances curCount per row for the progress bar.
        /// The first failure rolls back every row and is rethrown.
        /// </summary>
        private void SaveDownloadData(IList<Entity> listEntity)
        {
            Entity entity = null;
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                for (int i = 0; i < listEntity.Count; i++)
                {
                    entity = listEntity[i];
                    SaveEntity(entity, dbHelper);
                    this.curCount++;
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex, "存储更新数据失败");
                throw ex;
            }
        }

        /// <summary>
        /// Writes one entity inside the caller's transaction. Lock-timeout errors are retried at
        /// once, and duplicate-key errors are ignored.
        /// </summary>
        private void SaveEntity(Entity entity, IDbHelper dbHelper)
        {
            entity.DbHelper = dbHelper; //主要考虑到事务
            int reTryTime = 0;
            do
            {
                try
                {
                    entity.InsertOrUpdateByKey();
                    break;
                }
                catch (Exception ex)
                {
                    // reTryTime goes 0 to 4, allowing at most 5 attempts; a lock timeout on the
                    // fifth attempt falls through to the rethrow.
                    if (ex.Message.IndexOf("lock time") >= 0 && reTryTime < 4)
                    {
                        //网络访问慢，或者系统有错误
                        reTryTime++;
                        continue;
                    }
                    else if (ex.Message.IndexOf("PK_", StringComparison.OrdinalIgnoreCase) >= 0
                        || ex.Message.IndexOf("无法将重复值插入唯一索引中", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        //主建重复 更新时不可避免, 不影响最终结果 用 GenKey() 做 主建的这种情况下
                        break;
                    }
                    else
                    {
                        // Any other error ends the loop and reaches SaveDownloadData, which rolls
                        // back the whole batch.
                        throw ex;
                    }
                }
            } while (true);             
        }

        /// <summary>
        /// Stores the checkbox state as lowercase "true" or "false" under the CloseAfterUpdated
        /// user setting, then hides the shared form without disposing it.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            UserConfig.SetUserConfig("NetShopClient", "Basic", "CloseAfterUpdated", this.chkNextAutoClose.Checked.ToString().ToLower());

            this.HideForm();
        }

        /// <summary>
        /// Opens the configured page in the embedded browser; with no configured value, the
        /// designer's empty relative Url stays in place.
        /// </summary>
        private void UpdateDataForm_Load(object sender, EventArgs e)
        {
            string UrlStr = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "FormBrowser", "doyouknow");
            if (!string.IsNullOrEmpty(UrlStr))
            {
                this.webBrowser1.Url = new Uri(UrlStr);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer interval of 200 ms set here drives both the progress refresh and the mark
        /// animation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnClose = new NetShop.Controls.MyButton();
            this.chkNextAutoClose = new NetShop.Controls.MyCheckBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.lblInfo = new NetShop.Controls.MyLabel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.myPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(25, 55);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(503, 20);
            this.progressBar.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(441, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 21);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkNextAutoClose
            // 
            this.chkNextAutoClose.AutoSize = true;
            this.chkNextAutoClose.Location = new System.Drawing.Point(16, 7);
            this.chkNextAutoClose.Name = "chkNextAutoClose";
            this.chkNextAutoClose.Size = new System.Drawing.Size(192, 16);
            this.chkNextAutoClose.TabIndex = 5;
            this.chkNextAutoClose.Text = "下次更新完成后，自动关闭窗体";
            this.chkNextAutoClose.UseVisualStyleBackColor = true;
            this.chkNextAutoClose.Visible = false;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(19, 37);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 4;
            this.myLabel1.Text = "您知道吗";
            // 
            // myPanel1
            // 
            this.myPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myPanel1.Location = new System.Drawing.Point(16, 58);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(500, 1);
            this.myPanel1.TabIndex = 3;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(22, 8);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.ShowSuffix = false;
            this.lblInfo.Size = new System.Drawing.Size(53, 12);
            this.lblInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblInfo.SuffixText = "";
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "更新数据";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(16, 67);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 18);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(500, 204);
            this.webBrowser1.TabIndex = 7;
            this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.webBrowser1);
            this.myPanel2.Controls.Add(this.btnClose);
            this.myPanel2.Controls.Add(this.myLabel1);
            this.myPanel2.Controls.Add(this.chkNextAutoClose);
            this.myPanel2.Controls.Add(this.myPanel1);
            this.myPanel2.Location = new System.Drawing.Point(12, 77);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(528, 280);
            this.myPanel2.TabIndex = 8;
            // 
            // UpdateDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 365);
            this.ControlBox = false;
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateDataForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更新数据";
            this.Load += new System.EventHandler(this.UpdateDataForm_Load);
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
