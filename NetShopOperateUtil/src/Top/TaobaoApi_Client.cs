/*
 * Downloads a shop's custom categories from the Taobao TOP API and reconciles them with local
 * sys_shopSort rows. It also extends the TOP client with retry settings and error helpers.
 * DownLoadShopSort gets a client for the shop and fetches the category list. It matches each
 * remote category to a local row by API key or name, inserts or updates those rows, and relinks
 * child rows to their parents' local ids. Local categories that no longer exist remotely are
 * deleted, and UpdateSpItemAndMbItemBySysShopSortIds and UpdateTableBySysShopSortIds strip them
 * from the comma-wrapped category lists of sp_item and mb_item rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;
using Top.Api.Domain;
using Renrafen.CommonUtil;
using DataUtil;
using System.Data;
using NetShopEngine;

namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// Holds no fields; each download gets its own client and database helper.
    /// </summary>
    public class TaobaoDownLoadShopSort
    {
        #region 下载网店自定义分类
        /// <summary>
        /// 下载网店自定义分类
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="userName"></param>
        public SellercatsListGetResponse DownLoadShopSort(int shopId, string userName,
            ref IList<Entity> lstEntSysShopSort, ref IList<Entity> lstNeedInsert, ref IList<Entity> lstNeedUpdate)
        {
            // Returns the API response on success, and null when no client is available, the API
            // reports an error or saving fails. The ref lists are outputs. On success
            // lstEntSysShopSort is replaced by the local rows left unmatched. lstNeedInsert and
            // lstNeedUpdate are appended to, so callers must pass non-null lists.
            DefaultTopClientExtend bll_taobaoApi
              = DefaultTopClientExtendFactory.GetTopClient(shopId);

            SellercatsListGetRequest req = new SellercatsListGetRequest();

            // This test fails only when the factory returned null; in that case no request is
            // sent.
            if (bll_taobaoApi is DefaultTopClientExtend == false)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                return null;
            }
            req.Nick = userName;

            SellercatsListGetResponse sellCatListGetResponse = bll_taobaoApi.ExecuteWithRetry(req);


            // An API error skips all database work; the else branch logs SubErrMsg and returns
            // null.
            if (!sellCatListGetResponse.IsError)
            {
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

                try
                {
                    dbHelper.BeginTransaction();

                    //查出所有与店铺关联信息
                    lstEntSysShopSort = new Entity("sys_shopSort", dbHelper).FindByWhere("shopId={0}", new object[] { shopId }, new string[] { "id", "apiKey", "sortName" });

                    // Local rows are indexed twice: by apiKey when it is positive, otherwise by
                    // sortName. Rows saved without an apiKey can only be matched by name.
                    Dictionary<long, Entity> dicExistsApiKey = new Dictionary<long, Entity>();

                    Dictionary<string, Entity> dicExistsSortName = new Dictionary<string, Entity>();

                    long lCurApiKey = 0;
                    string sCurSortName = string.Empty;

                    //分类接口目前并未返回对应的apiky（即对应淘宝的分类ID），这里做个判断，若为0，则根据分类名称与已经存在的做对比
                    foreach (Entity entExistsSortPart in lstEntSysShopSort)
                    {
                        lCurApiKey = entExistsSortPart.GetLong("apiKey");
                        if (lCurApiKey > 0)
                        {
                            // When two rows share an apiKey, the one read last wins.
                            dicExistsApiKey[lCurApiKey] = entExistsSortPart;
                        }
                        else
                        {
                            sCurSortName = entExistsSortPart.GetString("sortName");
                            // When two rows share a name, the first one read is kept; empty names
                            // are not indexed.
                            if (!string.IsNullOrEmpty(sCurSortName) && !dicExistsSortName.ContainsKey(sCurSortName))
                            {
                                dicExistsSortName[sCurSortName] = entExistsSortPart;
                            }
                        }
                    }

                    Entity entNewSortPart = null;

                    #region
                    if (sellCatListGetResponse.SellerCats != null)
                    foreach (SellerCat sellCatInfo in sellCatListGetResponse.SellerCats)
                    {
                        lCurApiKey = sellCatInfo.Cid;
                        sCurSortName = sellCatInfo.Name;

                        // A remote category matches by Cid first, then by name. A matched row is
                        // removed from lstEntSysShopSort, so after this loop that list holds only
                        // local rows with no remote counterpart, and those rows are deleted
                        // further down.
                        if (dicExistsApiKey.ContainsKey(lCurApiKey))
                        {
                            entNewSortPart = dicExistsApiKey[lCurApiKey];

                            lstEntSysShopSort.Remove(entNewSortPart);
                        }
                        else if (dicExistsSortName.ContainsKey(sCurSortName))
                        {
                            entNewSortPart = dicExistsSortName[sCurSortName];

                            lstEntSysShopSort.Remove(entNewSortPart);
                        }
                        else
                        {
                            // A remote category with no local match gets a new entity with no id,
                            // which sends it to the insert list below.
                            entNewSortPart = new Entity("sys_shopSort", dbHelper);
                        }

                        entNewSortPart["shopId"] = shopId;
                        entNewSortPart["sortName"] = sCurSortName;

                        // 分类级别
                        if (sellCatInfo.ParentCid == 0)
                        {
                            // Only two levels are kept: top level when ParentCid is 0, second
                            // level otherwise.
                            entNewSortPart["sortLevels"] = 1;
                        }
                        else
                        {
                            entNewSortPart["sortLevels"] = 2;
                        }
                        // parentId holds the remote parent Cid for now, not a local id; the pass
                        // over dtNowShopSort below rewrites it. Example: a child with ParentCid
                        // 1001 keeps parentId 1001 until the row whose apiKey is 1001 is found.
                        entNewSortPart["parentId"] = sellCatInfo.ParentCid;

                        // Every downloaded category is marked as uploaded, not deleted and
                        // synchronized, and any earlier upload error is cleared.
                        entNewSortPart["isUpload"] = 1;
                        entNewSortPart["uploadFailMsg"] = null;
                        entNewSortPart["isDelete"] = 0;
                        entNewSortPart["synchState"] = 1;
                        // apiKey and keyInShop both take the remote Cid, so the next download
                        // matches this row by apiKey instead of by name.
                        entNewSortPart["apiKey"] = lCurApiKey;
                        entNewSortPart["keyInShop"] = lCurApiKey;

                        //主键若为0，则直接插入数据
                        int nKeyId = entNewSortPart.GetInt("id");
                        if (nKeyId == 0)
                        {
                            // crtDate is set only for new rows, so updated rows keep their
                            // creation date.
                            entNewSortPart["crtDate"] = DateTime.Now;
                            lstNeedInsert.Add(entNewSortPart);
                        }
                        else
                        {
                            lstNeedUpdate.Add(entNewSortPart);
                        }
                    }
                    #endregion

                    List<Entity> lstEntItemNeedUpdate = new List<Entity>();

                    string sNeedDeleteIds = string.Empty;

                    // Leftover local rows are handed off before the inserts and updates run. The
                    // helper builds the item updates and the comma-joined id list used for the
                    // deletes below. It also deletes their link rows and saves the item updates
                    // itself, between its own BeginTransaction and Commit on the same dbHelper.
                    if (lstEntSysShopSort.Count > 0)
                    {
                        UpdateSpItemAndMbItemBySysShopSortIds(dbHelper, lstEntSysShopSort, shopId, ref lstEntItemNeedUpdate, ref sNeedDeleteIds);

                    }


                    //用删节点替换已经存在的节点
                    foreach (Entity entNeedInsert in lstNeedInsert)
                    {
                        entNeedInsert["modifyDate"] = DateTime.Now;
                        entNeedInsert.Insert();
                    }

                    foreach (Entity entNeedUpdate in lstNeedUpdate)
                    {
                        entNeedUpdate["modifyDate"] = DateTime.Now;
                        entNeedUpdate.UpdateByKey();
                    }

                    // The read-back comes after the writes, so rows inserted in this run have ids
                    // and children can be linked to parents that are also new.
                    DataTable dtNowShopSort = DbUtil.FindDtBySql(dbHelper, "select id,sortName,sortLevels,parentId,apiKey from sys_shopsort where shopid={0}", shopId);
                    //子节点
                    DataRow[] drChilds = dtNowShopSort.Select("sortLevels>1");

                    if (drChilds.Length > 0)
                    {
                        DataRow[] drParents = null;
                        int nId = 0, nParentId = 0, nParentId2 = 0;
                        string sParent = null;
                        for (int i = 0; i < drChilds.Length; i++)
                        {
                            nId = DataConvert.ToInt(drChilds[i]["id"]);
                            nParentId = DataConvert.ToInt(drChilds[i]["parentId"]);

                            // The parent lookup compares apiKey with the child's stored remote
                            // parent Cid. If no parent is found, parentId becomes 0 and parent and
                            // path become null. Example: a child with parentId 1001 and a row with
                            // apiKey 1001, id 7 and name A gives parentId 7, with parent and path
                            // both A.
                            drParents = dtNowShopSort.Select("apiKey='" + nParentId + "'");
                            if (drParents.Length > 0)
                            {
                                nParentId2 = DataConvert.ToInt(drParents[0]["id"]);
                                sParent = drParents[0]["sortName"].ToString();
                            }
                            else
                            {
                                nParentId2 = 0;
                                sParent = null;
                            }

                            // A fresh entity is filled with only these four columns and updated by
                            // the child's id.
                            Entity entUpdateSelf = new Entity("sys_shopSort", dbHelper);
                            entUpdateSelf["parentId"] = nParentId2;
                            entUpdateSelf["parent"] = sParent;
                            entUpdateSelf["path"] = sParent;
                            entUpdateSelf["modifyDate"] = DateTime.Now;
                            entUpdateSelf.UpdateByKey(nId);
                        }
                    }

                    // sNeedDeleteIds stays empty when every local row matched, so nothing is
                    // deleted. Link rows in sp_shopSort and mb_shopSort are removed before the
                    // sys_shopsort rows they point to.
                    if (!string.IsNullOrEmpty(sNeedDeleteIds))
                    {
                        DbUtil.GetObjectBySql(dbHelper, string.Format("delete from sp_shopSort where shopSortId in ({0})", sNeedDeleteIds));

                        DbUtil.GetObjectBySql(dbHelper, string.Format("delete from mb_shopSort where shopSortId in ({0})", sNeedDeleteIds));

                        DbUtil.GetObjectBySql(dbHelper, string.Format("delete from sys_shopsort where id in ({0})", sNeedDeleteIds));
                    }

                    // Item rows whose category lists were stripped are saved last, inside the same
                    // transaction as the deletes.
                    foreach (Entity entItemNeedUpdate in lstEntItemNeedUpdate)
                    {
                        entItemNeedUpdate.UpdateByKey();
                    }

                    dbHelper.Commit();

                }
                catch (Exception err)
                {
                    // The error is logged and null is returned, as for a failed download.
                    dbHelper.Rollback();
                    Log.WriteLog("保存网店自定义分类信息失败" + err);
                    return null;
                }
            }
            else
            {
                Log.WriteLog("获取网店自定义分类信息失败，" + sellCatListGetResponse.SubErrMsg);
                return null;
            }

            // Reached only after the save committed, or when the response carried no error.
            return sellCatListGetResponse;
        }

        /// <summary>
        /// Does nothing when the list is null or empty, leaving both ref outputs as they were
        /// passed. Otherwise it sets needDeleteSysShopSortIds to the rows' id values joined with
        /// commas, ready for the IN clauses. It then collects the stripped sp_item and mb_item rows
        /// and writes them together with the link-row deletes.
        /// </summary>
        public void UpdateSpItemAndMbItemBySysShopSortIds(IDbHelper dbHelper,
            IList<Entity> lstEntSysShopSort, int shopId,
            ref List<Entity> lstEntItemNeedUpdate, ref string needDeleteSysShopSortIds)
        {
            if (lstEntSysShopSort == null || lstEntSysShopSort.Count <= 0)
            {
                return;
            }

            needDeleteSysShopSortIds = DbUtil.ConnectValuesWithChar(lstEntSysShopSort, "id", ',');

            Dictionary<int, string> dicId2Name = new Dictionary<int, string>();
            foreach (var ent in lstEntSysShopSort)
            {
                dicId2Name[ent.GetInt("id")] = ent.GetString("sortName");
            }

            // A new list replaces whatever the caller passed in, and both tables add to it.
            lstEntItemNeedUpdate = new List<Entity>();

            UpdateTableBySysShopSortIds(dbHelper, "sp_item", shopId, lstEntSysShopSort, ref lstEntItemNeedUpdate);

            UpdateTableBySysShopSortIds(dbHelper, "mb_item", shopId, lstEntSysShopSort, ref lstEntItemNeedUpdate);

            // Errors here are logged and rolled back but not rethrown, so the caller goes on with
            // its own writes.
            try
            {
                dbHelper.BeginTransaction();

                DbUtil.GetObjectBySql(dbHelper, string.Format("delete from sp_shopSort where shopSortId in ({0})", needDeleteSysShopSortIds));

                DbUtil.GetObjectBySql(dbHelper, string.Format("delete from mb_shopSort where shopSortId in ({0})", needDeleteSysShopSortIds));

                foreach (Entity entItemNeedUpdate in lstEntItemNeedUpdate)
                {
                    entItemNeedUpdate.UpdateByKey();
                }

                dbHelper.Commit();
            }
            catch (Exception err)
            {
                ExceptionLog.WriteLog(err, "删除多余自定义分类出错");
                dbHelper.Rollback();
            }
        }

        /// <summary>
        /// Collects into lstEntItemNeedUpdate one partial entity for each row of tableName for the
        /// shop whose shopSortIds contains any removed category. Nothing is written to the database
        /// here.
        /// </summary>
        private void UpdateTableBySysShopSortIds(IDbHelper dbHelper, string tableName,
            int shopId, IList<Entity> lstEntSysShopSort, ref List<Entity> lstEntItemNeedUpdate)
        {
            if (string.IsNullOrEmpty(tableName) || lstEntSysShopSort == null || lstEntSysShopSort.Count <= 0)
            {
                return;
            }

            Entity entTable = new Entity(tableName, dbHelper);
            // Only id and the two category list columns are loaded, which is all the stripping
            // below needs.
            DataTable dtTable = entTable.FindDtByWhere("shopId={0}", new object[] { shopId }, new string[] { "id", "shopSortIds", "shopSortNames" });

            if (dtTable == null || dtTable.Rows.Count <= 0)
            {
                return;
            }

            DataRow[] drs = null;
            int id = 0;
            string sidsWithFlag = string.Empty;
            string snamesWithFlag = string.Empty;
            string sIds = string.Empty;
            string sNames = string.Empty;

            Dictionary<int, string> dicIds = new Dictionary<int, string>();
            Dictionary<int, string> dicNames = new Dictionary<int, string>();

            foreach (Entity ent in lstEntSysShopSort)
            {
                // Wrapping the id in commas makes the LIKE match whole ids only: ",5," is found in
                // ",3,5,8," but not in ",15,". The stored shopSortIds must therefore start and end
                // with a comma, and the writes below keep it that way.
                sidsWithFlag = "," + ent.GetInt("id") + ",";
                snamesWithFlag = "," + ent.GetString("sortName") + ",";

                drs = dtTable.Select(string.Format("shopSortIds like '%{0}%'", sidsWithFlag));

                foreach (DataRow dr in drs)
                {
                    id = DataConvert.ToInt(dr["id"]);

                    // A row hit by several removed categories is edited from the partly stripped
                    // value in the dictionary, so each removal builds on the one before.
                    if (dicIds.ContainsKey(id))
                    {
                        sIds = dicIds[id];
                    }
                    else
                    {
                        sIds = DataConvert.ToString(dr["shopSortIds"]);
                    }

                    if (dicNames.ContainsKey(id))
                    {
                        sNames = dicNames[id];
                    }
                    else
                    {
                        // Names are stored without outer commas, so they are wrapped here before
                        // the removed sortName is matched against them as text.
                        sNames = "," + DataConvert.ToString(dr["shopSortNames"]) + ",";
                    }

                    // Example: removing id 5 turns ",3,5,8," into ",3,8,", and removing name B
                    // turns ",A,B,C," into ",A,C,".
                    dicIds[id] = sIds.Replace(sidsWithFlag, ",");
                    dicNames[id] = sNames.Replace(snamesWithFlag, ",");
                }
            }

            Entity entNewTable = null;
            if (lstEntItemNeedUpdate == null)
            {
                lstEntItemNeedUpdate = new List<Entity>();
            }

            Dictionary<int, Entity> dicItems = new Dictionary<int, Entity>();

            foreach (KeyValuePair<int, string> kvp in dicIds)
            {
                entNewTable = new Entity(tableName, dbHelper);
                entNewTable["id"] = kvp.Key;

                // Ids are trimmed and then rewrapped, so a row left with no categories stores an
                // empty string rather than ",". Example: ",5," minus 5 gives ",", which trims to
                // empty.
                sIds = kvp.Value.Trim(new char[] { ',' });
                if (string.IsNullOrEmpty(sIds))
                {
                    entNewTable["shopSortIds"] = string.Empty;
                }
                else
                {
                    entNewTable["shopSortIds"] = "," + sIds + ",";
                }

                dicItems[kvp.Key] = entNewTable;
            }

            // dicNames has the same keys as dicIds because both are set together above. This loop
            // therefore adds shopSortNames, without outer commas, to the entities already built.
            foreach (KeyValuePair<int, string> kvp in dicNames)
            {
                if (dicItems.ContainsKey(kvp.Key))
                {
                    entNewTable = dicItems[kvp.Key];
                }
                else
                {
                    entNewTable = new Entity(tableName, dbHelper);
                }

                entNewTable["id"] = kvp.Key;
                entNewTable["shopSortNames"] = dicNames[kvp.Key].Trim(new char[] { ',' });

                dicItems[kvp.Key] = entNewTable;
            }

            // Entities are appended to the caller's list, so the sp_item results are kept when
            // mb_item is processed.
            foreach (KeyValuePair<int, Entity> kvp in dicItems)
            {
                entNewTable = kvp.Value;
                entNewTable["id"] = kvp.Key;
                lstEntItemNeedUpdate.Add(entNewTable);
            }
        }
        #endregion
    }




    public partial class DefaultTopClientExtend : DefaultTopClient
    {
        /// <summary>
        /// Cached error-text rows from sys_sysConfig, loaded on first need by GetTopApiErrDt and
        /// kept for the life of this client.
        /// </summary>
        private DataTable _topApiErrDt = null;
        /// <summary>
        /// Cached browser version. 0 means it has not been read yet, and any non-positive result is
        /// read again on the next call.
        /// </summary>
        private int _ieVer = 0;

        /// <summary>
        /// Copies of the constructor arguments, stored by Initail.
        /// </summary>
        private string _serverUrl = string.Empty;
        private string _appKey = string.Empty;
        private string _appSecret = string.Empty;
        private string _renrafenPassword = string.Empty;
        private string _format = string.Empty;

        /// <summary>
        /// Passes "xml" to Initail as the format; the base constructor gets no format argument.
        /// </summary>
        internal DefaultTopClientExtend(string serverUrl, string appKey, string appSecret, string renrafenPassword, string defaultSession):
            base(serverUrl, appKey, appSecret, renrafenPassword)
        {
            Initail(defaultSession, serverUrl, appKey, appSecret, renrafenPassword, "xml");
        }

        internal DefaultTopClientExtend(string serverUrl, string appKey, string appSecret, string renrafenPassword,string defaultSession, string format)
            : base(serverUrl, appKey, appSecret, renrafenPassword, format)
        {
            Initail(defaultSession, serverUrl, appKey, appSecret, renrafenPassword, format);
        }

        /// <summary>
        /// Stores the arguments and the default session. RetryTimes becomes 3 when it is not
        /// positive. Because it starts at 0 on a new instance, every client leaves construction
        /// with 3 unless a caller changes it afterwards.
        /// </summary>
        private void Initail(string session, string serverUrl, string appKey, string appSecret, string renrafenPassword, string format)
        {
            _serverUrl = serverUrl;
            _appKey = appKey;
            _appSecret = appSecret;
            _renrafenPassword = renrafenPassword;
            _format = format;
            this.DefaultSession = session;
            if (this.RetryTimes <= 0)
            {
                this.RetryTimes = 3;
            }
        }

        public int RetryTimes { get; set; }

        /// <summary>
        /// Set only by Initail from a constructor argument.
        /// </summary>
        private string DefaultSession { get; set; }
        
        /// <summary>
        /// Passes no session and a starting count of 0 to the three-argument overload.
        /// </summary>
        public T ExecuteWithRetry<T>(ITopRequest<T> request) where T : TopResponse 
        {
            return ExecuteWithRetry<T>(request, null, 0);
        }

        private T ExecuteWithRetry<T>(ITopRequest<T> request, string session) where T : TopResponse
        { 
            return ExecuteWithRetry<T>(request, session, 0);
        }

        /// <summary>
        /// Treats an exception as a connection failure when its message or stack trace contains any
        /// of a fixed set of Chinese or English network-error phrases, compared ignoring case. A
        /// null exception gives false. Example: a message containing "The operation has timed out"
        /// returns true.
        /// </summary>
        private bool NeedChangeServerUrl(Exception ex)
        {
            if (ex == null)
            {
                return false;
            }

            string sExMsg = ex.Message;
            string sExStack = ex.StackTrace;
            if ((!string.IsNullOrEmpty(sExMsg) && (sExMsg.IndexOf("无法连接到远程服务器", StringComparison.OrdinalIgnoreCase) >= 0 || sExMsg.IndexOf("操作超时", StringComparison.OrdinalIgnoreCase) >= 0 
                || sExMsg.IndexOf("域名无法解析", StringComparison.OrdinalIgnoreCase) >= 0 || sExMsg.IndexOf("基础连接已经关闭", StringComparison.OrdinalIgnoreCase) >= 0 
                || sExMsg.IndexOf("The remote name could not be resolved", StringComparison.OrdinalIgnoreCase) >= 0 || sExMsg.IndexOf("The operation has timed out", StringComparison.OrdinalIgnoreCase) >= 0 
                || sExMsg.IndexOf("连接尝试失败", StringComparison.OrdinalIgnoreCase) >= 0 || sExMsg.IndexOf("远程主机强迫关闭了一个现有的连接", StringComparison.OrdinalIgnoreCase) >= 0
                || sExMsg.IndexOf("connection has already been closed", StringComparison.OrdinalIgnoreCase) >= 0 || sExMsg.IndexOf("unable to connect to the remote server", StringComparison.OrdinalIgnoreCase) >= 0 
                || sExMsg.IndexOf("An existing connection was forcibly closed by the remote host", StringComparison.OrdinalIgnoreCase) >= 0)
                ||
                (!string.IsNullOrEmpty(sExStack) && (sExStack.IndexOf("无法连接到远程服务器", StringComparison.OrdinalIgnoreCase) >= 0 || sExStack.IndexOf("操作超时", StringComparison.OrdinalIgnoreCase) >= 0
                || sExStack.IndexOf("域名无法解析", StringComparison.OrdinalIgnoreCase) >= 0 || sExStack.IndexOf("基础连接已经关闭", StringComparison.OrdinalIgnoreCase) >= 0
                || sExStack.IndexOf("The remote name could not be resolved", StringComparison.OrdinalIgnoreCase) >= 0 || sExStack.IndexOf("The operation has timed out", StringComparison.OrdinalIgnoreCase) >= 0
                || sExStack.IndexOf("连接尝试失败", StringComparison.OrdinalIgnoreCase) >= 0 || sExStack.IndexOf("远程主机强迫关闭了一个现有的连接", StringComparison.OrdinalIgnoreCase) >= 0 
                || sExStack.IndexOf("connection has already been closed", StringComparison.OrdinalIgnoreCase) >= 0 || sExStack.IndexOf("unable to connect to the remote server", StringComparison.OrdinalIgnoreCase) >= 0 
                || sExStack.IndexOf("An existing connection was forcibly closed by the remote host", StringComparison.OrdinalIgnoreCase) >= 0))))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Loads rows with sectionGroup Error, sectionName Taobao and del 0, once per client. A
        /// null result is queried again on the next call.
        /// </summary>
        private DataTable GetTopApiErrDt()
        {
            if (_topApiErrDt == null)
            {
                string sql = "select * from sys_sysConfig where sectionGroup={0} and sectionName={1} and del=0";
                _topApiErrDt = DbUtil.FindDtBySql(sql, "Error", "Taobao");
            }

            return _topApiErrDt;
        }

        /// <summary>
        /// Decides whether an API error must be raised, and may replace response.SubErrMsg with
        /// configured text. It returns false for a null or non-error response, and whenever the
        /// browser version is not 7 or 8; for example, versions 6 and 9 both give false.
        /// </summary>
        private bool NeedThrowTopApiException(TopResponse response)
        {
            if (response == null)
            {
                return false;
            }

            if (_ieVer <= 0)
            {
                _ieVer = HtmlUtil.GetIEVersion();
            }

            if (!response.IsError || _ieVer >= 9 || _ieVer <= 6)
            {
                return false;
            }

            DataTable dt = this.GetTopApiErrDt();

            // Without the config table, every remaining error is raised.
            if (dt == null)
            {
                return true;
            }

            string sCode = response.ErrCode;
            if (sCode == null)
            {
                sCode = "";
            }
            // Quotes are doubled so the code can sit inside the quoted DataTable.Select filter.
            sCode = sCode.Replace("'", "''");

            DataRow[] drs = dt.Select("configKey='" + sCode + "'");

            // A configured ErrCode takes priority: its configValue replaces SubErrMsg and no error
            // is raised.
            if (drs.Length > 0)
            {
                response.SubErrMsg = drs[0]["configValue"].ToString();
                return false;
            }

            // With no SubErrCode to try, the raw body is logged and the error is raised.
            if (string.IsNullOrEmpty(response.SubErrCode))
            {
                Log.WriteLog(response.Body);
                return true;
            }

            drs = dt.Select("configKey='" + response.SubErrCode.Replace("'", "''") + "'");

            if (drs.Length > 0)
            {
                string sSubMsg = drs[0]["configValue"].ToString();

                // Configured text containing "${" is a template. When the response has its own
                // SubErrMsg, that message is used instead, with one fixed word swapped for
                // another.
                if (sSubMsg.IndexOf("${") >= 0 && !string.IsNullOrEmpty(response.SubErrMsg))
                {
                    sSubMsg = response.SubErrMsg.Replace("宝贝", "商品");
                }

                response.SubErrMsg = sSubMsg;
                return false;
            }

            // Neither code is configured, so the body is logged and the error is raised.
            Log.WriteLog(response.Body);
            return true;
        }
    }
}
