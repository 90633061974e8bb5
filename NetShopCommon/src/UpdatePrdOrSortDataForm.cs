/*
 * Shows a progress window while base data tables or one sort's properties are downloaded from the
 * web service into the local database. Callers use the single shared instance to queue a task.
 * StartUpdate reads the start time from the newest sys_dataUpdateInfo row and launches one
 * background thread, which drains the queue in order. The worker writes maxCount, curCount and
 * displayInfo, either directly or through PropertyAndValueDownload's progress event. A 200 ms
 * timer on the UI thread copies those values into the label and the bar, and once inUpdate clears
 * it fills the bar and closes or hides the window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using System.Xml;
using Renrafen.CommonUtil;
using System.Drawing;
using NetShop.OperateUtil.NetShopService;

namespace NetShop.Common
{
    /// <summary>
    /// 数据更新进度窗体
    /// </summary>
    public class UpdatePrdOrSortDataForm: Form
    {
        /// <summary>
        /// One queued unit of work: base data tasks carry sort id 0, and property tasks carry the
        /// sort whose properties are fetched.
        /// </summary>
        class UpdateTask
        {
            UpdateDataTypeEnum updateType;
            public UpdateDataTypeEnum UpdateType
            {
                get { return updateType; }
            }
            int sysSortId;
            public int SysSortId
            {
                get { return sysSortId; }
            }
            public UpdateTask(UpdateDataTypeEnum updateType)
            {
                this.updateType = updateType;
                sysSortId = 0;
            }
            public UpdateTask(UpdateDataTypeEnum updateType,int sysSortId)
            {
                this.updateType = updateType;
                this.sysSortId = sysSortId;
            }
        }
        enum UpdateDataTypeEnum
        { 
            BaseData,
            Property
        }
        /// <summary>
        /// Created once when the type initializes; GetSingleInstance returns this object, so every
        /// caller shares its queue and progress state.
        /// </summary>
        private static UpdatePrdOrSortDataForm form = new UpdatePrdOrSortDataForm();
        /// <summary>
        /// UpdateData consumes this queue from the front. StartUpdate starts no second thread while
        /// a run is active, so items added during a run are picked up by the same loop.
        /// </summary>
        IList<UpdateTask> taskList = new List<UpdateTask>();
        /// <summary>
        /// maxCount and curCount give the progress bar ratio; when maxCount is 0 or less, the bar
        /// is left unchanged.
        /// </summary>
        private int maxCount;
        private int curCount;
        /// <summary>
        /// True from StartUpdate until UpdateData empties the queue; the timer closes the window
        /// once it turns false.
        /// </summary>
        private bool inUpdate;
        public bool InUpdate
        {
            get { return inUpdate; }
        }
        /// <summary>
        /// Text for the label, set by the worker, by the download event, or by the failure messages
        /// in UpdateData.
        /// </summary>
        private string displayInfo;
        private int dotCount;
        /// <summary>
        /// Sent to service.UpdateBaseData for every table in a run; StartUpdate sets it once per
        /// run.
        /// </summary>
        private string lastUpdateTime;
        private int toSysId;

        private PropertyAndValueDownload propertyAndValueDownload;
        System.Drawing.Size fullClientSize;
        private UpdatePrdOrSortDataForm()
        {
            this.InitializeComponent();
            fullClientSize = this.ClientSize;
            this.progressBar.Value = 0;
            displayInfo = null;
            propertyAndValueDownload = new PropertyAndValueDownload();
            // The handler only copies the event values into fields; the timer tick does the actual
            // UI update.
            propertyAndValueDownload.ProgressChaned += new ProgressChanedEventHandler(propertyAndValueDownload_ProgressChaned);
            this.timer1.Tick += new EventHandler(timer1_Tick);
            this.lblInfo.Text = "";
        }
        private void propertyAndValueDownload_ProgressChaned(object sender, ProgressChanedEventArgs e)
        {
            maxCount = e.MaxCount;
            curCount = e.CurCount;
            displayInfo = e.CurOpeInfo;
        }
        /// <summary>
        /// Runs every 200 ms while timer1 is enabled, refreshing the label and bar from the fields
        /// the worker writes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ChangeProgress();
            if (!this.InUpdate)
            {
                this.timer1.Enabled = false;
                this.progressBar.Value = this.progressBar.Maximum;
                this.lblInfo.Text = "更新完成";
                // 以对话框显示时由 DialogResult 结束（效果同 Hide；mono 只在此时让所属窗体恢复可用）
                if (this.Modal) this.DialogResult = DialogResult.Cancel; else this.Hide();
            }
        }
        #region 静态方法 公共方法
        /// <summary>
        /// 获取单实例
        /// </summary>
        /// <returns></returns>
        public static UpdatePrdOrSortDataForm GetSingleInstance()
        {
            return UpdatePrdOrSortDataForm.form;
        }
        /// <summary>
        /// 更新或下载基础数据
        /// </summary>
        public void DownloadOrUpdateBaseData()
        {
            // The task is queued before StartUpdate, so a call made during a running update just
            // extends the current queue.
            this.taskList.Add(new UpdateTask(UpdateDataTypeEnum.BaseData));
            StartUpdate();
        }
        /// <summary>
        /// 更新或下载某一分类属性
        /// </summary>
        /// <param name="sysSortId"></param>
        public void DownloadSortProperty(int sysSortId,int toSysId)
        {
            this.toSysId = toSysId;
            this.taskList.Add(new UpdateTask(UpdateDataTypeEnum.Property, sysSortId));
            StartUpdate();
        }
        /// <summary>
        /// If a run is active, the task stays queued and nothing else happens. Otherwise this sets
        /// lastUpdateTime for the whole run, then starts the worker thread and the polling timer.
        /// </summary>
        private void StartUpdate()
        {        
            if (!this.inUpdate)
            {
                this.inUpdate = true;
                //删除一些垃圾数据（程序错误）
                Entity dataUpdateInfo =new  Entity("sys_dataUpdateInfo").GetFirstByWhere("dataType=1 order by id asc");
                // If the oldest dataType=1 record lies strictly inside the fixed time window, the
                // where clause 1=1 matches every row of sys_dataUpdateInfo. The lookup below then
                // finds no record and falls back to the default start time.
                if (dataUpdateInfo != null) {                  
                    DateTime time = dataUpdateInfo.GetDate("updateTime");
                    if ((time.CompareTo(DateTime.Parse("2010-07-01 00:00:00")) == 1) && (time.CompareTo(DateTime.Parse("2010-07-02 09:00:00")) == -1)) {
                        dataUpdateInfo.DeleteByWhere("1=1");
                    }
                }                
                // The record with the highest id holds the time saved by the last completed base
                // data run; if there is none, the fixed default is used.
                Entity entity = new Entity("sys_dataUpdateInfo").GetFirstByWhere("dataType=1 order by id desc");
                if (entity == null)
                {
                    lastUpdateTime = "2000-01-01 00:00:00";
                }
                else
                {
                    lastUpdateTime = entity.GetDate("updateTime").ToString("yyyy-MM-dd HH:mm:ss");
                }
                System.Threading.Thread objThread = new System.Threading.Thread(UpdateData);
                // Marked as background so the thread does not keep the process alive when the
                // application exits.
                objThread.IsBackground = true;
                objThread.Start();
                timer1.Enabled = true;
            }

        }
        #endregion
        /// <summary>
        /// Handles tasks one at a time from the front. On failure it logs, shows the message for
        /// about a second, and still removes the task, so the loop always moves on to the next one.
        /// </summary>
        private void UpdateData()
        {
            while (taskList.Count>0)
            {
                UpdateTask task = taskList[0];
                try
                {
                    if (task.UpdateType == UpdateDataTypeEnum.BaseData)
                    {
                        DateTime newUpdateTime = UpdateBaseData();
                        // Reached only when every table has saved, so a failed run records no new
                        // time and the next run starts again from the old one.
                        InsertUpdateInfo(newUpdateTime);
                    }
                    else if (task.UpdateType == UpdateDataTypeEnum.Property)
                    {
                        // Sort ids of 0 or less are dropped without any message.
                        if (task.SysSortId > 0)
                        {
                            DownloadPropertyInfo(task.SysSortId);
                        }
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
                    System.Threading.Thread.Sleep(1000);
                }
                taskList.RemoveAt(0);
            }
            // Clearing this flag is what lets the next timer tick finish the window.
            inUpdate = false;
            System.Threading.Thread.CurrentThread.Abort();
        }
        /// <summary>
        /// Turns a service reply containing error: into an exception carrying the text after the
        /// first occurrence; for example, "x error:busy" throws with message "busy". Null, empty or
        /// error-free replies return normally.
        /// </summary>
        private void OpeResult(string rs)
        {
            if (rs == null || rs.Length <= 0 || rs.IndexOf("error:") < 0)
            {
                return;
            }
            string msg = rs.Substring(rs.IndexOf("error:") + "error:".Length);
            if (msg != null)
            {
                throw new Exception(msg);
            }
        }
        /// <summary>
        /// Sort and property tables whose del=1 rows InsertUpdateInfo also purges after a base data
        /// run.
        /// </summary>
        private IList<string> GetSortProTables()
        {
            IList<string> tables = new List<string>();
            tables.Add("sys_prdSort");
            tables.Add("sys_sysSort");
            tables.Add("sys_prdSortRel");

            tables.Add("sys_prdProperty");
            tables.Add("sys_sysProperty");
            tables.Add("sys_prdPropertyRel");
            tables.Add("sys_sysPropertyValue");
            return tables;
        }
        /// <summary>
        /// 下载基础数据时需要下载的表的名称
        /// 不包含同步公共商品属性文件中的数据，可根据需要添加
        /// </summary>
        /// <returns></returns>
        private IList<string> GetDownloadDataTables()
        {
            // This order sets the download sequence and the item numbers shown in the label;
            // InsertUpdateInfo walks the list backwards when purging.
            IList<string> tables = new List<string>();
            tables.Add("sys_sysInfo");

            tables.Add("sys_prdSort");
            tables.Add("sys_sysSort");
            tables.Add("sys_prdSortRel");

            tables.Add("sys_enumType");
            tables.Add("sys_enumItem");
            tables.Add("sys_sysEnumItem");
            tables.Add("sys_enumitemRel");

            tables.Add("sys_address");
            tables.Add("sys_sysAddress");
            tables.Add("sys_addressRel");

            tables.Add("sys_elementPropertyType");
            
            tables.Add("sys_operateContent");
            tables.Add("sys_dataOpeType");

            tables.Add("sys_sysShipCompany");
            tables.Add("sys_shipCompany");
            tables.Add("sys_shipCompanyRel");

            tables.Add("sys_gatherStep");
            tables.Add("sys_gatherOperate");
            tables.Add("sys_uploadStep");
            tables.Add("sys_uploadOperate");

            tables.Add("sys_district");
            tables.Add("sys_sysDistrict");
            tables.Add("sys_districtRel");
            
            tables.Add("sys_shipTemplate");
            tables.Add("sys_shipTemplateLable");

            tables.Add("sys_conditionMap");

            tables.Add("grd_gridView");
            tables.Add("grd_gridViewColumns");
            tables.Add("grd_sortableColunms");

            tables.Add("sys_sysConfig");
            return tables;
        }
        /// <summary>
        /// Animates a trail of &gt; characters. dotCount steps 1 to 15, then resets to 0, one step
        /// per tick, so the pattern repeats every 16 ticks. The bar is then scaled to its range:
        /// curCount 30 of maxCount 120 on a 0–100 bar gives 25.
        /// </summary>
        private void ChangeProgress()
        {
            if (dotCount >= 15)
            {
                dotCount = 0;
            }
            else
            {
                dotCount++;
            }String dot = "";
            for (int i = 0; i < dotCount; i++)
            {
                dot += ">";
            }
            lblInfo.Text = displayInfo + dot;
            if (maxCount <= 0)
            {
                return;
            }
            progressBar.Value = (int)((curCount * 1.0 /maxCount) * (this.progressBar.Maximum - this.progressBar.Minimum));
        }
        #region 下载更新具体数据
        /// <summary>
        /// 下载指定类别的属性和属性值
        /// </summary>
        /// <param name="sysSortId"></param>
        private void DownloadPropertyInfo(int sysSortId)
        {
            if (sysSortId <= 0) {
                return;
            }
            // The sort's properties are fetched first; the relation download below also needs the
            // local product sort mapped to this sort.
            this.propertyAndValueDownload.DownloadPropertyInfoBySysSortId(sysSortId);
            string sql = "select top (1) prdsortId from sys_prdSortRel" +
                " where prdSysSortid=" + sysSortId + " and del=0";
            // Takes one non-deleted sys_prdSortRel row for the sort; if there is no mapping, only
            // the first download runs.
            int prdSoftId = DataUtil.DbUtil.GetIntBySql(sql);
            if (prdSoftId <= 0)
            {
                return;
            }
            this.propertyAndValueDownload.DonloadPropertyInfoAndRelationBySortId(sysSortId, prdSoftId);
        }
        /// <summary>
        /// 更新基础数据
        /// </summary>
        /// <returns>返回新的最后更新时间</returns>
        private DateTime UpdateBaseData()
        {
            // Downloads each table in GetDownloadDataTables order and updates displayInfo per
            // table. Each table gets up to three attempts, and an exception on the third leaves
            // this method and fails the whole base data task. The only way to return is for the
            // first table to succeed, so the result is always the time that table's reply
            // reported.
            Service service = WebServiceFactory.GetService();
            string sequence = LoginOnLine.CurLoginUser.Sequence;
            IList<string> tables = GetDownloadDataTables();
            DateTime newUpdateTime = DateTime .Now;
            DateTime opeNewUpdateTime = DateTime .Now;
            bool inited = false;
            int ind = 0;
            for (int i = 0; i < tables.Count; i++)
            {
                ind = i + 1;
                displayInfo = "共有" + tables.Count + "项基础数据需要更新，当前正在更新第" + ind + "项基础数据。" + Environment.NewLine + "更新过程可能需要较长时间，请耐心等候";
                try
                {
                    opeNewUpdateTime = UpdateBaseData(service, sequence, tables[i]);
                    if (!inited)
                    {
                        newUpdateTime = opeNewUpdateTime;
                        inited = true;
                    }
                }
                catch
                { 
                    try
                    {
                        opeNewUpdateTime = UpdateBaseData(service, sequence, tables[i]);
                        if (!inited)
                        {
                            newUpdateTime = opeNewUpdateTime;
                            inited = true;
                        }
                    }
                    catch {
                        opeNewUpdateTime = UpdateBaseData(service, sequence, tables[i]);
                        if (!inited)
                        {
                            newUpdateTime = opeNewUpdateTime;
                            inited = true;
                        }
                    }
                }
            }
            return newUpdateTime;
        }
        /// <summary>
        /// Calls the service with the run's lastUpdateTime, throws on an error: reply, then saves
        /// the rows and returns the reply's updateTime.
        /// </summary>
        private DateTime UpdateBaseData(Service service, string sequence,string tableName)
        {
            string rs = service.UpdateBaseData(sequence, tableName, lastUpdateTime);
            OpeResult(rs);
            return OperateDownloadData(rs);
        }
        /// <summary>
        /// Runs in one transaction. It deletes del=1 rows from every download table except
        /// sys_elementPropertyType, and from the sort and property tables, walking each list
        /// backwards. It then records updateTime as a dataType=1 row.
        /// </summary>
        private void InsertUpdateInfo(DateTime updateTime)
        {
            DataUtil.IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                IList<string> tables = GetDownloadDataTables();
                string sql ="delete from {0} where del=1";
                for (int i=tables.Count-1;i>=0;i--)
                {                    
                     if(tables[i].ToLower()=="sys_elementpropertytype"){
                        //平台级元素属性类型数据表，不需要从商家端同步
                        continue;
                    }
                    DbUtil.GetObjectBySql(dbHelper, String.Format(sql, tables[i]));
                }
                IList<string> sortProTables = GetSortProTables();
                for (int i = sortProTables.Count - 1; i >= 0; i--)
                {
                    DbUtil.GetObjectBySql(dbHelper, String.Format(sql, sortProTables[i]));
                }
                // This row is what the next StartUpdate reads as lastUpdateTime.
                Entity entity = new Entity("sys_dataUpdateInfo", dbHelper);
                entity["updateTime"] = updateTime;
                entity["dataType"] = 1;
                entity.Insert();
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown, so no time is recorded and the next run
                // starts again from the previous one.
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
            }
        }
        /// <summary>
        /// Parses the reply and passes each child of root named data (case-insensitive) to
        /// PropertyAndValueDownload.OperateData. The node's tableName attribute and its
        /// '|'-separated fieldName list go with it, and entities to save are collected in
        /// listEntity. A reply whose root has no children returns DateTime.Now without saving.
        /// </summary>
        private DateTime OperateDownloadData(string rs)
        {
            XmlDocument doc = new XmlDocument();
            // With a null resolver, external resources referenced by the reply are not loaded
            // while parsing.
            doc.XmlResolver = null;
            doc.LoadXml(rs);
            XmlNode node = null;
            XmlGetter xmlGetter = new XmlGetter(doc);
            XmlNode[] nodes = xmlGetter.GetSelectedNodeChildren("root");
            if (nodes == null || nodes.Length <= 0)
            {
                return DateTime.Now;
            }
            string tableName = null;
            string[] fieldName =null;
            IList<Entity> listEntity = new List<Entity>();
            IList<EntityCustom> ienList = new List<EntityCustom>();
            for (int i = 0; i < nodes.Length; i++)
            {
                node = nodes[i];
                if(node.Name.ToLower()!="data"){
                    continue;
                }
                tableName = node.Attributes["tableName"].Value;
                fieldName = node.Attributes["fieldName"].Value.Split(new char[] { '|' });
                PropertyAndValueDownload.OperateData(tableName, fieldName, node.InnerText, ref listEntity, ref ienList);
            }
            // An empty result reports 1 of 1 so the bar shows complete; otherwise the bar counts
            // up as SaveDownloadData stores each entity.
            if (listEntity.Count <= 0)
            {
                maxCount =1;
                curCount = 1;
            }
            else
            {
                maxCount = listEntity.Count;
                curCount = 0;
            }
            SaveDownloadData(listEntity);
            // A reply with data nodes must also contain root.updateTime; its text becomes this
            // table's returned time.
            node = xmlGetter.GetSelectedNode("root.updateTime");
            string updateTime = node.InnerText;
            return DataConvert.ToDateTime(updateTime);
        }
        /// <summary>
        /// Saves all entities in one transaction. Any failure rolls back every row of this table,
        /// logs, and rethrows, so UpdateBaseData can retry the table.
        /// </summary>
        private void SaveDownloadData(IList<Entity> listEntity)
        {
            Entity entity = null;
            DataUtil.IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                for (int i = 0; i < listEntity.Count; i++)
                {
                    entity = listEntity[i];
                    SaveEntity(entity, dbHelper);
                    curCount++;
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback() ;
                ExceptionLog.WriteLog(ex, "存储更新数据失败");
                throw ex;
            }
        }
        /// <summary>
        /// Inserts or updates by key. When the error message mentions lock time, it retries at
        /// once, up to 4 retries (5 attempts in all). Messages about PK_ or a duplicate value in a
        /// unique index skip the entity as already present. Any other error propagates.
        /// </summary>
        private void SaveEntity(Entity entity, IDbHelper dbHelper)
        {
            entity.DbHelper = dbHelper;
            int reTryCount = 0;
            while (true)
            {
                try
                {
                    entity.InsertOrUpdateByKey();
                    break;
                }
                catch (Exception ex)
                {
                    if (ex.Message.IndexOf("lock time") >= 0 && reTryCount < 4)
                    {
                        reTryCount++;
                        continue;
                    }
                    else if (ex.Message.IndexOf("PK_", StringComparison.OrdinalIgnoreCase) >= 0
                    || ex.Message.IndexOf("无法将重复值插入唯一索引中", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        break;
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblInfo = new Controls.MyLabel();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(25, 51);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(503, 20);
            this.progressBar.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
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
            // UpdatePrdOrSortDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 100);
            this.ControlBox = false;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdatePrdOrSortDataForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更新数据";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        #endregion
        private ProgressBar progressBar;
        /// <summary>
        /// Fires every 200 ms; StartUpdate enables it and the tick disables it once inUpdate
        /// clears.
        /// </summary>
        private Timer timer1;
        private Controls.MyLabel lblInfo;
    }
}
