/*
 * Backs up, restores, compacts and repairs the SQL Server CE database file, and applies versioned
 * upgrade scripts, either through static calls or as a job run by BeginExc. Backups go under
 * bak\<timestamp>\db, with an optional pic copy beside it. The backup list is sorted newest first
 * by creation time, so pruning after each backup deletes the oldest folders beyond a limit.
 * Restore, compact and repair first close pooled connections and pause a second before they touch
 * the file. BeginExc picks the operation from ExcCode and hands the outcome to EndExc on both the
 * success and the exception path; EndExc stores ExcResult and clears InExc.
 */
using System;
using System.Collections.Generic;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using DataUtil;
using Microsoft.Win32;
using System.IO;
using System.Data.SqlServerCe;
using System.Xml;
namespace NetShop.Common
{
    public  class DbOpeUtil:IWaitExcFinish
    {
        #region 数据备份，恢复，压缩数据库
        /// <summary>
        /// Set true at the start of BeginExc and false only in EndExc, so a caller waiting on the
        /// job can poll it.
        /// </summary>
        public bool InExc
        { get; private set; }

        /// <summary>
        /// Replaced by EndExc on every run; for restore and backup the result list holds the single
        /// bool they return, otherwise it is empty.
        /// </summary>
        public ExcResult ExcResult
        { get; private set; }

        /// <summary>
        /// None of the progress, interval or auto-change properties below is read or written by
        /// this class's own code.
        /// </summary>
        public int CurProgress
        { get; set; }

        public string CurOpereateInfo
        { get; set; }

        public int MaxProgress
        { get; set; }

        public bool AutoChangeProgerss
        { get; set; }

        public int TimerInterval
        { get; set; }

        /// <summary>
        /// Lower-cased in BeginExc and matched against compress, restore, backup, reparedb and
        /// excdbupdatesql; null or any other value runs nothing and still ends as a success.
        /// </summary>
        public string ExcCode
        { set; get; }

        public string ExcName
        { set; get; }

        /// <summary>
        /// Copied into CurOpereateInfo when a job starts.
        /// </summary>
        public string ExcText
        { set; get; }

        
        #region 恢复数据
        /// <summary>
        /// Expects bakDbDirectory to hold db\&lt;current database file name&gt; and optionally
        /// pic\. Keeps a temp.sdf copy of the live file, overwrites the live file with the backup,
        /// then copies pictures. Every failure throws, so the method only ever returns true.
        /// </summary>
        public static bool RestoreDb(string bakDbDirectory,bool containPic)
        {
            bool restored = false;
            string tempDbPath = null;
            string oldDbPath = AppConfig.SqlServerCeDataSource;
            bool changeDb = false;
            try
            {
                // Closing pooled connections and waiting keeps any open connection from holding
                // the .sdf while it is overwritten.
                SqlCeConnectionPool.CloseAllConnection();
                System.Threading.Thread.Sleep(1000);
                DirectoryInfo bakUpDirectory = new DirectoryInfo(bakDbDirectory);
                if (!bakUpDirectory.Exists)
                {
                    throw new DbOpeException("待恢复的数据备份不存在");
                }
                // Example: "C:\shop\bak\A" or "C:\shop\bak\A\" both become "C:\shop\bak\A\db\",
                // and with a live file named shop.sdf the backup looked for is
                // "C:\shop\bak\A\db\shop.sdf".
                string bakUpDb = bakUpDirectory.FullName;
                if (bakUpDb.EndsWith("\\"))
                {
                    bakUpDb = bakUpDb + "db\\";
                }
                else
                {
                    bakUpDb = bakUpDb + "\\db\\";
                }
                FileInfo oldDbInfo = new FileInfo(oldDbPath);
                bakUpDb = bakUpDb + oldDbInfo.Name;
                FileInfo bakDbInfo = new FileInfo(bakUpDb);
                if (!bakDbInfo.Exists)
                {
                    throw new DbOpeException("待恢复的数据库备份不存在");
                }
                // The safety copy is made only when a live file exists; otherwise tempDbPath stays
                // null and no rollback is possible.
                if (oldDbInfo.Exists)
                {
                    tempDbPath = oldDbInfo.DirectoryName;
                    if (!tempDbPath.EndsWith("\\"))
                    {
                        tempDbPath = tempDbPath + "\\";
                    }
                    tempDbPath = tempDbPath + "temp.sdf";
                    File.Copy(oldDbPath, tempDbPath, true);
                }
                bakDbInfo.CopyTo(oldDbInfo.FullName, true);
                // Marks that the live file has been replaced. The catch blocks copy temp.sdf back
                // only when this is set and a temp copy exists. A failure during the picture copy
                // therefore restores the old database, but any pictures already copied stay.
                changeDb = true;
                if (containPic)
                {
                    String bakPic = bakUpDirectory.FullName;
                    if (bakPic.EndsWith("\\"))
                    {
                        bakPic = bakPic + "pic\\";
                    }
                    else
                    {
                        bakPic = bakPic + "\\pic\\";
                    }
                    DirectoryInfo bakUpPic = new DirectoryInfo(bakPic);
                    if (bakUpPic.Exists)
                    {
                        // Backup pictures are copied into the application's pic folder, which is
                        // created first if it is missing.
                        string path = AppConfig.CurrentDomainDirectory + "pic\\";
                        DirectoryInfo picPath = new DirectoryInfo(path);
                        if (!picPath.Exists)
                        {
                            picPath.Create();
                        }
                        FileUtil.CopyDirectory(bakUpPic, picPath);
                    }
                    
                }
            }
            catch (DbOpeException e)
            {
                // Missing-backup errors are rethrown as a plain Exception with the same message,
                // so callers never see the private type.
                if (tempDbPath != null)
                {
                    if (changeDb)
                    {
                        File.Copy(tempDbPath, oldDbPath, true);
                    }
                }
                restored = false;
                throw new Exception(e.Message);
            }
            catch (Exception e)
            {
                if (tempDbPath != null)
                {
                    if (changeDb)
                    {
                        File.Copy(tempDbPath, oldDbPath, true);
                    }
                }
                restored = false;
                throw e;
            }
            // The temp copy is deleted only on success; after a failure it stays next to the
            // database. File.Exists returns false for a null path, so this is skipped when no copy
            // was made.
            if (File.Exists(tempDbPath))
            {
                File.Delete(tempDbPath);
            }
            restored = true;
            return restored;
        }
        /// <summary>
        /// Raised only for a missing backup folder or backup file, so those cases can be rethrown
        /// by message alone.
        /// </summary>
        private class DbOpeException : Exception
        {
            public DbOpeException(String message) : base(message)
            { }
        }
        #endregion
        #region 获得所有的备份目录
        /// <summary>
        /// Creates bak\ if it is absent and returns its top-level folders sorted newest first by
        /// CreationTime; an array of zero or one folders comes back unsorted.
        /// </summary>
        public static DirectoryInfo[] GetAllBakDirs()
        {
            string bakDirectory = AppConfig.CurrentDomainDirectory + "bak\\";
            DirectoryInfo bakDirInfo = new DirectoryInfo(bakDirectory);
            if (!bakDirInfo.Exists)
            {
                bakDirInfo.Create();
            }
            DirectoryInfo[] bakDirs=bakDirInfo.GetDirectories("*", System.IO.SearchOption.TopDirectoryOnly);
            if (bakDirs == null || bakDirs.Length <= 1)
            {
                return bakDirs;
            }
            QuickSort(bakDirs, 0, bakDirs.Length - 1);
            return bakDirs;
        }
        #endregion
        #region 备份数据库
        /// <summary>
        /// Copies the live file into a new timestamped backup, optionally copies pictures, then
        /// prunes to maxCount folders. It throws when the live file is missing and otherwise
        /// returns true. Two backups in the same second share one folder, and the later copy
        /// overwrites the earlier one.
        /// </summary>
        public static bool BackDb(bool containPic,int maxCount)
        {
            
            bool backedUp = true;
            string dbFileName = AppConfig.SqlServerCeDataSource;
            FileInfo fileInfo = new FileInfo(dbFileName);
            if (!fileInfo.Exists)
            {
                throw new Exception("当前数据库文件不存在");
            }
                string bakName = GetBackDbName(dbFileName);
                fileInfo.CopyTo(bakName, true);
                if (containPic)
                {
                    BackPic(bakName);
                }
                // Pruning runs after the new backup exists, so the new backup counts toward
                // maxCount: with maxCount 3 and five folders, the two oldest are deleted.
                DeleteBakOverCount(maxCount);
            return backedUp;
        }
        /// <summary>
        /// Finds the backup root by stripping the trailing db folder: "...\bak\T\db\shop.sdf" gives
        /// "...\bak\T\db", then "...\bak\T\" and finally "...\bak\T\pic\". The app's pic folder is
        /// created empty if it is missing, then copied there.
        /// </summary>
        private static void BackPic(string bakName)
        {
            //bakname 为数据库备份的地址
            FileInfo fileInfo = new FileInfo(bakName);
            string bakPicPath = fileInfo.DirectoryName;
            bakPicPath = bakPicPath.TrimEnd('\\');
            if (bakPicPath.EndsWith("db"))
            {
                bakPicPath = bakPicPath.Substring(0, bakPicPath.Length - 2);
            }
            if (bakPicPath.EndsWith("\\"))
            {
                bakPicPath = bakPicPath + "pic\\";
            }
            else
            {
                bakPicPath = bakPicPath + "\\pic\\";
            }
            if (!Directory.Exists(bakPicPath))
            {
                Directory.CreateDirectory(bakPicPath);
            }
            


            string picDirectory = AppConfig.CurrentDomainDirectory + "pic\\";
            DirectoryInfo picInfo = new DirectoryInfo(picDirectory);
            if (!picInfo.Exists)
            {
                picInfo.Create();
            }
            FileUtil.CopyDirectory(picInfo,new DirectoryInfo(bakPicPath));
            
        }
        private static string GetBackDbName(string dbFileName)
        {
            // The folder name has second resolution and is created here, so the caller can copy
            // straight into the returned path.
            string bakDirectory = AppConfig.CurrentDomainDirectory + "bak\\" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + "\\" + "db" + "\\";
            if (!Directory.Exists(bakDirectory))
            {
                Directory.CreateDirectory(bakDirectory);
            }
            if (!bakDirectory.EndsWith("\\"))
            {
                bakDirectory = bakDirectory + "\\";
            }
            FileInfo fileInfo = new FileInfo(dbFileName);
            string bakName = bakDirectory + fileInfo.Name;
            return bakName;
           
        }

        /// <summary>
        /// Relies on GetAllBakDirs returning folders newest first, so indexes from maxCount upward
        /// are the oldest. A maxCount of 0 or less deletes every backup, including the one just
        /// written.
        /// </summary>
        private static void DeleteBakOverCount(int maxCount)
        {
            DirectoryInfo[] bakDirs = GetAllBakDirs();
            if (bakDirs == null || bakDirs.Length <= maxCount)
            {
                return;
            }
            for (int i = 0; i < bakDirs.Length; i++)
            {
                if (i > maxCount-1)
                {
                    // The recursive delete removes each backup folder together with its db and pic
                    // contents.
                    bakDirs[i].Delete(true);
                }
            }

        }
        #endregion
        #region 数据库压缩
        /// <summary>
        /// Compacts the database with SqlCeEngine, using AppConfig.ConnString both to build the
        /// engine and as the Compact argument. The repair path in BeginExc uses SqlServerCe_Conn
        /// instead.
        /// </summary>
        public static void CompressDb()
        {
            try
            {
                //将之前打开的连接池中的连接全部关闭，然后关一会，再压缩
                string dbFilePath= AppConfig.SqlServerCeDataSource;
                FileInfo fileInfo = new FileInfo(dbFilePath);
                // The existence check comes before the connections are closed, so a missing file
                // fails without disturbing the pool.
                if (!fileInfo.Exists)
                {
                    throw new Exception("当前数据库文件不存在");
                }
                SqlCeConnectionPool.CloseAllConnection();
                System.Threading.Thread.Sleep(1000);
                string connString = AppConfig.ConnString;
                SqlCeEngine engine = new SqlCeEngine(connString);
                engine.Compact(connString);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region 执行升级脚本
        /// <summary>
        /// Reads lastVer from updateConfig.xml in the configured UpdatePath, defaulting to
        /// "0.00.00" when the node is absent. It then runs the scripts in UpdateScript\ against
        /// Access first and SQL CE second. If the config file or the script folder is missing, it
        /// returns without doing anything.
        /// </summary>
        public static void ExcDbUpdateSql()
        {
            String updatePath = AppConfig.CurrentDomainDirectory + AppConfig.GetConfig("AppConfig", "Basic", "UpdatePath");
            if (!updatePath.EndsWith("\\"))
            {
                updatePath = updatePath + "\\";
            }
            string configFilePath = updatePath + "updateConfig.xml";
            FileInfo configFile = new FileInfo(configFilePath);
            if (!configFile.Exists)
            {
                return;
            }
            string lastVer = "0.00.00";

            XmlConfigUtil configUtil = new XmlConfigUtil(configFilePath);
            XmlNode nodeLastVer = configUtil.GetSeletedNode("lastVer");
            if (nodeLastVer != null)
            {
                lastVer = nodeLastVer.InnerText;
            }
            String curUpdatePath = AppConfig.CurrentDomainDirectory + "UpdateScript\\";
            DirectoryInfo curUpdateInfo = new DirectoryInfo(curUpdatePath);
            if (!curUpdateInfo.Exists)
            {
                return;
            }
            // Access upgrade errors are swallowed, so the SQL CE upgrade still runs.
            if (File.Exists(AppConfig.AccessDataSource))
            {
                try
                {
                    UpdateDbSql(DbTypeEnum.Access, curUpdatePath, lastVer);
                }
                catch
                {}
            }
            bool hasUpdate = false;
            if (File.Exists(AppConfig.SqlServerCeDataSource))
            {
                hasUpdate = UpdateDbSql(DbTypeEnum.SqlServerCe, curUpdatePath, lastVer);
            }

            // The script folder is deleted only after a committed SQL CE upgrade, so the scripts
            // run once. If the SQL CE file or its script file is missing, the folder is kept.
            if (hasUpdate)
            {
                Directory.Delete(curUpdatePath, true);
            }


        }
        
        /// <summary>
        /// Picks the helper and script file for the database type. It then runs, in one
        /// transaction, every sql child of each root/version node whose value is newer than
        /// lastVer. It returns false when the script file is missing and true after a commit; any
        /// other failure rolls back and throws a wrapped exception.
        /// </summary>
        private static bool UpdateDbSql(DbTypeEnum dbType,string updateScriptPath,string lastVer)
        {
            string configFilePath = updateScriptPath;
            IDbHelper helper = null;
            if (dbType == DbTypeEnum.Access)
            {
                helper = new AccessHelper();
                configFilePath = configFilePath+"UpdateSQL.xml";
            }
            else
            {
                helper = new SqlServerCeHelper();
                configFilePath = configFilePath + "UpdateSqlCeSQL.xml";
            }
            FileInfo configInfo = new FileInfo(configFilePath);
            if (!configInfo.Exists)
            {
                return false;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(configFilePath);
            bool beginTransaction = false;
            bool committed = false;
            try
            {
                helper.BeginTransaction();
                beginTransaction = true;
                XmlNodeList verList = doc.SelectNodes("root/version");
                XmlNodeList verChildNodes = null;
                XmlNode curNode = null;
                String curSql = "";
                for (int i = 0; i < verList.Count; i++)
                {
                    // A version node without a value attribute throws here, which rolls back the
                    // whole run.
                    String curVer = verList[i].Attributes["value"].Value;
                    //判断当前版本是否需要运行升级包
                    if (NeedExcute(curVer, lastVer))
                    {
                        verChildNodes = verList[i].ChildNodes;
                        for (int j = 0; j < verChildNodes.Count; j++)
                        {
                            curNode = verChildNodes[j];
                            // Children are matched by name in any letter case; all other children
                            // are skipped.
                            if (curNode.Name.ToLower() != "sql")
                            {
                                continue;
                            }
                            curSql = curNode.InnerText;
                            XmlAttribute attAllowFail = curNode.Attributes["allowFail"];
                            bool curSuc = false;
                            try
                            {
                                helper.ExecuteNonQuery(curSql);
                                curSuc = true;
                            }
                            catch (Exception e)
                            {
                                String message = "脚本“" + curSql + "”执行错误，错误脚本版本为:" + curVer + "，错误原因:" + e.Message;
                                // A failure aborts the run unless allowFail is "true" in any
                                // letter case; a tolerated failure moves on to the next statement.
                                if (attAllowFail == null || attAllowFail.Value.ToLower() != "true")
                                {
                                    Exception ex = new Exception(message);
                                    throw ex;
                                }
                            }
                            finally
                            {
                                // Each statement that succeeds is marked allowFail="true" in
                                // memory. The document is saved only in the catch below, so after
                                // a rollback the saved file lets statements that already ran fail
                                // harmlessly on the next attempt.
                                if (curSuc && attAllowFail == null)
                                {
                                    attAllowFail = doc.CreateAttribute("allowFail");
                                    attAllowFail.Value = "true";
                                    curNode.Attributes.Append(attAllowFail);
                                }
                                else if (curSuc)
                                {
                                    attAllowFail.Value = "true";
                                }
                            }
                        }
                    }
                }
                helper.Commit();
                committed = true;
                beginTransaction = false;
                // The schema is reloaded after the commit. If that throws, beginTransaction is
                // already false, so no rollback is attempted, but the document is still saved and
                // the error wrapped.
                helper.ReloadDbSchema();
            }
            catch (Exception e)
            {
                if (beginTransaction)
                {
                    helper.Rollback();
                }
                doc.Save(configFilePath);
                throw new Exception("执行" + dbType.ToString() + "升级脚本时出现意外错误," + e.Message);
            }
            return committed;
        }

        /// <summary>
        /// Returns true only when curVer is strictly newer than lastVer, comparing dotted parts
        /// numerically from the left; empty values count as "0". Example: "1.2.5" against "1.2.3"
        /// gives 1=1, 2=2, 5&gt;3, so true; equal versions give false.
        /// </summary>
        private static bool NeedExcute(string curVer, string lastVer)
        {
            if (lastVer == null || lastVer.Trim().Length <= 0)
            {
                lastVer = "0";
            }
            if (curVer == null || curVer.Trim().Length <= 0)
            {
                curVer = "0";
            }
            string[] curArr = curVer.Split('.');
            string[] lastArr = lastVer.Split('.');
            int curLen = curArr.Length;
            int lastLen = lastArr.Length;
            if (curLen > lastLen)
            {
                // The shorter array is padded with "-1", so "1.2" against "1.2.0" compares -1 with
                // 0 and returns false.
                lastArr = CopySize(lastArr, curLen);
            }
            else if (curLen < lastLen)
            {
                curArr = CopySize(curArr, lastLen);
            }
            for (int i = 0; i < curArr.Length; i++)
            {
                int curLevel = DataConvert.ToInt(curArr[i]);
                int lastLevel = DataConvert.ToInt(lastArr[i]);
                if (curLevel > lastLevel)
                {
                    return true;
                }
                else if (curLevel < lastLevel)
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Padding with "-1" makes a missing part rank below an explicit 0.
        /// </summary>
        private static string[] CopySize(string[] arr, int size)
        {
            string[] padded = new string[size];
            for (int i = 0; i < padded.Length; i++)
            {
                if (i < arr.Length)
                {
                    padded[i] = arr[i];
                }
                else
                {
                    padded[i] = "-1";
                }
            }
            return padded;
        }
        #endregion
        public void EndExc(bool excSuc, Exception ex, IList<object> resultList)
        {
            ExcResult = new ExcResult(excSuc, ex, resultList);
            InExc = false;  
        }

        /// <summary>
        /// args must be an object[]: restore takes [path, containPic] and backup takes [containPic,
        /// maxCount]. A null or short array raises inside the try and reaches EndExc as a failure.
        /// </summary>
        public void BeginExc(object args)
        {
            InExc = true;
            string excCode = this.ExcCode;
            if (excCode != null)
            {
                excCode = excCode.ToLower();
            }
            object[] argArr = args as object[];
            IList<object> retArr = new List<object>();
            Exception exception = null;
            try
            {
                this.CurOpereateInfo = this.ExcText;
                if (excCode == "compress")
                {
                    CompressDb();
                }
                else if (excCode == "restore")
                {
                    string path = argArr[0].ToString();
                    bool container = DataConvert.ToBoolean(argArr[1]);
                    bool ret = DbOpeUtil.RestoreDb(path, container);
                    retArr.Add(ret);
                }
                else if (excCode == "backup")
                {
                    bool container = DataConvert.ToBoolean(argArr[0]);
                    int maxCount = DataConvert.ToInt(argArr[1]);
                    bool ret = DbOpeUtil.BackDb(container, maxCount);
                    retArr.Add(ret);
                }
                else if (excCode == "reparedb")
                {
                    // Repair closes pooled connections and waits, like restore, then rebuilds the
                    // file and keeps rows recovered from corrupted pages.
                    SqlCeConnectionPool.CloseAllConnection();
                    System.Threading.Thread.Sleep(1000);
                    String connString = AppConfig.SqlServerCe_Conn;
                    SqlCeEngine engine = new SqlCeEngine(connString);
                    engine.Repair(connString, RepairOption.RecoverCorruptedRows);
                }
                else if (excCode == "excdbupdatesql")
                {
                    DbOpeUtil.ExcDbUpdateSql();
                }
                if (exception == null)
                {
                    this.EndExc(true, exception, retArr);
                }
                else
                {
                    this.EndExc(false, exception, retArr);
                }
            }
            catch (Exception ex)
            {
               this.EndExc(false, ex, retArr);
            }
        }




        #endregion



        #region 快速排序
        /// <summary>
        /// Sorts the inclusive range [low, high] in place, newest CreationTime first, recursing on
        /// each side of the pivot's final position.
        /// </summary>
        private static void QuickSort(DirectoryInfo[] dirs, int low, int high)
        {
            if (low >= high)
            {
                return;
            }
            int pos = Partition(dirs, low, high);
            QuickSort(dirs, low, pos - 1);
            QuickSort(dirs, pos + 1, high);
        }

        /// <summary>
        /// Takes the first element as the pivot and fills holes from both ends. Times at or above
        /// the pivot end on the left and those at or below it on the right, and the pivot's final
        /// index is returned. Example: times [5,9,2] become [9,5,2] with the pivot 5 at index 1.
        /// </summary>
        private static int Partition(DirectoryInfo[] dirs, int low, int high)
        {
            DirectoryInfo pivot = dirs[low];
            while (low < high)
            {
                while (low < high && dirs[high].CreationTime<=pivot.CreationTime)
                {
                    high--;
                }
                if (low < high)
                {
                    dirs[low] = dirs[high];
                    low++;
                }
                while (low < high && dirs[low].CreationTime >= pivot.CreationTime)
                {
                    low++;
                }
                if (low < high)
                {
                    dirs[high] = dirs[low];
                    high--;
                }
            }
            dirs[high] = pivot;
            return high;

        }
        #endregion
    }
}
