/*
 * Downloads one product from the shop platform's item API and writes it into the local shop
 * tables. Begin drives everything: it reads the item id and shop from DownloadTaskDetail and
 * requests the item. It builds the sp_item entity, picture list, category, properties and SKU rows
 * through the private helpers, then upserts the product and replaces its child rows. The helpers
 * share no fields; they pass data through out and ref parameters. GetSortId must run before the
 * property tables are read, and GetLstEntSpProperty must run before GetLstEntSpSellProperty, which
 * appends to the list the first one returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Top;
using DataUtil;
using Open.Pinju.Biz;
using NetShop.OperateUtil.Pinju;

namespace NetShop.Synch
{
    /// <summary>
    /// Implements one detail step of a download task: a single remote item is fetched and mirrored
    /// into sp_item and its child tables.
    /// </summary>
    public class PinjuApiDownloadOfProductDetail : IPinjuApiDownloadDetail
    {
        #region IPinjuApiDownload 成员

        /// <summary>
        /// Must be set before Begin runs. It supplies the remote item id (the apiKey column), the
        /// shop row whose username picks the API token, ShopId, SysInfo and the TaskDetailId that
        /// is stamped with the resulting local item id.
        /// </summary>
        public IDownloadTaskDetail DownloadTaskDetail { get; set; }

        /// <summary>
        /// A null response or an error response is logged and turned into an exception. A
        /// successful response with no itemRespDatas returns without writing anything.
        /// </summary>
        public void Begin()
        {
            Open.Pinju.Request.ItemGetRequest req = new Open.Pinju.Request.ItemGetRequest();
            long iid = DownloadTaskDetail.DownloadTaskDetailEntity.GetLong("apiKey");     
            req.ItemId = iid;
            Open.Pinju.PinjuClient client = PinjuClientFactory.GetPinjuClient();
            Open.Pinju.Response.ItemGetResponse response = null;
            // The token is looked up per shop by the shop row's username, so each download runs
            // with that shop's own credentials.
            response = client.Execute<Open.Pinju.Response.ItemGetResponse>(req, PinjuClientFactory.GetShopToken(DownloadTaskDetail.Shop.GetString("username")));
            if (response == null)
            {
                NetShopEngine.ExceptionLog.WriteLog("ItemGetResponse请求失败");
                throw new Exception("请求失败");
            }
            if (!response.IsError)
            {
                // All parsing and image downloads happen here, before any database write. A
                // failure in these steps leaves the tables untouched and reaches the caller
                // without passing through the logging catch below.
                if (response.itemRespDatas != null)
                {         
                    Item item = response.itemRespDatas.item;//获取到的数据
                    int sysId = (int)DownloadTaskDetail.SysInfo;
                    IDbHelper dbhelper = DbHelperFactory.GetDbHelper();
                    IList<Entity> lstEntSysShopSort = null;
                    Dictionary<string, Pic> dicTempPictureNameAndItemImg = new Dictionary<string, Pic>();
                    //基本信息
                    Entity entSpPrd = GetPrdBaseInfoEntity(dbhelper, item, sysId, out lstEntSysShopSort, out dicTempPictureNameAndItemImg, response.ImageServer);//获取sp_item表实体数据 ,并获取生成本地图片名
                    // entSysSysSort stays null when the remote category id has no mapping. sortId
                    // is then 0, and the two property tables below are queried with sortId=0.
                    Entity entSysSysSort = null;                    
                    int sortId = GetSortId(dbhelper, sysId, Renrafen.CommonUtil.DataConvert.ToLong(item.CatetoryId), out entSysSysSort);//获取sortId
                    // dt holds the category's property values and dtProperty its property
                    // definitions. Both parsing helpers filter them in memory with
                    // DataTable.Select instead of querying per value.
                    DataTable dt =new Entity("sys_sysPropertyValue",dbhelper).FindDtByWhere("sortId={0} and del=0",sortId);
                    DataTable dtProperty = new Entity("sys_sysProperty", dbhelper).FindDtByWhere("sortId={0} and del=0", sortId);
                    List<Entity> lstEntProperty = null;
                    List<Entity> lstEntSellProperty = null;
                    //获取属性信息(除了销售属性)
                    lstEntProperty = GetLstEntSpProperty(dbhelper, item, dtProperty, dt, response.ImageServer);
                    // lstEntProperty is passed by ref because this call appends one sp_property
                    // entity for every SKU value it resolves. The combined list is inserted below.
                    lstEntSellProperty = GetLstEntSpSellProperty(dbhelper, item, sysId, dt, ref lstEntProperty);//获取销售属性和属性
                    
                    // Only the write phase is wrapped. Its exceptions are logged and rethrown, so
                    // the task still sees the failure.
                    try
                    {
                        int PrdId = 0;                        
                        // An existing product is matched by the pair (shopId, onlineKey = remote
                        // item id). That pair is what makes a repeated download update the product
                        // instead of duplicating it.
                        Entity entShopPrd = new Entity("sp_item", dbhelper).GetFirstByWhere("shopId = {0} and onlineKey = {1}", DownloadTaskDetail.ShopId, item.Id);
                        string url = response.ImageServer + item.PicUrl;
                        // For a new product both timestamps are set and the generated id is read
                        // from the inserted entity. Pictures can only be saved after that, because
                        // their rows need the id.
                        if (entShopPrd == null)
                        {
                            entSpPrd["crtDate"] = DateTime.Now;
                            entSpPrd["modifyDate"] = DateTime.Now;
                            PrdId = entSpPrd.Insert().GetInt("id");
                            TransAndSavePicture(dbhelper, PrdId, dicTempPictureNameAndItemImg, url, response.ImageServer);
                        }
                        else
                        {
                            // For an existing product the freshly built entity overwrites the row
                            // by key. The product's shop sorts, properties and sell properties are
                            // then deleted, so the inserts below replace them instead of adding to
                            // them.
                            PrdId = entShopPrd.GetInt("id");
                            entSpPrd["modifyDate"] = DateTime.Now;
                            entSpPrd.UpdateByKey(PrdId);
                            TransAndSavePicture(dbhelper, PrdId, dicTempPictureNameAndItemImg, url, response.ImageServer);
                            DbUtil.GetObjectBySql(dbhelper, "delete from sp_shopSort where itemId={0}", PrdId);
                            DbUtil.GetObjectBySql(dbhelper, "delete from sp_property where itemId={0}", PrdId);
                            DbUtil.GetObjectBySql(dbhelper, "delete from sp_sellProperty where itemId={0}", PrdId);
                        }
                        Entity ent;
                        // The description is stored HTML-decoded in a separate one-row-per-item
                        // table and is upserted by itemId.
                        Entity entItemContent = new Entity("sp_itemContent",dbhelper).GetFirstByWhere("itemId={0}",PrdId);
                        if (entItemContent == null)
                        {
                            entItemContent = new Entity("sp_itemContent", dbhelper);
                            entItemContent["itemId"]=PrdId;
                            entItemContent["content"]= System.Web.HttpUtility.HtmlDecode( item.Description);
                            entItemContent["modifyDate"]=DateTime.Now;
                            entItemContent.Insert();
                        }
                        else
                        {  
                            entItemContent["content"]= System.Web.HttpUtility.HtmlDecode( item.Description);
                            entItemContent["modifyDate"]=DateTime.Now;
                            entItemContent.UpdateByKey();
                        }

                        //插入店铺分类信息
                        ent = null;
                        // lstEntSysShopSort always holds a list, possibly empty, because
                        // GetPrdBaseInfoEntity assigns it before anything else. A product without
                        // store categories therefore gets no sp_shopSort rows.
                        foreach (Entity enttemp in lstEntSysShopSort)
                        {
                            ent = new Entity("sp_shopSort", dbhelper);
                            ent["shopId"] = DownloadTaskDetail.ShopId;
                            ent["itemId"] = PrdId;
                            ent["shopSortId"] = enttemp["id"];
                            ent["shopSort"] = enttemp["sortName"];
                            ent["modifyTime"] = DateTime.Now;
                            ent.Insert();
                        }
                        //插入系统分类信息 sp_sysSort   
                        Entity entItemSysSort = new Entity("sp_sysSort",dbhelper).GetFirstByWhere("itemId={0}",PrdId);
                        // The system category row is written only when the remote category is
                        // mapped. Otherwise an existing sp_sysSort row for this item keeps its old
                        // category.
                        if (entSysSysSort != null)
                        {
                            if (entItemSysSort == null)
                            {
                                entItemSysSort = new Entity("sp_sysSort",dbhelper);
                                entItemSysSort["itemId"]=PrdId;
                                entItemSysSort["shopId"]=DownloadTaskDetail.ShopId;
                                entItemSysSort["sysId"]=sysId;
                                entItemSysSort["sysSortId"]=sortId;
                                entItemSysSort["sysSortName"] = entSysSysSort.GetString("name");
                                entItemSysSort["sysSortPath"] = entSysSysSort.GetString("path");
                                entItemSysSort["modifyTime"] = DateTime.Now;
                                entItemSysSort.Insert();
                            }
                            else
                            { 
                                entItemSysSort["sysSortId"] = sortId;
                                entItemSysSort["sysSortName"] = entSysSysSort.GetString("name");
                                entItemSysSort["sysSortPath"] = entSysSysSort.GetString("path");
                                entItemSysSort["modifyTime"] = DateTime.Now;
                                entItemSysSort.UpdateByKey();
                            }
                        }

                        //插入属性信息
                        if (lstEntProperty != null)
                        { 
                            // These entities come from both parsing helpers, without an itemId
                            // until now. Here each one is completed with the item, shop, system
                            // and time.
                            foreach (Entity enttemp in lstEntProperty)
                            {
                                enttemp["itemId"] = PrdId;
                                enttemp["shopId"] = DownloadTaskDetail.ShopId;
                                enttemp["sysId"] = sysId;
                                enttemp["modifyTime"] = DateTime.Now;
                                enttemp.Insert();
                            }
                        }
                        //插入销售属信息
                        if (lstEntSellProperty != null)
                        { 
                            // Sell property rows already carry shopId and sysId from
                            // GetLstEntSpSellProperty, so only the item id and time are added
                            // here.
                            foreach (Entity enttemp in lstEntSellProperty)
                            {
                                enttemp["itemId"] = PrdId;
                                enttemp["modifyTime"] = DateTime.Now;
                                enttemp.Insert();
                            }
                        }
                        //更新任务详细表
                        Entity entDownloadTaskDetail = new Entity("sys_downloadTaskDetail", dbhelper).FindByKey(DownloadTaskDetail.TaskDetailId);
                        // targetId links the task detail row to the local product id. A missing
                        // task detail row is skipped without error.
                        if (entDownloadTaskDetail != null)
                        {
                            entDownloadTaskDetail["targetId"] = PrdId;
                            entDownloadTaskDetail["modifyTime"] = DateTime.Now;
                            entDownloadTaskDetail.UpdateByKey();
                        }

                    }
                    catch (Exception ex)
                    {                        
                        NetShopEngine.ExceptionLog.WriteLog(ex);
                        throw ex;
                    }
                }
            }
            else if (response.IsError)
            {
                // The platform's own error message becomes the exception text, so the caller sees
                // why the request failed.
                string errorMsg = response.Message;
                NetShopEngine.ExceptionLog.WriteLog(errorMsg);
                throw new Exception(errorMsg);
            }
        }

        /// <summary>
        /// 获取商品表（sp_item）实体数据
        /// </summary>
        /// <param name="dbHelper">连接数据库的helper</param>
        /// <param name="item">商品信息实体item</param>
        /// <param name="lstEntSysShopSort">同步的店铺分类的集合</param>
        /// <param name="dicTempPictureNameAndItemImg">key：本地图片url,value:商品图片信息</param>
        private Entity GetPrdBaseInfoEntity(IDbHelper dbhelper, Item item, int sysId,
            out IList<Entity> lstEntSysShopSort, out Dictionary<string, Pic> dicTempPictureNameAndItemImg, string imageServer)
        {
            // The out parameters are assigned first, so the caller gets a usable empty dictionary
            // and list even when the item has no pictures or store categories.
            dicTempPictureNameAndItemImg = new Dictionary<string, Pic>();
            BaseService baseService = new BaseService();
            Entity ent = new Entity("sp_item", dbhelper);
            lstEntSysShopSort = new List<Entity>();
            ent["name"] = item.Title;
            ent["sysId"] = sysId;
            ent["shopId"] = DownloadTaskDetail.ShopId;

            // Only the values 1, 2 and 3 are copied into newOrOld. Any other degree leaves the
            // column unset on the entity.
            switch (item.ItemDegree)
            {                
                case 1:
                    ent["newOrOld"] = 1;
                    break;
                case 2:
                    ent["newOrOld"] = 2;
                    break;
                case 3:
                    ent["newOrOld"] = 3;
                    break;
                default:
                    break;
            }

            // The remote data holds only location text, so the same string fills both the code and
            // the name columns for province and city.
            ent["province"] = item.Provinces;
            ent["provinceName"] = item.Provinces;

            ent["city"] = item.City;
            ent["cityName"] = item.City;           

            // The picture dictionary is filled from PicList only. If PicUrl is set but PicList is
            // null, the helper returns an empty dictionary. The main picture at PicUrl is handled
            // separately in TransAndSavePicture.
            if (item.PicList != null || !string.IsNullOrEmpty(item.PicUrl))
            {
                dicTempPictureNameAndItemImg = GetDicTempPictureNameAndItemImg(item.PicList, imageServer);
            }
            // Every downloaded product gets the same fixed sell type code 1 and its matching name.
            ent["sellType"] = "1";
            ent["sellTypeName"] = "一口价";

            ent["price"] = item.PriceByYuan;
            ent["priceRise"] = 0;
            ent["nums"] = item.CurStock;

            ent["validDate"] = item.StartTime;

            // shipWay starts as the raw freight type. The branches below may change it to 2 and
            // set the display name and template flag.
            ent["shipWay"] = item.FreightType;                    
                       
            // Freight type 1 starts as the seller-pays case with no template. A non-empty template
            // id changes it to template shipping. Any positive mail, express or EMS cost then
            // changes it again to the buyer-pays case with shipWay 2, while a shipTplId already
            // looked up stays on the entity.
            if (item.FreightType == 1 && item.FreightType != null)
            {                
                ent["shipWayName"] = "卖家承担";
                ent["useShipTpl"] = "false";
                if (!string.IsNullOrEmpty(item.FreeTemplateId))
                {
                    ent["shipWay"] = 2;
                    // The template id is matched against sys_shopShip.keys for this shop. Single
                    // quotes are doubled so the id stays a single SQL string literal inside the
                    // formatted where clause.
                    ent["shipTplId"] = new Entity("sys_shopShip").FindFirstIdByWhere(string.Format("shopId={0} and keys='{1}'", DownloadTaskDetail.ShopId, item.FreeTemplateId.Replace("'", "''")));
                    ent["shipWayName"] = "运费模板";
                    ent["useShipTpl"] = "true";
                }
                 // The three costs are converted to int for this test, so a cost that converts to
                 // 0 does not count as positive.
                 if (Renrafen.CommonUtil.DataConvert.ToInt(item.MailCosts) > 0 || Renrafen.CommonUtil.DataConvert.ToInt(item.DeliveryCosts) > 0 || Renrafen.CommonUtil.DataConvert.ToInt(item.EmsCosts) > 0)
                 {
                     ent["shipWay"] = 2;
                     ent["shipWayName"] = "买家承担";
                     ent["useShipTpl"] = "false";
                 }
            }
            else
            {
                // For any other freight type, an empty template id means the buyer pays. Otherwise
                // the template name and flag are set and the template's local id is looked up the
                // same way as above.
                if (string.IsNullOrEmpty(item.FreeTemplateId))
                {
                    ent["shipWayName"] = "买家承担";
                    ent["useShipTpl"] = "false";
       
                }
                else
                {
                    ent["shipWayName"] = "运费模板";
                    ent["useShipTpl"] = "true";
                    if (!string.IsNullOrEmpty(item.FreeTemplateId))
                    {
                        ent["shipTplId"] = new Entity("sys_shopShip").FindFirstIdByWhere(string.Format("shopId={0} and keys='{1}'", DownloadTaskDetail.ShopId, item.FreeTemplateId.Replace("'", "''")));
                    }
                }                
            }
             // The cost values are divided by 100 as decimals. For example, a MailCosts of 1500 is
             // stored as shipSlow 15.
             ent["shipSlow"] = Renrafen.CommonUtil.DataConvert.ToDecimal(item.MailCosts) / 100;
             ent["shipFast"] = Renrafen.CommonUtil.DataConvert.ToDecimal(item.DeliveryCosts) / 100;
             ent["shipEMS"] = Renrafen.CommonUtil.DataConvert.ToDecimal(item.EmsCosts) / 100;

            // Remote statuses 0 and 1 map to state 1 and onSell 1. Statuses -1 and -3 map to state
            // 0 and onSell 3, and -6 maps to state 9 and onSell 3. Any other status falls back to
            // state 0 and onSell 3.
            switch (item.Status)
            {

                case 1:
                case 0:
                    ent["state"] = 1;
                    ent["onSell"] = 1;
                    break;
                case -3:
                case -1:
                    ent["state"] = 0;
                    ent["onSell"] = 3;
                    break;
                case -6:
                    ent["state"] = 9;
                    ent["onSell"] = 3;
                    break;                
                default:
                    ent["state"] = 0;
                    ent["onSell"] = 3;
                    break;
            }
            // This records the user who is logged in when the download runs, trimmed. It throws if
            // no current login user is available.
            ent["renrafenUserName"] = NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim();
            ent["code"] = item.Code;
            ent["onlineKey"] = item.Id;
            // validDate receives StartTime as given. listTime is set only for a non-empty
            // StartTime and is re-formatted to "yyyy-MM-dd HH:mm:ss".
            if (!string.IsNullOrEmpty(item.StartTime))
            {
                ent["listTime"] = Renrafen.CommonUtil.DataConvert.ToDateTime(item.StartTime).ToString("yyyy-MM-dd HH:mm:ss");
            }
            // Both page links are built from the remote item id alone.
            ent["detailUrl"] = "http://www.pinju.com/itemReleased/" + item.Id + ".htm";
            ent["showUrl"] = "http://www.pinju.com/detail/" + item.Id + ".htm";
            ent["del"] = 0;
            // Store categories arrive as a comma-separated list of remote shop category keys. They
            // are resolved to local sys_shopSort rows of this shop that are not deleted.
            if (!string.IsNullOrEmpty(item.StoreCategories))
            {
                Entity entSysShopSort = new Entity("sys_shopSort", dbhelper);
                // Each entry is trimmed and only entries that parse as long are kept, so the IN
                // list holds bare numbers only. For example, " 12, abc,34" becomes "12,34".
                string storeCategories = string.Join(",", item.StoreCategories.Split(',').Select(s => s.Trim()).Where(s => { long n; return long.TryParse(s, out n); }).ToArray());
                string sqlWhere = "shopId={0} and isDelete=0 and keyInShop in(" + storeCategories + ")";
                lstEntSysShopSort = entSysShopSort.FindByWhere(sqlWhere, DownloadTaskDetail.ShopId);
                string tempIds = DbUtil.ConnectValuesWithChar(lstEntSysShopSort, "id", ',');
                string tempNames = DbUtil.ConnectValuesWithChar(lstEntSysShopSort, "sortName", ',');
                // The joined ids are wrapped in commas, so ids 3 and 7 are stored as ",3,7,".
                // Every id then has a comma on both sides for pattern searches. Without categories
                // both columns become empty strings.
                ent["shopSortIds"] = "," + tempIds + ",";
                ent["shopSortNames"] = tempNames;
            }
            else
            {
                ent["shopSortIds"] = ""; 
                ent["shopSortNames"] = "";
            }
            // Both synch flags are set to 1 on every downloaded product.
            ent["synchState"] = 1;
            ent["synchDetail"] = 1;
            return ent;
        }

        /// <summary>
        /// 获取商品图片信息的集合（key：本地图片url value:商品图片信息）
        /// </summary>
        /// <param name="lstItemImg">品聚下载到的当前商品的图片信息的List集合</param>
        /// <returns>图片信息的集合（key：本地图片url value:商品图片信息）</returns>
        private Dictionary<string, Pic> GetDicTempPictureNameAndItemImg(List<Pic> lstItemImg, string imageServer)
        {
            // Keys are local file paths returned by the image download and values are the remote
            // picture records. A null list or pictures without a URL yield no entries.
            Dictionary<string, Pic> dicTempPictureNameAndItemImg = new Dictionary<string, Pic>();
            if (lstItemImg == null)
            {
                return dicTempPictureNameAndItemImg;
            }
            ImageOperator imageOperator = new ImageOperator();

            string imageLocalRoute = string.Empty;
            foreach (Pic tempPic in lstItemImg)
            {
                if (!string.IsNullOrEmpty(tempPic.PicUrl))
                {
                    // Each picture is downloaded from the image server plus its relative path,
                    // with 60000 passed for both timeout arguments. An empty returned path leaves
                    // that picture out.
                    imageLocalRoute = imageOperator.DownLoadPicture(imageServer + tempPic.PicUrl, "", 60000, 60000);
                    if (!string.IsNullOrEmpty(imageLocalRoute))
                    {
                        // Dictionary.Add throws ArgumentException if the same local path is
                        // returned for two pictures.
                        dicTempPictureNameAndItemImg.Add(imageLocalRoute, tempPic);
                    }
                }
            }
            return dicTempPictureNameAndItemImg;
        }

        /// <summary>
        /// 获取分类id
        /// </summary>
        /// <param name="dbhelper">连接数据库的helper</param>
        /// <param name="sysId">平台类型Id</param>
        /// <param name="cid">线上分类Id</param>
        /// <param name="entsysSysSort">分类信息实体返回数据</param>
        /// <returns>返回sortId</returns>
        private int GetSortId(IDbHelper dbhelper, int sysId, long cid, out Entity entsysSysSort)
        {
            // Returns 0 and a null entity when no live sys_sysSort row has keys equal to the
            // remote category id for this system.
            int sortId = 0;
            entsysSysSort = new Entity("sys_sysSort", dbhelper).GetFirstByWhere("keys={0} and sysId={1} and del=0", cid, sysId);
            if (entsysSysSort == null)
            {
                return sortId;
            }
            sortId = entsysSysSort.GetInt("id");
            // Property definitions for the matched category are downloaded here. Begin reads
            // sys_sysProperty and sys_sysPropertyValue for this sortId only after this call
            // returns.
            PropertyAndValueDownload dvd = new PropertyAndValueDownload();
            dvd.DownloadPropertyInfoBySysSortId(sortId);
            return sortId;
        }


        /// <summary>
        /// 获取属性的集合（除了销售属性）
        /// </summary>
        /// <param name="dbhelper">连接数据库的helper</param>
        /// <param name="item">商品信息实体</param>
        /// <param name="dtProperty">属性信息实体返回的datatable</param>
        /// <param name="dtPropertyValue">属性值信息实体返回的datatable</param>
        /// <returns>返回属性的集合(除了销售属性)</returns>
        private List<Entity> GetLstEntSpProperty(IDbHelper dbhelper, Item item, DataTable dtProperty, DataTable dtPropertyValue, string imageServer)
        {
            // This runs in two passes. The first parses PropertyValue into property entities. The
            // second turns the item's custom SKU entries into child properties of valueType 3
            // (image) and valueType 2 (text). All returned entities still lack itemId, shopId and
            // sysId.
            List<Entity> lstEntSpProperty = new List<Entity>();
            Entity entSpProperty_Temp = null;
            //第一次属性解析
            if (!string.IsNullOrEmpty(item.PropertyValue))
            {
                // PropertyValue is a list of entries separated by "@;@". Each entry is
                // "key@:@value". For example, "20000@:@3232483@;@20001@:@#Blue" gives two entries.
                string[] strProInfo = item.PropertyValue.Split(new string[] { "@;@" }, StringSplitOptions.RemoveEmptyEntries);
                if (strProInfo.Length > 0)
                {
                    foreach (string cur_strProInfo in strProInfo)
                    {
                        string strPropertyValue = string.Empty;
                        List<string> lstSellProperty = new List<string>();
                        // The ids of sell properties in this category are collected so each result
                        // can mark isSellPro by checking its propertyId against them.
                        DataRow[] dr = dtProperty.Select("isSellPro=1");
                        foreach (DataRow t in dr)
                        {
                            lstSellProperty.Add(t["id"].ToString());
                        }
                        string[] strTempProperty = cur_strProInfo.Split(new string[] { "@:@" }, StringSplitOptions.RemoveEmptyEntries);
                        // An entry without a value part after "@:@" is skipped.
                        if (strTempProperty.Length > 1)
                        {
                            strPropertyValue = strTempProperty[1].ToString();
                            string strTempProName = string.Empty;
                            string strTempProId = string.Empty;
                            // An "@-@" separator marks a multi-value entry. Each part is looked up on its own,
                            // and parts with no matching value row are skipped.
                            if (strPropertyValue.IndexOf("@-@", StringComparison.Ordinal) >= 0)
                            {
                                string[] truePropertyValues = strPropertyValue.Split(new string[] { "@-@" }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string oneTruePropertyValue in truePropertyValues)
                                {
                                    // Each part is matched by value only. The first matching row
                                    // supplies both the name and the propertyId.
                                    DataRow[] drTemp = dtPropertyValue.Select(string.Format("value='{0}'", oneTruePropertyValue));
                                    if (drTemp.Length >= 1)
                                    {
                                        strTempProName = drTemp[0]["name"].ToString();
                                        strTempProId = drTemp[0]["propertyId"].ToString();

                                        entSpProperty_Temp = new Entity("sp_property", dbhelper);
                                        entSpProperty_Temp["propertyId"] = strTempProId;
                                        entSpProperty_Temp["value"] = oneTruePropertyValue;
                                        entSpProperty_Temp["name"] = strTempProName;
                                        entSpProperty_Temp["isSellPro"] = lstSellProperty.Contains(strTempProId);
                                        lstEntSpProperty.Add(entSpProperty_Temp);
                                    }                        
                                }

                            }
                            //第一次属性解析：解析带#的属性值
                            else if (strPropertyValue.IndexOf('#') >= 0)
                            {
                                // A value starting with '#' is free text. The property is found by
                                // its keys column matching the entry's key, and the text with its
                                // leading '#' removed becomes both value and name. For example,
                                // "20001@:@#Blue" stores "Blue".
                                DataRow[] drTemp = dtProperty.Select(string.Format("keys= {0}", strTempProperty[0]));
                                if (drTemp.Length >= 1)
                                {
                                    strTempProId = drTemp[0]["id"].ToString();
                                    entSpProperty_Temp = new Entity("sp_property", dbhelper);
                                    entSpProperty_Temp["propertyId"] = strTempProId;
                                    entSpProperty_Temp["value"] = strPropertyValue.TrimStart('#');
                                    entSpProperty_Temp["name"] = strPropertyValue.TrimStart('#');
                                    entSpProperty_Temp["isSellPro"] = lstSellProperty.Contains(strTempProId);
                                    lstEntSpProperty.Add(entSpProperty_Temp);
                                }                                
                            }
                            else
                            {
                                // A plain value is matched against live value rows. Exactly one
                                // match supplies name and propertyId directly. Several matches are
                                // resolved below by the entry's key, and no match drops the entry.
                                DataRow[] drTemp = dtPropertyValue.Select(string.Format("value='{0}' and del =0 ", strPropertyValue));
                                if (drTemp.Length == 1)
                                {
                                    strTempProName = drTemp[0]["name"].ToString();
                                    strTempProId = drTemp[0]["propertyId"].ToString();
                                    entSpProperty_Temp = new Entity("sp_property", dbhelper);
                                    entSpProperty_Temp["propertyId"] = strTempProId;
                                    entSpProperty_Temp["value"] = strPropertyValue;
                                    entSpProperty_Temp["name"] = strTempProName;
                                    entSpProperty_Temp["isSellPro"] = lstSellProperty.Contains(strTempProId);
                                    lstEntSpProperty.Add(entSpProperty_Temp);
                                }
                                else if (drTemp.Length > 1)
                                {
                                    // With more than one value row sharing this value, the
                                    // property is chosen by the entry's key, while the name still
                                    // comes from the first matching value row.
                                    DataRow[] drProId = dtProperty.Select(string.Format("keys={0}", strTempProperty[0]));
                                    if (drProId.Length >= 1)
                                    {
                                        strTempProName = drTemp[0]["name"].ToString();

                                        entSpProperty_Temp = new Entity("sp_property", dbhelper);
                                        entSpProperty_Temp["propertyId"] = drProId[0]["id"];
                                        entSpProperty_Temp["value"] = strPropertyValue;
                                        entSpProperty_Temp["name"] = strTempProName;
                                        entSpProperty_Temp["isSellPro"] =lstSellProperty.Contains(drProId[0]["id"].ToString());
                                        lstEntSpProperty.Add(entSpProperty_Temp);
                                    }
                                }                               
                            }
                        }                        
                    }
                }
               
            }

            //第二次属性解析
            Dictionary<string, string> dicCustomNumPrpStrAndValue = new Dictionary<string, string>();
            // Custom SKUs are collected per CateProValueId, keeping the first entry for each id.
            // An entry with an image is stored as "Value,ImgUrl" so the second pass can split the
            // two.
            if (item != null && item.CustomSkuList != null && item.CustomSkuList.Count > 0)
            {
                foreach (Open.Pinju.Biz.CustomSku tempCustomSku in item.CustomSkuList)
                {
                    // CateProValueId.ToString() is tested for emptiness. The real filter here is a
                    // non-empty Value.
                    if (!string.IsNullOrEmpty(tempCustomSku.CateProValueId.ToString()) && !string.IsNullOrEmpty(tempCustomSku.Value))
                    {
                        if (string.IsNullOrEmpty(tempCustomSku.ImgUrl))
                        {
                            if (!dicCustomNumPrpStrAndValue.ContainsKey(tempCustomSku.CateProValueId.ToString()))
                            {
                                dicCustomNumPrpStrAndValue.Add(tempCustomSku.CateProValueId.ToString(), tempCustomSku.Value.ToString());
                            }
                        }
                        else
                        {
                            if (!dicCustomNumPrpStrAndValue.ContainsKey(tempCustomSku.CateProValueId.ToString()))
                            {
                                dicCustomNumPrpStrAndValue.Add(tempCustomSku.CateProValueId.ToString(), tempCustomSku.Value.ToString() + "," + tempCustomSku.ImgUrl);
                            }
                        }
                    }                    
                }
            }
            if (dicCustomNumPrpStrAndValue.Count > 0)
            {
                string strTempProId = string.Empty;
                foreach (string oneNumPrpStrValue in dicCustomNumPrpStrAndValue.Keys)
                {
                    // A comma after the first character marks an entry that carries an image URL.
                    // A plain Value that itself contains a comma also takes this branch and splits
                    // into more than two parts.
                    if (dicCustomNumPrpStrAndValue[oneNumPrpStrValue].IndexOf(',') > 0)
                    {
                        string[] oneNumPrpStrValueAndInfo = dicCustomNumPrpStrAndValue[oneNumPrpStrValue].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        // The dictionary key is the CateProValueId, and it is looked up as a value
                        // in the value table. Its propertyId identifies the parent property whose
                        // children hold the custom image and text.
                        DataRow[] drpropertyValueId = dtPropertyValue.Select(string.Format("value='{0}' and del =0 ", oneNumPrpStrValue)); 
                        if (drpropertyValueId.Length >= 1)
                        {
                            strTempProId = drpropertyValueId[0]["propertyId"].ToString();
                            // The valueType 3 child of that parent and value is the image
                            // property. Its value is filled only when the stored text split into
                            // exactly two parts, Value and ImgUrl.
                            DataRow[] drTemp=dtProperty.Select(string.Format("parentId = '{0}' and parentPropertyValue = '{1}' and valueType = 3",strTempProId,oneNumPrpStrValue));
                            if (drTemp.Length > 0)
                            {
                                entSpProperty_Temp = new Entity("sp_property", dbhelper);
                                entSpProperty_Temp["propertyId"] = drTemp[0]["id"];

                                if (oneNumPrpStrValueAndInfo.Length == 2)
                                {
                                    ImageOperator imageOperator = new ImageOperator();
                                    // The image is downloaded and resized to 150 width. If the
                                    // resulting local path is empty, the remote URL is stored as
                                    // the value instead. The name always holds the remote URL.
                                    string imageLocalRoute = imageOperator.DownLoadPicture(imageServer + oneNumPrpStrValueAndInfo[1], "", 60000, 60000);
                                    imageLocalRoute = imageOperator.TransPicture(imageLocalRoute, TransPictureType.sizeByWidth150);
                                    if (!string.IsNullOrEmpty(imageLocalRoute))
                                    {
                                        entSpProperty_Temp["value"] = imageLocalRoute;
                                    }
                                    else
                                    {
                                         entSpProperty_Temp["value"] = imageServer + oneNumPrpStrValueAndInfo[1];
                                    }
                                    entSpProperty_Temp["name"] = imageServer + oneNumPrpStrValueAndInfo[1];
                                }                                
                                // Custom SKU properties are always flagged as sell properties,
                                // without checking the category's sell property list.
                                entSpProperty_Temp["isSellPro"] =1;
                                lstEntSpProperty.Add(entSpProperty_Temp);
                            
                            }

                          // The valueType 2 child receives the text part of the same entry.
                          // strTempProId still holds the parent property found above.
                          DataRow[] drTemp2=dtProperty.Select(string.Format("parentId = '{0}' and parentPropertyValue = '{1}' and valueType = 2", strTempProId, oneNumPrpStrValue));
                if (drTemp2.Length > 0)
                {
                    entSpProperty_Temp = new Entity("sp_property", dbhelper);
                    entSpProperty_Temp["propertyId"] = drTemp2[0]["id"];
                    if (oneNumPrpStrValueAndInfo.Length == 2)
                    {
                        entSpProperty_Temp["value"] = oneNumPrpStrValueAndInfo[0];
                        entSpProperty_Temp["name"] = oneNumPrpStrValueAndInfo[0];
                    }
                    entSpProperty_Temp["isSellPro"] = 1;
                    lstEntSpProperty.Add(entSpProperty_Temp);

                }
                        }

                    }
                    else
                    {
                        // An entry without an image looks up only the valueType 2 child and stores
                        // the whole Value as both value and name.
                        DataRow[] drpropertyValueId = dtPropertyValue.Select(string.Format("value='{0}' and del =0 ", oneNumPrpStrValue));
                        if (drpropertyValueId.Length >= 1)
                        {
                            strTempProId = drpropertyValueId[0]["propertyId"].ToString();
                             DataRow[] drTemp=dtProperty.Select(string.Format("parentId = '{0}' and parentPropertyValue = '{1}' and valueType = 2",strTempProId,oneNumPrpStrValue));
            
                if (drTemp.Length > 0)
                {
                    entSpProperty_Temp = new Entity("sp_property", dbhelper);
                    entSpProperty_Temp["propertyId"] = drTemp[0]["id"];
                    entSpProperty_Temp["value"] = dicCustomNumPrpStrAndValue[oneNumPrpStrValue];
                    entSpProperty_Temp["name"] = dicCustomNumPrpStrAndValue[oneNumPrpStrValue];
                    entSpProperty_Temp["isSellPro"] = 1;
                    lstEntSpProperty.Add(entSpProperty_Temp);

                }
                        }
                    }
                }
            }
            return lstEntSpProperty;
        }


        /// <summary>
        /// 获取销售属性的集合
        /// </summary>
        /// <param name="dbhelper">连接数据库的helper</param>
        /// <param name="item">商品信息的实体</param>
        /// <param name="sysId">平台类型Id</param>
        /// <param name="dtPropertyValue">属性值信息的集合</param>
        /// <param name="lstEntSpProperty">属性的集合</param>
        /// <returns>销售属性的集合lstEntSpProperty需要额外添加的，lstEntSpSellProperty销售属性集合</returns>
        private List<Entity> GetLstEntSpSellProperty(IDbHelper dbhelper, Item item, int sysId, DataTable dtPropertyValue, ref List<Entity> lstEntSpProperty)
        {
            // Each SKU becomes one sp_sellProperty entity. Every value resolved along the way is
            // also recorded once in dicValuesAndPropertyId and appended to the caller's property
            // list as a sell property.
            Dictionary<string, string> dicValuesAndPropertyId = new Dictionary<string, string>();
            List<Entity> lstEntSpSellProperty = new List<Entity>();
            Entity entSpSellPro_Temp = null;
            string strSellProInfos = string.Empty;
            if (item != null && item.SkuList != null && item.SkuList.Count > 0)
            {
                foreach (Open.Pinju.Biz.Sku tempSku in item.SkuList)
                {
                    // The string is reset per SKU, so each row describes only its own up to four
                    // sale values, joined by "|" in the order 1 to 4.
                    strSellProInfos = string.Empty;
                    if (!string.IsNullOrEmpty(tempSku.SalePv1))
                    {
                        if (string.IsNullOrEmpty(strSellProInfos))
                        {
                            strSellProInfos = GetSellProInfos(tempSku.SalePv1, dtPropertyValue, dicValuesAndPropertyId);
                        }
                    }
                    if (!string.IsNullOrEmpty(tempSku.SalePv2))
                    {
                        if (string.IsNullOrEmpty(strSellProInfos))
                        {
                            strSellProInfos = GetSellProInfos(tempSku.SalePv2, dtPropertyValue, dicValuesAndPropertyId);
                        }
                        else
                        {
                            strSellProInfos = strSellProInfos + "|" + GetSellProInfos(tempSku.SalePv2, dtPropertyValue, dicValuesAndPropertyId);
                        }
                    }
                    if (!string.IsNullOrEmpty(tempSku.SalePv3))
                    {
                        if (string.IsNullOrEmpty(strSellProInfos))
                        {
                            strSellProInfos = GetSellProInfos(tempSku.SalePv3, dtPropertyValue, dicValuesAndPropertyId);
                        }
                        else
                        {
                            strSellProInfos = strSellProInfos + "|" + GetSellProInfos(tempSku.SalePv3, dtPropertyValue, dicValuesAndPropertyId);
                        }
                    }
                    if (!string.IsNullOrEmpty(tempSku.SalePv4))
                    {
                        if (string.IsNullOrEmpty(strSellProInfos))
                        {
                            strSellProInfos = GetSellProInfos(tempSku.SalePv4, dtPropertyValue, dicValuesAndPropertyId);
                        }
                        else
                        {
                            strSellProInfos = strSellProInfos + "|" + GetSellProInfos(tempSku.SalePv4, dtPropertyValue, dicValuesAndPropertyId);
                        }
                    }

                    entSpSellPro_Temp = new Entity("sp_sellProperty", dbhelper);
                    entSpSellPro_Temp["shopId"] = DownloadTaskDetail.ShopId;
                    entSpSellPro_Temp["sysId"] = sysId;

                    // Separators left at the edges are trimmed. For example, SalePv1 "1:Red" and
                    // SalePv2 "2:XL" resolving to "5:40:Red" and "6:41:XL" give
                    // "5:40:Red|6:41:XL".
                    entSpSellPro_Temp["sellProInfos"] = strSellProInfos.Trim('|').Trim(':');
                    // The SKU price is divided by 100, the same scaling used for the shipping
                    // costs. The SKU's ItemId is stored as its code.
                    entSpSellPro_Temp["price"] = tempSku.Price / 100;
                    entSpSellPro_Temp["nums"] = tempSku.CurrentStock;
                    entSpSellPro_Temp["code"] = tempSku.ItemId;
                    lstEntSpSellProperty.Add(entSpSellPro_Temp);
                }
            }
            if (dicValuesAndPropertyId.Count > 0)
            {
                foreach (string oneValue in dicValuesAndPropertyId.Keys)
                {
                    string propertyId = string.Empty;
                    string propertyName = string.Empty;
                    // Stored text has the form "propertyId|name". A name that is an empty string
                    // leaves one part after the split, so propertyId and name both stay empty for
                    // that value.
                    string[] tempValue = dicValuesAndPropertyId[oneValue].Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    if (tempValue.Length > 1)
                    {
                        propertyId = tempValue[0].ToString();
                        propertyName = tempValue[1].ToString();
                    }
                    Entity entSpProperyt_NotIn = new Entity("sp_property", dbhelper);
                    entSpProperyt_NotIn["propertyId"] = propertyId;
                    entSpProperyt_NotIn["value"] = oneValue;
                    entSpProperyt_NotIn["name"] = propertyName;
                    entSpProperyt_NotIn["isSellPro"] = 1;
                    lstEntSpProperty.Add(entSpProperyt_NotIn);
                }
            }
            return lstEntSpSellProperty;
        }
        /// <summary>
        /// 销售属性格式化:如果有同名不同id的属性，请返回propertyId + ":" + skupId + ":" + skupName
        /// </summary>
        /// <param name="SalePv">需要格式化的属性</param>
        /// <param name="dtPropertyValue">属性值信息的集合</param>
        /// <param name="dicValuesAndPropertyId">没有查询到属性Id值的属性名</param>
        /// <returns>字符串 格式如下  如果有同名不同id的属性，请返回propertyId + ":" + skupId + ":" + skupName </returns>
        private string GetSellProInfos(string SalePv, DataTable dtPropertyValue, Dictionary<string, string> dicValuesAndPropertyId)
        {
            // SalePv has the form "something:value". Only the part after the first ':' is used,
            // matched against live value rows. A SalePv without a second part, or a value matching
            // zero or several rows, yields just ":".
            string[] salePvParts = SalePv.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            string skuName = null;
            string skuValue = null;
            string strPropertyId = null;
            string strPropertyValueId = null;
            if (salePvParts.Length > 1)
            {
                DataRow[] dr = dtPropertyValue.Select(string.Format("value='{0}' and del =0", salePvParts[1]));
                if (dr.Length == 1)
                {
                    skuName = dr[0]["name"].ToString();
                    skuValue = dr[0]["value"].ToString();
                    strPropertyId = dr[0]["propertyId"].ToString();
                    strPropertyValueId = dr[0]["id"].ToString();               
                    // Only the first sighting of each value is recorded, so a value shared by
                    // several SKUs produces a single sp_property entity.
                    if (!dicValuesAndPropertyId.ContainsKey(skuValue))
                    {
                        dicValuesAndPropertyId.Add(skuValue,strPropertyId+"|"+skuName);
                    }
                }                
            }
            // Without a name the result is "propertyId:propertyValueId". Otherwise the name is
            // appended as a third part.
            if (string.IsNullOrEmpty(skuName))
            {
                return strPropertyId + ":" + strPropertyValueId;
            }
            return strPropertyId + ":" + strPropertyValueId + ":" + skuName;
        }

        /// <summary>
        /// 转换并保存图片
        /// </summary>
        /// <param name="dbHelper">连接数据库的helper</param>
        /// <param name="prdId">商品在本系统中id</param>
        /// <param name="dicTempPictureNameAndItemImg">key：本地图片url value:商品图片信息</param>
        /// <param name="url">商品主图地址</param>
        private void TransAndSavePicture(IDbHelper dbHelper, int prdId, Dictionary<string, Pic> dicTempPictureNameAndItemImg, string url, string imageServer)
        {
            // All pictures of the product are deleted and written again, so re-downloading an item
            // replaces its picture set instead of adding to it.
            ImageOperator dic = new ImageOperator();
            string picPackageUrl = string.Empty;

            Entity entijemPicture = null;
            DbUtil.GetObjectBySql(dbHelper, "delete from sp_pictures where itemId={0}", prdId);
         
            // Gallery pictures get picIndex 1, 2, … in the dictionary's enumeration order. The
            // main picture is written last with picIndex 0.
            int index = 0;
            foreach (var item in dicTempPictureNameAndItemImg)
            {   
                index++;
                if (!string.IsNullOrEmpty(item.Key))
                {
                    // Each downloaded file is moved into the shop and product picture store as a
                    // product image. The remote URL is kept in both url and keys.
                    picPackageUrl = dic.TransPicture(item.Key, DownloadTaskDetail.ShopId, prdId, ImageType.Product, default(TransPictureType));

                    entijemPicture = new Entity("sp_pictures", dbHelper);
                    entijemPicture["ItemId"] = prdId;
                    entijemPicture["localPath"] = picPackageUrl;
                    entijemPicture["url"] = imageServer + item.Value.PicUrl;
                    entijemPicture["keys"] = imageServer + item.Value.PicUrl;
                    entijemPicture["picIndex"] = index;
                    entijemPicture.Insert();
                }
            }
            // The main picture is downloaded again from the full URL built in Begin, even when the
            // gallery already contains the same image. A failed download returns an empty path,
            // and then no main picture row is written.
            if (!string.IsNullOrEmpty(url))
            {
                 string imagePath=dic.DownLoadPicture(url, "", 60000, 60000);
                if (!string.IsNullOrEmpty(imagePath))
                {
                    picPackageUrl = dic.TransPicture(imagePath, DownloadTaskDetail.ShopId, prdId, ImageType.Product, default(TransPictureType));

                    entijemPicture = new Entity("sp_pictures", dbHelper);
                    entijemPicture["ItemId"] = prdId;
                    entijemPicture["localPath"] = picPackageUrl;
                    entijemPicture["url"] = url;
                    entijemPicture["keys"] = url;
                    entijemPicture["picIndex"] = 0;
                    entijemPicture.Insert();
                }
            }
        }
        #endregion
    }
}
