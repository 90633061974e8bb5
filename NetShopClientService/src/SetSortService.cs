/*
 * Builds category-mapping rows for copying products from a source platform to a target platform,
 * and saves the mappings the user picks. GetSetSortDTOList collects the distinct source categories
 * of products that lack exactly one resolved target category. For each of them it loads the source
 * sort and asks GetUserSortRel for candidate target sorts and a default. Candidates come first
 * from user-saved relations in sys_userSortRel, ranked by uploadNum, then from target sorts linked
 * to the same product sort through sys_prdSortRel. UpdateUserSortRel writes choices back, either
 * creating a relation or raising its uploadNum so it ranks higher next time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NetShop.Client.DTO;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using System.Data;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 分类设置服务
    /// </summary>
    public class SetSortService
    {
        /// <summary>
        /// 获取分类对象的属性(DataUtil封装的实体)
        /// </summary>
        /// <param name="sortId">分类Id</param>        
        /// <returns>返回对应分类Id的实体</returns>
        public Entity GetSysSortById(int sortId)
        {
            // Callers check for null, for example when GetUserSortRel leaves defaultSortId at 0.
            Entity entSysSort = new Entity("sys_sysSort").FindByKey(sortId);
            return entSysSort;
        }

        /// <summary>
        /// 获取分类设置dto
        /// </summary>
        /// <param name="sourceSysId">源平台id</param>
        /// <param name="targetSysId">目标平台id</param>
        /// <param name="dicSourcePrdIdAndShopCopyDTO">选中商品Id和对应的抓取源集合</param>
        /// <returns></returns>
        public IList<SetSortDTO> GetSetSortDTOList(int sourceSysId, int targetSysId, Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO)
        {
            // Returns null, not an empty list, when no products are given.
            if (dicSourcePrdIdAndShopCopyDTO == null || dicSourcePrdIdAndShopCopyDTO.Count <= 0)
            {
                return null;
            }
            IList<int> lstSortId = GetSortIdList(dicSourcePrdIdAndShopCopyDTO);
            // Null here means no product needs a category choice, because each already has exactly
            // one target sort.
            if (lstSortId == null || lstSortId.Count <= 0)
            {
                return null;
            }
            // Platform names are looked up once and shared by every row.
            string sourceSysName = GetSysName(sourceSysId);
            string targetSysName = GetSysName(targetSysId);
            IList<SetSortDTO> lstSetSortDTO = new List<SetSortDTO>();
            SetSortDTO setSortDTO = null;
            Entity entSysSort = null;
            int defaultSortId = 0;
            foreach (int sortId in lstSortId)
            {
                setSortDTO = new SetSortDTO();
                entSysSort = GetSysSortById(sortId);
                setSortDTO.SortId1 = sortId;
                setSortDTO.SysName1 = sourceSysName;
                if (entSysSort != null)
                {
                    setSortDTO.SortPath1 = entSysSort.GetString("path");
                    setSortDTO.SortName1 = entSysSort.GetString("name");
                }
                // A missing source sort yields a null table and a default of 0.
                setSortDTO.DtSysSort = GetUserSortRel(entSysSort, targetSysId, out defaultSortId);
                // entSysSort is reused for the target default; only its path is copied, and
                // SortName2 is not set.
                entSysSort = GetSysSortById(defaultSortId);
                setSortDTO.SortId2 = defaultSortId;
                setSortDTO.SysName2 = targetSysName;
                if (entSysSort != null)
                {
                    setSortDTO.SortPath2 = entSysSort.GetString("path");
                }
                lstSetSortDTO.Add(setSortDTO);
            }
            return lstSetSortDTO;
        }

        /// <summary>
        /// 获取选中商品的去重后源分类List
        /// </summary>
        /// <param name="dicSourcePrdIdAndShopCopyDTO">选中商品Id和对应的抓取源集合</param>
        /// <returns></returns>
        private IList<int> GetSortIdList(Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO)
        {
            IList<int> lstSortId = new List<int>();
            IList<Entity> lstEntTargetPrdSort = null;
            foreach (ShopCopyDTO shopCopyDTO in dicSourcePrdIdAndShopCopyDTO.Values)
            {
                if (shopCopyDTO != null)
                {
                    // Source categories are deduplicated, so a category already added is not
                    // looked at again for later products.
                    if (!lstSortId.Contains(shopCopyDTO.SourcePrdSortId))
                    {
                        lstEntTargetPrdSort = shopCopyDTO.LstEntTargetPrdSort;
                        // Exactly one target sort means no choice is needed; null, empty, or
                        // several target sorts put the source category on the list.
                        if (lstEntTargetPrdSort == null || lstEntTargetPrdSort.Count != 1)
                        {
                            lstSortId.Add(shopCopyDTO.SourcePrdSortId);
                        }
                    }
                }
            }
            return lstSortId;
        }

        private string GetSysName(int sysId)
        {
            Entity entSysInfo = new Entity("sys_sysInfo").FindByKey(sysId);
            if (entSysInfo == null)
            {
                // An unknown platform id gives an empty name instead of null.
                return string.Empty;
            }
            return entSysInfo.GetString("name");
        }

        /// <summary>
        /// 查询分类设置对应的用户修改关系
        /// </summary>
        /// <param name="entSysSort">原分类表实体</param>
        /// <param name="otherSysId">目标分类系统id</param>
        /// <param name="defaultSortId">out-默认关系</param>
        /// <returns>用户设置表中商品分类的名字Id</returns>
        private DataTable GetUserSortRel(Entity entSysSort, int otherSysId, out int defaultSortId)
        {
            // 0 stays the default whenever no candidate is chosen below.
            defaultSortId = 0;
            if (entSysSort == null)
            {
                return null;
            }
            // Both columns are untyped, so Name and Id hold whatever the query rows supply.
            DataTable dtSortIdName = new DataTable();
            dtSortIdName.Columns.Add(new DataColumn("Name"));
            dtSortIdName.Columns.Add(new DataColumn("Id"));
            DataRow curRow = null;
            // Ordered by uploadNum descending, so the relation saved most often comes first and
            // becomes the default.
            string sql = @"select distinct s.*,r.uploadNum from sys_sysSort s
                        inner join sys_userSortRel r on s.id=r.sortid2 
                        where r.sortid1={0} and s.sysid={1} and s.del=0 
                        order by r.uploadNum desc";
            string firstSortId = entSysSort.GetString("id");
            object[] objs = new object[] { firstSortId, otherSysId };

            // A source sort that already belongs to the target platform is its own only candidate,
            // and no query is run.
            if (entSysSort.GetInt("sysId") == otherSysId)
            {
                curRow = dtSortIdName.NewRow();
                curRow["Name"] = entSysSort.GetString("name");
                curRow["Id"] = firstSortId;
                dtSortIdName.Rows.Add(curRow);
                return dtSortIdName;
            }
            // 1.先从用户手动保存关系里面取---优先
            DataTable dt = DbUtil.FindDtBySql(sql, objs);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    curRow = dtSortIdName.NewRow();
                    curRow["Name"] = row["name"];
                    curRow["Id"] = row["id"];
                    dtSortIdName.Rows.Add(curRow);
                }
                if (dtSortIdName.Rows.Count > 0)
                {
                    // DataTable column lookup ignores case, so "id" finds the Id column.
                    defaultSortId = DataConvert.ToInt(dtSortIdName.Rows[0]["id"]);
                }
            }
            // 2.在从同一个商品分类成功关系里面取，同sysId不能重复，商品分类成功关系排除同sysId
            sql = @"select distinct s.* from sys_sysSort s
                                        inner join sys_prdSortRel r1 on s.id=r1.prdSysSortId and r1.del=0
                                        inner join sys_prdSortRel r2 on r1.prdSortId=r2.prdSortId and r2.del=0
                                        where r2.prdSysSortId={0} and r1.sysid={1}";
            // The second query finds target-platform sorts that share a product sort with the
            // source category: r2 matches the source sort and r1 the target platform.
            objs = new object[] { firstSortId, otherSysId };
            dt = DbUtil.FindDtBySql(sql, objs);
            if (dt.Rows.Count > 0)
            {
                // With no user-saved relations, the shared-product matches form the list and
                // the first of them is the default.
                if (dtSortIdName.Rows.Count <= 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        curRow = dtSortIdName.NewRow();
                        curRow["Name"] = row["name"];
                        curRow["Id"] = row["id"];
                        dtSortIdName.Rows.Add(curRow);
                    }
                    defaultSortId = DataConvert.ToInt(dt.Rows[0]["id"]);
                    return dtSortIdName;
                }
                // With user relations present, shared-product matches are appended after them,
                // skipping ids already listed; e.g. user rows 5, 9 and matches 9, 12 give 5, 9, 12
                // with default 5.
                Dictionary<int, int> dicExist = new Dictionary<int, int>();
                int sortId = 0;
                foreach (DataRow row in dtSortIdName.Rows)
                {// 先构造已存在记录--用于后面进行去重
                    sortId = DataConvert.ToInt(row["id"]);
                    // Only the key is used, to test whether an id is already listed.
                    dicExist[sortId] = DataConvert.ToInt(sortId);
                }
                foreach (DataRow row in dt.Rows)
                {
                    sortId = DataConvert.ToInt(row["id"]);
                    if (!dicExist.ContainsKey(sortId))
                    {
                        curRow = dtSortIdName.NewRow();
                        curRow["Name"] = row["name"];
                        curRow["Id"] = row["id"];
                        dtSortIdName.Rows.Add(curRow);
                    }
                }
            }
            return dtSortIdName;
        }

        /// <summary>
        /// 更新用户修改关系集合
        /// </summary>
        /// <param name="dicSortId1AndSortId2">用户修改关系集合[包含源分类Id和其他分类Id]</param>
        public void UpdateUserSortRel(Dictionary<int, int> dicSortId1AndSortId2)
        {
            // Each key is a source sort id and its value the chosen target sort id.
            if (dicSortId1AndSortId2 == null || dicSortId1AndSortId2.Count <= 0)
            {
                return;
            }
            Entity entSortRel4Up = null;
            Entity entFirst = null;
            Entity entSecond = null;
            foreach (var kvp in dicSortId1AndSortId2)
            {
                entFirst = new Entity("sys_sysSort").FindByKey(kvp.Key);
                entSecond = new Entity("sys_sysSort").FindByKey(kvp.Value);
                // A missing sort on either side ends the whole method; pairs handled earlier stay
                // saved and later pairs are skipped.
                if (entFirst == null || entSecond == null)
                {
                    return;
                }
                // An existing relation is matched on both sort ids, so each source and target pair
                // has its own counter.
                entSortRel4Up = new Entity("sys_userSortRel").GetFirstByWhere("sortId1={0} and sortId2={1}", kvp.Key, kvp.Value);
                if (entSortRel4Up == null)
                {
                    entSortRel4Up = new Entity("sys_userSortRel");
                    entSortRel4Up["Sysid1"] = entFirst["Sysid"];
                    entSortRel4Up["Sortid1"] = entFirst["Id"];
                    entSortRel4Up["Sysid2"] = entSecond["Sysid"];
                    entSortRel4Up["Sortid2"] = entSecond["Id"];
                    entSortRel4Up["Modifytime"] = DateTime.Now;
                    entSortRel4Up["Uploaduser"] = LoginOnLine.CurLoginUser.UserName.Trim();
                    entSortRel4Up["Uploadtime"] = DateTime.Now;
                    // A new relation starts unchecked, not added to the system, with an upload
                    // count of 1.
                    entSortRel4Up["Ischeck"] = 0; //设为否{是否经过平台官方审核}
                    entSortRel4Up["Checkresult"] = 0;
                    entSortRel4Up["Uploadnum"] = 1;
                    entSortRel4Up["IsAddedToSys"] = 0;
                }
                else
                {
                    entSortRel4Up["Modifytime"] = DateTime.Now;
                    // Each repeat save adds one, e.g. 3 becomes 4, which moves the relation up in
                    // GetUserSortRel's ordering.
                    entSortRel4Up["Uploadnum"] = entSortRel4Up.GetInt("Uploadnum") + 1;
                }
                // Each pair is saved on its own with no shared transaction.
                entSortRel4Up.InsertOrUpdateByKey();
            }
        }
    }
}
