/*
 * Collects products and orders that are waiting to be uploaded to shops by querying operation
 * tables for rows whose upload state is zero or below. The LoadWaitUploadData overloads resolve
 * the operation types and shops, then pass them to LoadWaitUploadDataInternel. That method runs
 * one query per operation type through the private GetUploadDataList and wraps each row, with its
 * upload state, operation id and failure message, into the shared uploadDataList field, which
 * Count and GetAllWaitUploadData then read. Some overloads clear the field first and others append
 * to it, so the caller decides whether results build up. The public GetUploadDataList overload
 * works apart from the field: it queries many shops at once and returns display DTOs directly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using NetShopEngine;
using Renrafen.CommonUtil;
using DataUtil;

namespace NetShop.OperateUtil
{
	/// <summary>
	/// 待上传订单或商品集合
	/// </summary>
	public class WaitUploadDataCollection
	{
		/// <summary>
		/// Shared store filled by the LoadWaitUploadData path through AddWaitUploadData and read by
		/// Count and the GetAllWaitUploadData overloads; the public GetUploadDataList overload
		/// never reads or writes it.
		/// </summary>
		private IList<WaitUploadData> uploadDataList = new List<WaitUploadData>();

        public WaitUploadDataCollection()
        {
            uploadDataList.Clear();
        }

        /// <summary>
        /// Loads one operation type for one shop. No connection is passed in, so a null helper goes
        /// down to the query layer. The clearFirst flag set here is passed on by the overload
        /// it calls, so earlier results are cleared from the list.
        /// </summary>
        public void LoadWaitUploadData(DataOpeType dataOpeType, Entity shop, string mainTableIds)
        {
            ContentTypeEnum contentType = dataOpeType.ContentType;
            // The single operation type is wrapped in a one-item list because the internal loader
            // always iterates over a list of types.
            IList<DataOpeType> listDataOpeType = new List<DataOpeType>();
            listDataOpeType.Add(dataOpeType);
            LoadWaitUploadDataInternel(null, contentType, shop, listDataOpeType, true, mainTableIds);
        }

        /// <summary>
        /// Loads one operation type across several shops and appends to whatever the collection
        /// already holds, because clearFirst is false and nothing clears the field here. A null or
        /// blank id string returns at once without loading, so this overload only ever runs
        /// id-restricted queries.
        /// </summary>
        public void LoadWaitUploadData(DataOpeType dataOpeType, IList<Entity> listShop, string mainTableIds)
        {
            if (mainTableIds == null || mainTableIds.Trim().Length <= 0)
                return;

            ContentTypeEnum contentType = dataOpeType.ContentType;
            IList<DataOpeType> listDataOpeType = new List<DataOpeType>();
            listDataOpeType.Add(dataOpeType);
            // One helper is fetched and handed to every per-shop query, instead of the null passed
            // down by the single-shop overloads.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                // Shops are loaded in turn; an exception from any shop stops the loop and leaves
                // the rows of earlier shops in the list.
                for (int j = 0; j < listShop.Count; j++)
                {
                    LoadWaitUploadDataInternel(dbHelper, contentType, listShop[j], listDataOpeType, false, mainTableIds);
                }
                
            }
            catch (Exception e)
            {
                // Errors are written to the exception log and then rethrown, so the caller still
                // sees the failure.
                ExceptionLog.WriteLog(e, null);
                throw e;
            }
        }

        /// <summary>
        /// Loads, for one shop, every upload operation type that DataOpeTypeGetter lists for the
        /// content type, clearing the list first; a null mainTableIds adds no id restriction.
        /// </summary>
        public void LoadWaitUploadData(ContentTypeEnum contentType, Entity shop, string mainTableIds)
        {
            IList<DataOpeType> listDataOpeType = DataOpeTypeGetter.GetList(contentType, OpeTypeEnum.Upload);
            LoadWaitUploadDataInternel(null, contentType, shop, listDataOpeType, true, mainTableIds);
        }

        /// <summary>
        /// Empty or null inputs throw before the list changes. The list is cleared once here and
        /// the inner calls append, so the result is the union over all content types and shops.
        /// </summary>
        public void LoadWaitUploadData(IList<ContentTypeEnum> listContentType, IList<Entity> listShop, string mainTableIds)
        {
            if (listContentType == null || listContentType.Count <= 0)
                throw new Exception("请传入有效的上传数据类型");
            if (listShop == null || listShop.Count <= 0)
                throw new Exception("请传入有效的网店信息");

            uploadDataList.Clear();
            ContentTypeEnum contentType;
            IList<DataOpeType> listDataOpeType = null;

            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                // Outer loop over content types, inner loop over shops: with 2 content types and 3
                // shops the internal loader runs 6 times, and each run issues one query per
                // operation type.
                for (int i = 0; i < listContentType.Count; i++)
                {
                    contentType = listContentType[i];
                    listDataOpeType = DataOpeTypeGetter.GetList(contentType, OpeTypeEnum.Upload);
                    for (int j = 0; j < listShop.Count; j++)
                    {
                        LoadWaitUploadDataInternel(dbHelper, contentType, listShop[j], listDataOpeType, false, mainTableIds);
                    }
                }
                
            }
            catch (Exception e)
            {
                ExceptionLog.WriteLog(e, null);
                throw e;
            }
        }

        /// <summary>
        /// Works like the content-type overload, but each DTO carries its own operation-type list,
        /// and dataName is passed down as a contains filter on product name or order code.
        /// </summary>
        public void LoadWaitUploadData(IList<UplaodTypeDTO> UplaodTypeDTO,string dataName, IList<Entity> listShop, string mainTableIds)
        {
            if (UplaodTypeDTO == null || UplaodTypeDTO.Count <= 0)
                throw new Exception("请传入有效的上传数据类型");
            if (listShop == null || listShop.Count <= 0)
                throw new Exception("请传入有效的网店信息");

            uploadDataList.Clear();
            ContentTypeEnum contentType;
            IList<DataOpeType> listDataOpeType = null;

            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                foreach (var item in UplaodTypeDTO)
                {
                    contentType = item.ContentType;
                    listDataOpeType = item.ListDataOpeType;
                    for (int j = 0; j < listShop.Count; j++)
                    {
                        LoadWaitUploadDataInternel(dbHelper, contentType, dataName, listShop[j], listDataOpeType, false, mainTableIds);
                    }
                }

            }
            catch (Exception e)
            {
                ExceptionLog.WriteLog(e, null);
                throw e;
            }
        }


        /// <summary>
        /// Forwards with a null dataName, so the queries get no name filter.
        /// </summary>
        private void LoadWaitUploadDataInternel(IDbHelper dbHelper, ContentTypeEnum contentType, Entity shop, IList<DataOpeType> listDataOpeType,
            bool clearFirst, string mainTableIds)
        {
            LoadWaitUploadDataInternel(dbHelper, contentType, null, shop, listDataOpeType, clearFirst, mainTableIds);
        }


        /// <summary>
        /// Invalid input throws before the list is touched; clearFirst only decides whether earlier
        /// results are dropped before this call adds its own.
        /// </summary>
        private void LoadWaitUploadDataInternel(IDbHelper dbHelper, ContentTypeEnum contentType, string dataName, Entity shop, IList<DataOpeType> listDataOpeType,
           bool clearFirst, string mainTableIds)
        {
            if (listDataOpeType == null || listDataOpeType.Count <= 0)
                throw new Exception("请传入有效的上传数据操作类型");
            if(shop == null)
                throw new Exception("请传入有效的网店信息参数");

            if (clearFirst)
                this.uploadDataList.Clear();

            DataOpeType dataOpe = null;
            // This local shadows the field of the same name, which is why the clear above uses
            // this. and why rows reach the field only through AddWaitUploadData.
            IList<Entity> uploadDataList = null;
            Entity uploadData = null;
            IList<int> initialUploadStateList = null;
            IList<int> optIdList = null;
            IList<string> uploadFailMsgList = null;

            for (int i = 0; i < listDataOpeType.Count; i++)
            {
                dataOpe = listDataOpeType[i];
                // The side lists are new for each operation type. GetUploadDataList appends one
                // state, operation id and failure message per returned row, so index j in all four
                // lists refers to the same row.
                initialUploadStateList = new List<int>();
                optIdList = new List<int>();
                uploadFailMsgList = new List<string>();
                uploadDataList = GetUploadDataList(dbHelper, contentType, dataName,dataOpe, shop, initialUploadStateList, optIdList, uploadFailMsgList, mainTableIds);
                for (int j = 0; j < uploadDataList.Count; j++)
                {
                    uploadData = uploadDataList[j];
                    // For example, the third returned row is paired with
                    // initialUploadStateList[2], optIdList[2] and uploadFailMsgList[2].
                    AddWaitUploadData(contentType, dataOpe, uploadData, shop, initialUploadStateList[j], optIdList[j], uploadFailMsgList[j]);
                }
            }
        }

        /// <summary>
        /// 获取待上传数据List
        /// </summary>
        /// <param name="contentType"></param>
        /// <param name="dataOpeType"></param>
        /// <param name="shop"></param>
        /// <param name="initialUploadStateList"></param>
        /// <param name="optIdList"></param>
        /// <returns></returns>
        private IList<Entity> GetUploadDataList(IDbHelper dbHelper, ContentTypeEnum contentType, DataOpeType dataOpeType, Entity shop, IList<int> initialUploadStateList, IList<int> optIdList, IList<string> uploadFailMsgList,string mainTableIds)
        {
            // Forwards with a null dataName, so no name condition is added.
            return GetUploadDataList(dbHelper, contentType, null, dataOpeType, shop, initialUploadStateList, optIdList, uploadFailMsgList, mainTableIds);
        }

        /// <summary>
        /// 通过固定的模式搜索待上传的数据，获取待上传的数据集合
        /// </summary>
        /// <param name="contentType"></param>
        /// <param name="dataOpeType"></param>
        /// <param name="shop"></param>
        /// <param name="initialUploadStateList"></param>
        /// <param name="optIdList"></param>
        /// <returns></returns>
        private IList<Entity> GetUploadDataList(IDbHelper dbHelper, ContentTypeEnum contentType, string dataName,DataOpeType dataOpeType, Entity shop,
            IList<int> initialUploadStateList, IList<int> optIdList, IList<string> uploadFailMsgList, string mainTableIds)
        {
            // Builds one query for the operation code, keeps only operation rows with upload state
            // zero or below, and returns the matched main-table entities while appending the
            // per-row extras to the three lists passed in. An unrecognised code leaves sql null,
            // so the result is empty and the side lists stay unchanged.
            IList<Entity> uploadDataList = new List<Entity>();

            int shopId = shop.GetInt("id");
            string sql = null;
          

            if (contentType == ContentTypeEnum.Product)
            {

                string nameFilter = null;
                // The name is passed through DbUtil.OerateSpecialChar and placed between % signs,
                // which gives a contains match; a null or empty name adds no condition.
                if (!string.IsNullOrEmpty(dataName))
                {
                    nameFilter = " and p.name like '%" + DbUtil.OerateSpecialChar(dataName) + "%'";
                }
                else
                {
                    nameFilter = "";
                }
                // The five product codes differ only in the operationType matched in
                // sp_listOperation: enlist 1, delist 2, add 3, update 4, delete 5. For example,
                // product_update for shop 12 with no name gives "... where l.operationType=4 and
                // p.shopId=12 and l.isupload<=0".
                if (dataOpeType.Code == "product_enlist")
                {
                    sql = "select p.*,l.isupload,l.id as optid,l.uploadFailMsg from sp_item p\r\n                            inner join sp_listOperation l on p.id=l.itemId where l.operationType=1 and p.shopId=" + shopId + " and l.isupload<=0" + nameFilter;
                }
                else if (dataOpeType.Code == "product_delist")
                {
                    sql = "select p.*,l.isupload,l.id as optid,l.uploadFailMsg from sp_item p\r\n                            inner join sp_listOperation l on p.id=l.itemId where l.operationType=2 and p.shopId=" + shopId + " and l.isupload<=0" + nameFilter;
                }
                else if (dataOpeType.Code == "product_add")
                {
                    sql = "select p.*,l.isupload,l.id as optid,l.uploadFailMsg from sp_item p\r\n                            inner join sp_listOperation l on p.id=l.itemId where l.operationType=3 and p.shopId=" + shopId + " and l.isupload<=0" + nameFilter;
                }
                else if (dataOpeType.Code == "product_update")
                {
                    sql = "select p.*,l.isupload,l.id as optid,l.uploadFailMsg from sp_item p\r\n                            inner join sp_listOperation l on p.id=l.itemId where l.operationType=4 and p.shopId=" + shopId + " and l.isupload<=0" + nameFilter;

                }
                else if (dataOpeType.Code == "product_delete")
                {
                    sql = "select p.*,l.isupload,l.id as optid,l.uploadFailMsg from sp_item p\r\n                            inner join sp_listOperation l on p.id=l.itemId where l.operationType=5 and p.shopId=" + shopId + " and l.isupload<=0" + nameFilter;
                }
                if (sql != null)
                {
                    // Only a null id string skips the restriction. Any other value goes through
                    // ToIdList, so "7, '8'" appends " and p.id in (7,8)", and a token that is not
                    // a number throws ArgumentException before the query runs.
                    if (mainTableIds != null)
                        sql += " and p.id in (" + ToIdList(mainTableIds) + ")";
                    // The query goes through the helper passed in, which is null when the call
                    // comes from the single-shop overloads.
                    IList<EntityCustom> productList = DbUtil.FindBySql(dbHelper, sql);
                    if (productList.Count > 0)
                    {
                        for (int i = 0; i < productList.Count; i++)
                        {
                            // Each joined row is split in two: ToEntity("sp_item") gives the
                            // product entity, while isupload, optid and uploadFailMsg come from
                            // the sp_listOperation columns aliased in the select.
                            uploadDataList.Add(productList[i].ToEntity("sp_item"));
                            initialUploadStateList.Add(productList[i].GetInt("isupload"));
                            optIdList.Add(productList[i].GetInt("optid"));
                            uploadFailMsgList.Add(productList[i].GetStringNull("uploadFailMsg"));
                        }
                    }
                }
            }
            else if (contentType == ContentTypeEnum.Order)
            {


                string nameFilter = null;
                if (!string.IsNullOrEmpty(dataName))
                {
                    nameFilter = " and o.orderCode like '%" + DbUtil.OerateSpecialChar(dataName) + "%'";
                }
                else
                {
                    nameFilter = "";
                }
                // Each order code reads a different operation table joined to bill_order: consign
                // uses bill_sendGoodsRelOrder through bill_sendGoodsOperation, memosetting uses
                // bill_remarkOperation, and ratebuyer uses bill_appraise. All three return the
                // operation row id as optid.
                if (dataOpeType.Code == "order_consign")
                {
                    sql = "select o.*,r.id as optid,r.isUpload,r.uploadFailMsg from bill_Order o,\r\n                              bill_sendGoodsOperation s, bill_sendGoodsRelOrder r where r.bill_sendGoodsOperation_id \r\n                              = s.id and r.bill_order_id = o.id and o.shopId = " + shopId + " and r.isUpload <= 0" + nameFilter;
                }
                else if (dataOpeType.Code == "order_memosetting")
                {
                    sql = "select o.*,ro.isUpload,ro.id as optid,ro.uploadFailMsg from bill_order o,\r\n                              bill_remarkOperation ro where o.id=ro.bill_order_id and o.shopId=" + shopId + " and ro.isUpload<=0" + nameFilter;
                }
                else if (dataOpeType.Code == "order_ratebuyer")
                {
                    sql = "select o.*,c.isUpload,c.id as optid,c.uploadFailMsg from bill_order o,bill_appraise c \r\n                              where o.id=c.bill_order_id and o.shopId=" + shopId + " and c.isUpload<=0" + nameFilter;
                }
                if (sql != null)
                {
                    // As in the product branch, a non-null mainTableIds restricts the query to
                    // o.id values normalised by ToIdList.
                    if (mainTableIds != null)
                        sql += " and o.id in (" + ToIdList(mainTableIds) + ")";
                    IList<EntityCustom> uploadDataCustomList = DbUtil.FindBySql(dbHelper, sql);
                    // Unlike the product branch, a null result is accepted here and yields an
                    // empty list.
                    if (uploadDataCustomList != null && uploadDataCustomList.Count > 0)
                    {
                        for (int i = 0; i < uploadDataCustomList.Count; i++)
                        {
                            uploadDataList.Add(uploadDataCustomList[i].ToEntity("bill_order"));
                            initialUploadStateList.Add(uploadDataCustomList[i].GetInt("isupload"));
                            optIdList.Add(uploadDataCustomList[i].GetInt("optid"));
                            uploadFailMsgList.Add(uploadDataCustomList[i].GetStringNull("uploadFailMsg"));
                        }
                    }
                }
            }
            return uploadDataList;
        }


        /// <summary>
        /// Returns display DTOs for several shops at once without touching the stored list. For
        /// each upload-type DTO it splits the shops by sysId, then runs at most two product
        /// queries, or one query per order operation type, each covering all matching shops through
        /// an in list. A null uploadTypeDTOList gives an empty result.
        /// </summary>
        public IList<WaitUploadDataDTO> GetUploadDataList(IList<UplaodTypeDTO> uploadTypeDTOList, IList<Entity> shopEntityList, string dataName)
        {
            IList<WaitUploadDataDTO> AuploadDataList = new List<WaitUploadDataDTO>();
            if (uploadTypeDTOList != null)
            {
                String sql = null;
                String SqlQQShopId = null;
                Dictionary<int, string> DicShops = new Dictionary<int, string>();
                Dictionary<int, string> DicQQShops = new Dictionary<int, string>();
                String strShopIds = string.Empty;
                String qqShopIds = string.Empty;
                string QQShopIds = string.Empty;
                foreach (UplaodTypeDTO disdtOne in uploadTypeDTOList)
                {
                    // All shop maps and id strings are rebuilt for each upload-type DTO, so values
                    // from the previous DTO never carry over.
                    sql = null;
                    SqlQQShopId = null;
                    DicShops = new Dictionary<int, string>();
                    DicQQShops = new Dictionary<int, string>();
                    strShopIds = string.Empty;
                    qqShopIds = string.Empty;
                    QQShopIds = string.Empty;
                    if (shopEntityList != null)
                    {
                        foreach (Entity entity in shopEntityList)
                        {
                            if (entity != null)
                            {
                                // Shops with sysId 8 go only to DicQQShops; they are queried
                                // against qq_item for products and never for orders. Every other
                                // shop goes to DicShops and strShopIds.
                                if (entity.GetInt("sysId") == 8)
                                {
                                    // A repeated shop id is added only once, so duplicates in
                                    // shopEntityList do not repeat ids in the in lists.
                                    if (!DicQQShops.ContainsKey(entity.GetInt("id")))
                                    {
                                        DicQQShops.Add(entity.GetInt("id"), entity.GetString("name"));
                                    }
                                }
                                else
                                {
                                    if (!DicShops.ContainsKey(entity.GetInt("id")))
                                    {
                                        DicShops.Add(entity.GetInt("id"), entity.GetString("name"));
                                        strShopIds += entity.GetString("id") + ",";
                                        if (entity.GetInt("sysId") != 5 && entity.GetInt("sysId") != 6) //订单备忘暂时不处理分销商
                                        {
                                            // qqShopIds, not QQShopIds, collects these ids; it
                                            // holds only shops whose sysId is not 8, 5 or 6, and
                                            // it feeds only the order_memosetting query.
                                            qqShopIds += entity.GetString("id") + ",";
                                        }
                                    }
                                }
                            }
                        }
                        // Trailing commas are trimmed so the strings can go straight into in
                        // (...); shops 3 and 9 give "3,9".
                        if (!string.IsNullOrEmpty(strShopIds))
                            strShopIds = strShopIds.TrimEnd(',');
                        if (!string.IsNullOrEmpty(qqShopIds))
                            qqShopIds = qqShopIds.TrimEnd(',');
                        if (DicQQShops.Count > 0)
                        {
                            // QQShopIds keeps its trailing comma here; the product queries strip
                            // it with Trim(',') when they build the SQL.
                            foreach (int qqShopId in DicQQShops.Keys)
                            {
                                QQShopIds += qqShopId + ",";
                            }
                        }
                    }
                    if (disdtOne.ContentType == ContentTypeEnum.Product)
                    {
                        string nameFilter = null;
                        if (!string.IsNullOrEmpty(dataName))
                        {
                            nameFilter = " and p.name like '%" + DbUtil.OerateSpecialChar(dataName) + "%'";
                        }
                        else
                        {
                            nameFilter = "";
                        }
                        // For each product code found, the loop records its operationType digit in
                        // dataPart and keeps the code and Value, so result rows can be mapped back
                        // by operationType.
                        bool blnIsHave1 = false, blnIsHave2 = false, blnIsHave3 = false, blnIsHave4 = false, blnIsHave5 = false;
                        string setting1 = null, setting2 = null, setting3 = null, setting4 = null, setting5 = null;
                        int setting1Value = 0, setting2Value = 0, setting3Value=0, setting4Value=0, setting5Value=0;
                        string dataPart = string.Empty;
                        // Example: product_add and product_delete give dataPart "3,5," and fill
                        // setting3 and setting5; codes outside the five cases are ignored.
                        foreach (DataOpeType opeOne in disdtOne.ListDataOpeType)
                        {
                            switch (opeOne.Code)
                            {
                                case "product_enlist":
                                    dataPart += "1,";
                                    setting1 = opeOne.Code;
                                    setting1Value = opeOne.Value;
                                    blnIsHave1 = true;
                                    break;
                                case "product_delist":
                                    dataPart += "2,";
                                    setting2 = opeOne.Code;
                                    setting2Value = opeOne.Value;
                                    blnIsHave2 = true;
                                    break;
                                case "product_add":
                                    dataPart += "3,";
                                    setting3 = opeOne.Code;
                                    setting3Value = opeOne.Value;
                                    blnIsHave3 = true;
                                    break;
                                case "product_update":
                                    dataPart += "4,";
                                    setting4 = opeOne.Code;
                                    setting4Value = opeOne.Value;
                                    blnIsHave4 = true;
                                    break;
                                case "product_delete":
                                    dataPart += "5,";
                                    setting5 = opeOne.Code;
                                    setting5Value = opeOne.Value;
                                    blnIsHave5 = true;
                                    break;
                            }
                        }
                        // When all five codes are present, the queries have no operationType
                        // condition. Otherwise the trimmed dataPart, for example "3,5", becomes
                        // l.operationType in (3,5). With no product code at all, neither query is
                        // built.
                        if (blnIsHave1 && blnIsHave2 && blnIsHave3 && blnIsHave4 && blnIsHave5)
                        {

                            if (!string.IsNullOrEmpty(strShopIds))
                            {

                                sql = $"select p.id,p.name,p.del,p.detailUrl,p.shopId,l.isupload,l.id as optid,l.uploadFailMsg,l.operationType,l.dataPart from sp_item p\r\n                           inner join sp_listOperation l on p.id=l.itemId where\r\n                           p.shopId in({strShopIds}) and l.isupload<=0{nameFilter}";
                            }
                            if (!string.IsNullOrEmpty(QQShopIds))
                            {

                                // The qq_item query selects skuTitle instead of name, del and
                                // detailUrl, and the name filter is rewritten to match p.skuTitle.
                                SqlQQShopId = $"select p.id,p.skuTitle,p.shopId,l.isupload,l.id as optid,l.uploadFailMsg,l.operationType,l.dataPart from qq_item p\r\n                           inner join sp_listOperation l on p.id=l.itemId where\r\n                           p.shopId in({QQShopIds.Trim(',')}) and l.isupload<=0{nameFilter.Replace("p.name", "p.skuTitle")}";
                            }
                            
                        }
                        else if (!string.IsNullOrEmpty(dataPart))
                        {
                            dataPart = dataPart.TrimEnd(',');
                            if (!string.IsNullOrEmpty(strShopIds))
                            {
                                sql = $"select p.id,p.name,p.del,p.detailUrl,p.shopId,l.isupload,l.id as optid,l.uploadFailMsg,l.operationType,l.dataPart from sp_item p\r\n                           inner join sp_listOperation l on p.id=l.itemId where l.operationType in ({dataPart}) and p.shopId in({strShopIds}) and l.isupload<=0{nameFilter}";
                            }
                            if (!string.IsNullOrEmpty(QQShopIds))
                            {
                                SqlQQShopId = $"select p.id,p.skuTitle,p.shopId,l.isupload,l.id as optid,l.uploadFailMsg,l.operationType,l.dataPart from qq_item p\r\n                           inner join sp_listOperation l on p.id=l.itemId where l.operationType in ({dataPart}) and p.shopId in({QQShopIds.Trim(',')}) and l.isupload<=0{nameFilter.Replace("p.name", "p.skuTitle")}";
                            }
                        }
                        if (sql != null)
                        {

                            // Queries in this method use DbUtil.FindDtBySql with no helper
                            // argument, unlike the loader path.
                            DataTable dtMain = DbUtil.FindDtBySql(sql);
                            if (dtMain != null)
                            {
                                foreach (DataRow drOne in dtMain.Rows)
                                {
                                    WaitUploadDataDTO dataModel = new WaitUploadDataDTO();
                                    dataModel.ShopId = DataConvert.ToInt(drOne["shopId"]);
                                    // The shop name is set only when the row's shop is in
                                    // DicShops; otherwise the DTO keeps its default.
                                    if (DicShops.ContainsKey(DataConvert.ToInt(drOne["shopId"])))
                                    {
                                        dataModel.ShopName = DicShops[DataConvert.ToInt(drOne["shopId"])];
                                    }
                                    dataModel.ContentType = (int)disdtOne.ContentType;
                                    dataModel.ContentName = "商品";
                                    string codeStr = string.Empty;
                                    int valueInt = 0;
                                    string nameStr = string.Empty;
                                    // Each row's operationType selects the code and Value stored
                                    // earlier, plus a fixed display name; a value outside 1 to 5
                                    // leaves the code empty and Value 0.
                                    switch (drOne["operationType"].ToString())
                                    {
                                        case "1":
                                            codeStr = setting1;
                                            valueInt = setting1Value;
                                            nameStr = "上架";
                                            break;
                                        case "2":
                                            codeStr = setting2;
                                            valueInt = setting2Value;
                                            nameStr = "下架";
                                            break;
                                        case "3":
                                            codeStr = setting3;
                                            valueInt = setting3Value;
                                            nameStr = "新增";
                                            break;
                                        case "4":
                                            codeStr = setting4;
                                            valueInt = setting4Value;
                                            nameStr = "编辑";
                                            break;
                                        case "5":
                                            codeStr = setting5;
                                            valueInt = setting5Value;
                                            nameStr = "删除";
                                            break;
                                    }
                                    // A row is kept when it is a delete operation (type 5) or when
                                    // its del column is neither 1 nor 2. For example, del 1 with
                                    // operationType 4 is dropped, but del 1 with operationType 5
                                    // is kept.
                                    if (drOne["operationType"].ToString() == "5" || (drOne["del"].ToString() != "1" && drOne["del"].ToString() != "2"))
                                    {
                                        dataModel.DataOperateCode = codeStr;
                                        dataModel.DataOperateValue = valueInt;
                                        dataModel.UploadEntityId = DataConvert.ToInt(drOne["id"]);
                                        dataModel.OperateId = DataConvert.ToInt(drOne["optid"]);
                                        dataModel.DetailUrl = drOne["detailUrl"].ToString();
                                        dataModel.DataName = drOne["name"].ToString();
                                        dataModel.OperateName = nameStr;
                                        dataModel.DataPart = drOne["dataPart"].ToString();
                                        AuploadDataList.Add(dataModel);
                                    }
                                }
                            }
                        }

                        // qq_item rows skip the del check and DetailUrl because those columns are
                        // not selected, and they take DataName from skuTitle.
                        if (!string.IsNullOrEmpty(SqlQQShopId))
                        {
                            DataTable dtMain = DbUtil.FindDtBySql(SqlQQShopId);
                            if (dtMain != null)
                            {
                                foreach (DataRow drOne in dtMain.Rows)
                                {
                                    WaitUploadDataDTO dataModel = new WaitUploadDataDTO();
                                    dataModel.ShopId = DataConvert.ToInt(drOne["shopId"]);
                                    if (DicQQShops.ContainsKey(DataConvert.ToInt(drOne["shopId"])))
                                    {
                                        dataModel.ShopName = DicQQShops[DataConvert.ToInt(drOne["shopId"])];
                                    }
                                    dataModel.ContentType = (int)disdtOne.ContentType;
                                    dataModel.ContentName = "商品";
                                    string codeStr = string.Empty;
                                    int valueInt = 0;
                                    string nameStr = string.Empty;
                                    switch (drOne["operationType"].ToString())
                                    {
                                        case "1":
                                            codeStr = setting1;
                                            valueInt = setting1Value;
                                            nameStr = "上架";
                                            break;
                                        case "2":
                                            codeStr = setting2;
                                            valueInt = setting2Value;
                                            nameStr = "下架";
                                            break;
                                        case "3":
                                            codeStr = setting3;
                                            valueInt = setting3Value;
                                            nameStr = "新增";
                                            break;
                                        case "4":
                                            codeStr = setting4;
                                            valueInt = setting4Value;
                                            nameStr = "编辑";
                                            break;
                                        case "5":
                                            codeStr = setting5;
                                            valueInt = setting5Value;
                                            nameStr = "删除";
                                            break;
                                    }
                                    dataModel.DataOperateCode = codeStr;
                                    dataModel.DataOperateValue = valueInt;
                                    dataModel.UploadEntityId = DataConvert.ToInt(drOne["id"]);
                                    dataModel.OperateId = DataConvert.ToInt(drOne["optid"]);
                                    dataModel.DataName = drOne["skuTitle"].ToString();
                                    dataModel.OperateName = nameStr;
                                    dataModel.DataPart = drOne["dataPart"].ToString();
                                    AuploadDataList.Add(dataModel);
                                }
                            }
                        }

                    }
                    else if (disdtOne.ContentType == ContentTypeEnum.Order)
                    {
                        string nameFilter = null;
                        if (!string.IsNullOrEmpty(dataName))
                        {
                            nameFilter = " and o.orderCode like '%" + DbUtil.OerateSpecialChar(dataName) + "%'";
                        }
                        else
                        {
                            nameFilter = "";
                        }
                        // Each order operation type runs its own query. order_consign and
                        // order_ratebuyer cover strShopIds, order_memosetting covers qqShopIds,
                        // and any other code runs nothing.
                        foreach (DataOpeType opeOne in disdtOne.ListDataOpeType)
                        {
                            sql = null;
                            switch (opeOne.Code)
                            {
                                case "order_consign":
                                    if (!string.IsNullOrEmpty(strShopIds))
                                    {
                                        sql = $"select o.id,o.orderCode,o.shopId,r.isUpload,r.id as optid,r.uploadFailMsg from bill_Order o,\r\n                              bill_sendGoodsOperation s, bill_sendGoodsRelOrder r where r.bill_sendGoodsOperation_id \r\n                              = s.id and r.bill_order_id = o.id and o.shopId in({strShopIds}) and r.isUpload <= 0{nameFilter}";
                                    }
                                    break;
                                case "order_memosetting":
                                    if (!string.IsNullOrEmpty(qqShopIds))
                                    {
                                        sql = $"select o.id,o.orderCode,o.shopId,ro.isUpload,ro.id as optid,ro.uploadFailMsg from bill_order o,\r\n                              bill_remarkOperation ro where o.id=ro.bill_order_id and o.shopId in({qqShopIds})" +
                                            $" and ro.isUpload<=0{nameFilter}";
                                    }
                                    break;
                                case "order_ratebuyer":
                                    if (!string.IsNullOrEmpty(strShopIds))
                                    {
                                        sql = $"select o.id,o.orderCode,o.shopId,c.isUpload,c.id as optid,c.uploadFailMsg from bill_order o,bill_appraise c \r\n                              where o.id=c.bill_order_id and o.shopId in({strShopIds}) and c.isUpload<=0{nameFilter}";
                                    }
                                    break;
                                default:
                                    sql = null;
                                    break;
                            }
                            if (sql != null)
                            {
                                DataTable dtMain = DbUtil.FindDtBySql(sql);
                                if (dtMain != null)
                                {
                                    foreach (DataRow drOne in dtMain.Rows)
                                    {
                                        WaitUploadDataDTO dataModel = new WaitUploadDataDTO();
                                        dataModel.ShopId = DataConvert.ToInt(drOne["shopId"]);
                                        if (DicShops.ContainsKey(DataConvert.ToInt(drOne["shopId"])))
                                        {
                                            dataModel.ShopName = DicShops[DataConvert.ToInt(drOne["shopId"])];
                                        }
                                        dataModel.ContentType = (int)disdtOne.ContentType;
                                        dataModel.ContentName = "订单";
                                        // Order DTOs take the code, Value and display name
                                        // straight from the operation type, leave DetailUrl empty
                                        // and use the order code as DataName; DataPart is not set.
                                        dataModel.DataOperateCode = opeOne.Code;
                                        dataModel.DataOperateValue = opeOne.Value;
                                        dataModel.UploadEntityId = DataConvert.ToInt(drOne["id"]);
                                        dataModel.OperateId = DataConvert.ToInt(drOne["optid"]);
                                        dataModel.DetailUrl = "";
                                        dataModel.DataName = drOne["orderCode"].ToString();
                                        dataModel.OperateName = opeOne.Name;
                                        AuploadDataList.Add(dataModel);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            return AuploadDataList;
        }

        /// <summary>
        /// Normalises a comma-separated id string. Each token is trimmed of spaces and single
        /// quotes, empty tokens are skipped, and every other token must parse as a long or an
        /// ArgumentException naming mainTableIds is thrown. Example: " 7,'08', ,9" gives "7,8,9";
        /// an input with no tokens gives an empty string.
        /// </summary>
        private static string ToIdList(string ids)
        {
            List<string> parts = new List<string>();
            foreach (string part in ids.Split(','))
            {
                string token = part.Trim().Trim('\'').Trim();
                if (token.Length == 0)
                    continue;
                long id;
                if (!long.TryParse(token, out id))
                    throw new ArgumentException("无效的数据编号: " + token, "mainTableIds");
                // The parsed value is written out instead of the raw token, so leading zeros are
                // dropped and only numbers reach the SQL text.
                parts.Add(id.ToString());
            }
            return string.Join(",", parts);
        }

        /// <summary>
        /// Forwards with a null mainTableIds, so the query has no id restriction.
        /// </summary>
        private IList<Entity> GetUploadDataList(IDbHelper dbHelper, ContentTypeEnum contentType, DataOpeType dataOpeType, Entity shop, IList<int> initialUploadStateList, IList<int> optIdList,IList<string> uploadFailMsgList)
        {
            return GetUploadDataList(dbHelper, contentType, dataOpeType, shop, initialUploadStateList, optIdList, uploadFailMsgList, null);
        }

		/// <summary>
		/// Wraps the row entity, its shop and the per-row state, operation id and failure message
		/// into a WaitUploadData and appends it to the stored list.
		/// </summary>
		private void AddWaitUploadData(ContentTypeEnum contentType, DataOpeType dataOpeType, Entity uploadData, Entity shop,int initialUploadState,int optId,string uploadFailRs)
		{
            WaitUploadData waitUploadData = new WaitUploadData(contentType, dataOpeType, uploadData, shop, initialUploadState,optId,uploadFailRs);
			uploadDataList.Add(waitUploadData);
		}

		/// <summary>
		/// Number of items currently held, across every content type and shop loaded since the last
		/// clear.
		/// </summary>
		public int Count
		{
			get
			{ 
				return uploadDataList.Count; 
			}
		}

        /// <summary>
        /// Returns, in load order, the items of one content type whose shop entity has the given
        /// id. The result is a new list, so adding to or removing from it leaves the stored list
        /// unchanged.
        /// </summary>
        public IList<WaitUploadData> GetAllWaitUploadData(ContentTypeEnum contentType, int shopId)
        {
            IList<WaitUploadData> waitUploadDataList = new List<WaitUploadData>();
            for (int i = 0; i < uploadDataList.Count; i++)
            {
                if (uploadDataList[i].ContentType == contentType && uploadDataList[i].Shop.GetInt("id")==shopId)
                {
                    waitUploadDataList.Add(uploadDataList[i]);
                }
            }
            return waitUploadDataList;
        }

        /// <summary>
        /// Same as the overload above, but filters by content type only, across all shops.
        /// </summary>
        public IList<WaitUploadData> GetAllWaitUploadData(ContentTypeEnum contentType)
        {
            IList<WaitUploadData> waitUploadDataList = new List<WaitUploadData>();
            for (int i = 0; i < uploadDataList.Count; i++)
            {
                if (uploadDataList[i].ContentType == contentType)
                {
                    waitUploadDataList.Add(uploadDataList[i]);
                }
            }
            return waitUploadDataList;
        }
        /// <summary>
        /// Copies every stored item into a new list, in load order.
        /// </summary>
        public IList<WaitUploadData> GetAllWaitUploadData()
        {
            IList<WaitUploadData> waitUploadDataList = new List<WaitUploadData>();
            for (int i = 0; i < uploadDataList.Count; i++)
            {
                waitUploadDataList.Add(uploadDataList[i]);
            }
            return waitUploadDataList;
        }
    }
}
