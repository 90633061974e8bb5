/*
 * Pushes one stored product to the Pinju platform as a single upload task, choosing list, delist,
 * delete, add or update from the task's operation code. Begin loads the sp_item row, dispatches to
 * one private operation, and then records the outcome through ProductOperate.SaveUploadRs, passing
 * either the error message or null on success. Add and update first run CheckItemData, then build
 * a request from the item row and its related rows: shop categories, description, system category,
 * properties, sale SKUs and pictures. They send it with the token of the task's shop. Add also
 * writes the new online id, picture addresses and page links back to the local rows.
 */
using System;

using System.Collections.Generic;

using System.Text;

using System.Data;

using Open.Pinju;

using Open.Pinju.Response;

using Open.Pinju.Request;

using Open.Pinju.Biz;

//using NetShop.Model;

using Open.Pinju.Util;

using NetShop.OperateUtil.Pinju;

using NetShop.OperateUtil;

using Renrafen.CommonUtil;

using DataUtil;

using NetShopEngine;


namespace NetShop.Synch.Pinju
{
    /// <summary>
    /// Implements IPinjuApiUpload; an instance handles the one task held in UploadTask, and every
    /// method reads its ids and shop from that property.
    /// </summary>
    public class PinjuApiUploadOfProduct : IPinjuApiUpload
    {
        private readonly string localPatten = "[A-Za-z]\\:\\\\[^\\:\\?\\\"\\>\\<\\*]*\\.([Gg][Ii][Ff]|[Jj][Pp][Gg]|[Bb][Mm][Pp]|[pP][cC][xX]|[tT][iI][fF][fF]|[jJ][pP][eE][gG]|[tT][gG][aA]|[eE][xX][iI][fF]|[fF][pP][xX]|[sS][vV][gG]|[pP][sS][dD]|[cC][dD][rR]|[pP][cC][dD]|[dD][xX][fF]|[uU][fF][oO]|[eE][pP][sS]|[rR][aA][wW]|[hH][dD][rR][iI]|[aA][iI])";
        public readonly string imgPatern = @"(\<img[^\>]+\>)|(<img(.|\s)>)|(<img>)|(<img/>)";
        private readonly string srcPatern = "<img"
            + @"(.|\s)*"
            + "src="
            + @"\s*"
            + @"((""(?<url>[^""]*)"")|('(?<url>[^']*)'))";


        #region IPinjuApiUpload Members

        /// <summary>
        /// Must be set before Begin. It supplies the entity id, the operation code, the shop id and
        /// name, the operate id, and the shop entity whose "username" selects the API token.
        /// </summary>
        public IUploadTask UploadTask { get; set; }

        /// <summary>
        /// Runs the task end to end. TopApiException is rethrown without saving a result; any other
        /// failure is logged and saved as the result message, and nothing is rethrown.
        /// </summary>
        public void Begin()
        {
            // FindByKey can give null; the check sits inside the try, so a missing item ends in
            // the generic catch and is saved as a failed result like any other error.
            Entity entPrd = new Entity("sp_item").FindByKey(UploadTask.UploadEntityId);

            PinjuClient pinjuClient = PinjuClientFactory.GetPinjuClient();
            NetShop.OperateUtil.ProductOperate dataService = new ProductOperate();
            // Starts at 0. For "product_add" it is filled through AddProduct's out parameter, so
            // the value saved with the result is whatever AddProduct had assigned, even if it
            // threw afterwards.
            long numIid = 0;
            try
            {
                if (entPrd == null)
                {
                    ExceptionLog.WriteLog("未找到该商品");
                    throw new Exception("未找到该商品");
                }
                // onlineKey holds the platform item id used by enlist, delist, delete and update;
                // add ignores it and obtains a new one.
                numIid = entPrd.GetLong("onlineKey");
                switch (UploadTask.DataOperateCode)
                {
                    case "product_enlist":
                        ListingProduct(pinjuClient, numIid, entPrd);

                        break;
                    case "product_delist":
                        DelistingProduct(pinjuClient, numIid);
                        break;
                    case "product_delete":
                        DeleteProduct(pinjuClient, numIid);

                        break;
                    case "product_add":
                        // Validation runs before any request is built, so an invalid item never
                        // reaches the platform.
                        CheckItemData(entPrd);

                        AddProduct(pinjuClient, entPrd, out numIid);

                        break;
                    case "product_update":
                        CheckItemData(entPrd);
                        UpdateProduct(pinjuClient, numIid, entPrd);


                        break;
                    default:
                        ExceptionLog.WriteLog("操作类型错误");
                        throw new Exception("操作类型错误");

                }


            }


            catch (TopApiException ex)
            {
                // This exception type leaves Begin immediately, skipping both SaveUploadRs calls,
                // so the caller must handle and record it.
                throw ex;
            }

            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);

                // Stores the failure with the exception message and the current id, then returns
                // so the success save below is not also made.
                dataService.SaveUploadRs(entPrd, this.UploadTask.OperateId, this.UploadTask.ShopId, this.UploadTask.ShopName, this.UploadTask.DataOpeType, ex.Message, numIid.ToString());
                return;
            }
            // Reached only when the chosen operation returned normally; a null message marks
            // success.
            dataService.SaveUploadRs(entPrd, this.UploadTask.OperateId, this.UploadTask.ShopId, this.UploadTask.ShopName, this.UploadTask.DataOpeType, null, numIid.ToString());



        }

        /// <summary>
        /// Builds an update request for an existing item, numIid, from the same fields AddProduct
        /// uses. Pictures come from GetItemUpdatePics rather than file uploads, and nothing from
        /// the response is written back.
        /// </summary>
        private void UpdateProduct(PinjuClient pinjuClient, long numIid, Entity entPrd)
        {
            ItemUpdateRequest req = new ItemUpdateRequest();
            req.Id = numIid;
            req.Title = entPrd.GetString("name");
            req.ItemDegree = Renrafen.CommonUtil.DataConvert.ToLong(entPrd.GetString("newOrOld").Trim());
            req.Price = entPrd.GetString("price").Trim();
            req.Number = entPrd.GetString("nums");
            // shipWay, newOrOld and onSell are stored as text and converted here; each GetString
            // result is trimmed before conversion.
            req.FreightType = Renrafen.CommonUtil.DataConvert.ToInt(entPrd.GetString("shipWay").Trim());
            // With a shipping template, BuyFreightType is 1 and FreeTemplates carries the
            // template's "keys" from sys_shopShip; otherwise BuyFreightType is 2 and no template
            // is sent.
            if (Renrafen.CommonUtil.DataConvert.ToBoolean(entPrd.GetString("useShipTpl").Trim()))
            {
                req.BuyFreightType = 1;
                string key = new Entity("sys_shopShip").FindByKey(entPrd.GetString("shipTplId")).GetString("keys");
                req.FreeTemplates = key;
            }
            else
            {
                req.BuyFreightType = 2;
            }
            req.MailCosts = entPrd.GetString("shipSlow").Trim();
            req.DeliveryCosts = entPrd.GetString("shipFast").Trim();
            req.EmsCosts = entPrd.GetString("shipEMS").Trim();
            req.ReleasedType = Renrafen.CommonUtil.DataConvert.ToInt(entPrd.GetString("onSell").Trim());
            req.Code = entPrd.GetString("code").Trim();
            req.Provinces = entPrd.GetString("province").Trim();
            req.City = entPrd.GetString("city").Trim();
            // One entry per stored picture in picIndex order; see GetItemUpdatePics.
            req.Pics = GetItemUpdatePics(UploadTask.UploadEntityId);
            string shopsortIds = entPrd.GetString("shopSortIds");
            // Keeps only digits and commas, then strips edge commas, so " 3, 7,x9," becomes
            // "3,7,9". That leaves a plain id list for the IN clause below, and an empty result
            // skips the query.
            shopsortIds = System.Text.RegularExpressions.Regex.Replace(shopsortIds ?? string.Empty, "[^0-9,]", "");
            shopsortIds = shopsortIds.Trim(' ', ',');
            string skeyIdsInShop = string.Empty;
            if (!string.IsNullOrEmpty(shopsortIds))
            {
                IList<Entity> lsShopSort = new Entity("sys_shopSort").FindByWhere(string.Format("shopId={0} and isDelete=0 and id in({1})", UploadTask.ShopId, shopsortIds));
                // Maps the local shop category ids to their keyInShop values, limited to this shop
                // and to rows not deleted, joined with commas.
                skeyIdsInShop = DbUtil.ConnectValuesWithChar(lsShopSort, "keyInShop", ',', WrapCharType.None, true);
            }
            req.StoreCategories = skeyIdsInShop;
            Entity entContent = new Entity("sp_itemContent").GetFirstByWhere("itemId={0}", UploadTask.UploadEntityId);
            // Without a content row, Description is left unset.
            if (entContent != null)
            {
                string content = entContent.GetString("content");
                IList<string> lsPicture = GetContentLocalPicture(content);
                if (lsPicture.Count <= 0)
                {
                    // No local pictures were found, so the stored description is sent unchanged.
                    req.Description = content;
                }
                else
                {
                    BaseController ctler = new BaseController();
                    string isAutoUpload = ctler.GetUserConfig(UploadTask.ShopId.ToString(), "PictureMove", "autoUploadLocalPic", "true");

                    // The per-shop setting "autoUploadLocalPic" defaults to "true". When it is
                    // false, Description stays unset for content that has local pictures.
                    if (DataConvert.ToBoolean(isAutoUpload))
                    {
                        //上传本地图片到图片空间
                        IList<Bean> listRs = UploadLocalPicture(lsPicture);
                        if (listRs.Count > 0)
                        {
                            foreach (Bean bn in listRs)
                            {
                                // Each Bean maps an original image path in the content to its
                                // uploaded address; paths that failed to upload have no Bean and
                                // stay as they were.
                                content = content.Replace(bn.Name, bn.Value);
                            }
                        }
                        req.Description = content;

                        // Saving the rewritten content means later uploads find web addresses
                        // instead of local paths.
                        entContent["content"] = content;
                        entContent.UpdateByKey();
                    }
                }
            }

            //获取分类信息
            string sql = "select keys from sp_sysSort sp,sys_sysSort sys where sp.itemId={0} and sp.sysSortId=sys.id";
            // Takes the platform category key linked to this item through sp_sysSort; the scalar
            // is converted to long for CatetoryId.
            object objCatId = DbUtil.GetObjectBySql(sql, this.UploadTask.UploadEntityId);
            long catId = Renrafen.CommonUtil.DataConvert.ToLong(objCatId);
            req.CatetoryId = catId;

            //获取类目属性及属性值
            string skulist;
            // Returns the ordinary property pairs and, through skulist, the custom sale-property
            // list. This can upload images, so it may throw and abort the update.
            string pro_value = GetSpPropertyValue(out skulist, pinjuClient);
            if (!string.IsNullOrEmpty(pro_value))
            {
                req.PropertyValuePair = pro_value;
            }
            //销售属性
            string sellpro = GetSpSellProperty();
            if (!string.IsNullOrEmpty(sellpro))
            {
                req.SkuList = sellpro;
            }
            //输入类属性
            if (!string.IsNullOrEmpty(skulist))
            {
                req.CustomSkuList = skulist;
            }

            ItemUpdateResponse rsp = new ItemUpdateResponse();
            try
            {
                 // The token is looked up from the shop's "username" on every call.
                 rsp = pinjuClient.Execute<ItemUpdateResponse>(req, PinjuClientFactory.GetShopToken(this.UploadTask.Shop.GetString("username")));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            if (rsp == null)
            {
                ExceptionLog.WriteLog("ItemUpdateResponse请求失败");
                throw new Exception("请求失败");
            }

            // A platform error is logged with the raw body and raised with its message, which
            // Begin then stores as the result.
            if (rsp.IsError)
            { 
                string msg = rsp.Message;
                Log.WriteLog(rsp.Body);
                throw new Exception(msg);
            }
        }
        /// <summary>
        /// Creates the item on the platform. On success it assigns numIid the new id and writes it,
        /// the picture URLs and the page links back to local rows. numIid is 0 until the response
        /// supplies an id.
        /// </summary>
        private void AddProduct(PinjuClient pinjuClient, Entity entPrd, out long numIid)
        {
            numIid = 0;
            ItemAddRequest req = new ItemAddRequest();
            ItemRespDatas respItem = null;
            req.Title = entPrd.GetString("name");
            req.ItemDegree = Renrafen.CommonUtil.DataConvert.ToLong(entPrd.GetString("newOrOld").Trim());
            req.Price = entPrd.GetString("price").Trim();
            req.Number = entPrd.GetString("nums");

            req.FreightType = Renrafen.CommonUtil.DataConvert.ToInt(entPrd.GetString("shipWay").Trim());
            if (Renrafen.CommonUtil.DataConvert.ToBoolean(entPrd.GetString("useShipTpl").Trim()))
            {
                req.BuyFreightType = 1;
                string key = new Entity("sys_shopShip").FindByKey(entPrd.GetString("shipTplId")).GetString("keys");
                req.FreeTemplates = key;
            }
            else
            {
                req.BuyFreightType = 2;
            }
            req.MailCosts = entPrd.GetString("shipSlow").Trim();
            req.DeliveryCosts = entPrd.GetString("shipFast").Trim();
            req.EmsCosts = entPrd.GetString("shipEMS").Trim();
            req.ReleasedType = Renrafen.CommonUtil.DataConvert.ToInt(entPrd.GetString("onSell").Trim());
            req.Code = entPrd.GetString("code").Trim();
            req.Provinces = entPrd.GetString("province").Trim();
            req.City = entPrd.GetString("city").Trim();

            string shopsortIds = entPrd.GetString("shopSortIds");
            shopsortIds = System.Text.RegularExpressions.Regex.Replace(shopsortIds ?? string.Empty, "[^0-9,]", "");
            shopsortIds = shopsortIds.Trim(' ', ',');
            string skeyIdsInShop = string.Empty;
            if (!string.IsNullOrEmpty(shopsortIds))
            {
                IList<Entity> lsShopSort = new Entity("sys_shopSort").FindByWhere(string.Format("shopId={0} and isDelete=0 and id in({1})", UploadTask.ShopId, shopsortIds));
                skeyIdsInShop = DbUtil.ConnectValuesWithChar(lsShopSort, "keyInShop", ',', WrapCharType.None, true);
            }
            req.StoreCategories = skeyIdsInShop;
            //图片
            Dictionary<int, string> picDic = new Dictionary<int, string>();
            // Local picture files keyed by picIndex; the same dictionary is later compared in size
            // with the returned pictures.
            picDic = GetDicPicIndexAndFullPath(UploadTask.UploadEntityId);
            if (picDic.Count > 0)
            {
                List<FileItem> lsFileItem = new List<FileItem>();
                // Files are attached in the dictionary's enumeration order.
                foreach (int I in picDic.Keys)
                {
                    FileItem item = new FileItem(picDic[I]);
                    lsFileItem.Add(item);
                }
                req.Pics = lsFileItem;
            }
            Entity entContent = new Entity("sp_itemContent").GetFirstByWhere("itemId={0}", UploadTask.UploadEntityId);
            if (entContent != null)
            {
                string content = entContent.GetString("content");
                IList<string> lsPicture = GetContentLocalPicture(content);
                if (lsPicture.Count <= 0)
                {
                    req.Description = content;
                }
                else
                {
                    BaseController ctler = new BaseController();
                    string isAutoUpload = ctler.GetUserConfig(UploadTask.ShopId.ToString(), "PictureMove", "autoUploadLocalPic", "true");

                    if (DataConvert.ToBoolean(isAutoUpload))
                    {
                        //上传本地图片到图片空间
                        IList<Bean> listRs = UploadLocalPicture(lsPicture);
                        if (listRs.Count > 0)
                        {
                            foreach (Bean bn in listRs)
                            {
                                content = content.Replace(bn.Name, bn.Value);
                            }
                        }
                        req.Description = content;

                        entContent["content"] = content;
                        entContent.UpdateByKey();
                    }

                }
            }
            //获取分类信息
            string sql = "select keys from sp_sysSort sp,sys_sysSort sys where sp.itemId={0} and sp.sysSortId=sys.id";
            object objCatId = DbUtil.GetObjectBySql(sql, this.UploadTask.UploadEntityId);
            long catId = Renrafen.CommonUtil.DataConvert.ToLong(objCatId);
            req.CatetoryId = catId;

            //获取类目属性及属性值
            string skulist;
            string pro_value = GetSpPropertyValue(out skulist, pinjuClient);
            if (!string.IsNullOrEmpty(pro_value))
            {
                req.PropertyValuePair = pro_value;
            }
            //销售属性
            string sellpro = GetSpSellProperty();
            if (!string.IsNullOrEmpty(sellpro))
            {
                req.SkuList = sellpro;
            }
            //输入类属性
            if (!string.IsNullOrEmpty(skulist))
            {
                req.CustomSkuList = skulist;
            }

            ItemAddResponse rsp = new ItemAddResponse();
            try
            {
                rsp = pinjuClient.Execute<ItemAddResponse>(req, PinjuClientFactory.GetShopToken(this.UploadTask.Shop.GetString("username")));
            }
            catch (Exception ex)
            {

                throw ex;
            }

            if (rsp == null)
            {
                ExceptionLog.WriteLog("ItemAddResponse请求失败");
                throw new Exception("请求失败");
            }
            if (rsp.IsError)
            {
                string msg = rsp.Message;

                Log.WriteLog(rsp.Body);
                throw new Exception(msg);
               
            }
            // The response can pass the IsError check yet carry no item data; that case is raised
            // as a failed add.
            respItem = rsp.itemRespDatas;

            if (respItem == null)
            {
                ExceptionLog.WriteLog("新增商品失败");
                throw new Exception("新增商品失败");
                
            }
            if (respItem.item != null)
            {

                //失败标识
                if (respItem.item.Status == 2)
                {
                    throw new Exception("类目、类目属性、属性值任何一项不匹配、必填类目属性、销售属性没有填，请调整后再上传");
                }
                // Assigned before the picture write-back, so because numIid is an out parameter,
                // Begin keeps this id even if a later step throws.
                numIid = Renrafen.CommonUtil.DataConvert.ToLong(respItem.item.Id);

                //改图片网络地址
                List<string> pictures = new List<string>();
                if (!string.IsNullOrEmpty(respItem.item.PicUrl))
                {
                    pictures.Add(respItem.item.PicUrl);
                }
                if (respItem.item.PicList != null && respItem.item.PicList.Count > 0)
                {
                    foreach (Pic pic in respItem.item.PicList)
                    {
                        pictures.Add(pic.PicUrl);
                    }
                }
                // URLs are copied only when three counts agree: local files, returned pictures and
                // sp_pictures rows. For example, 3 files with PicUrl plus 2 PicList entries give 3
                // URLs for rows with picIndex 0, 1, 2. Any mismatch leaves the stored URLs
                // untouched.
                if (picDic.Count == pictures.Count)
                {
                    List<Entity> spPictures = new List<Entity>(new Entity("sp_pictures").FindByWhere("itemId = {0}", UploadTask.UploadEntityId));
                    // Sorting by picIndex lines row i up with returned picture i.
                    spPictures.Sort((a, b) => a.GetInt("picIndex").CompareTo(b.GetInt("picIndex")));
                    if (spPictures.Count == pictures.Count)
                    {
                        for (int i = 0; i < spPictures.Count; i++)
                        {
                            // Returned picture paths are relative, so the response's ImageServer
                            // is prefixed.
                            spPictures[i]["url"] = rsp.ImageServer + pictures[i].ToString();
                            spPictures[i].UpdateByKey();
                        }
                    }
                }



            }

            // Stores the platform id and the two page links derived from it, so later enlist,
            // delist, delete and update calls can use onlineKey.
            entPrd["onlineKey"] = numIid;
            entPrd["detailUrl"] = "http://www.pinju.com/itemReleased/" + numIid + ".htm";
            entPrd["showUrl"] = "http://www.pinju.com/detail/" + numIid + ".htm";
            entPrd.UpdateByKey();
        }

        /// <summary>
        /// Turns each sp_sellProperty row of the item into one SKU string and joins rows with
        /// "@!@". Returns null when there are no rows, so the caller leaves SkuList unset.
        /// </summary>
        private string GetSpSellProperty()
        {
            string rs = null;
            List<string> lsPros = new List<string>();
            IList<Entity> lsSellPro = new Entity("sp_sellProperty").FindByWhere("itemId={0}", UploadTask.UploadEntityId);
            if (lsSellPro != null && lsSellPro.Count > 0)
            {
                foreach (Entity entSell in lsSellPro)
                {
                    List<string> valuelist = new List<string>();
                    string skuText = string.Empty;

                    string sellproinfos = entSell.GetString("sellProInfos");
                    string price = entSell.GetString("price");
                    string nums = entSell.GetString("nums");
                    string code = entSell.GetString("code");
                    if (!string.IsNullOrEmpty(sellproinfos))
                    {
                        // sellProInfos holds "propertyId:valueId" pairs separated by "|". Each
                        // pair is resolved to the property's keys and the value's text; pairs with
                        // fewer than two parts are skipped.
                        string[] sellproinfosgroup = sellproinfos.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                        if (sellproinfosgroup.Length > 0)
                        {
                            foreach (string proes in sellproinfosgroup)
                            {

                                string[] proGroup = proes.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                                if (proGroup.Length > 1)
                                {
                                    string pro = DbUtil.GetStringBySql("select keys from sys_sysProperty where id={0}", proGroup[0]);
                                    string pro_value = DbUtil.GetStringBySql("select value from sys_sysPropertyValue where id={0}", proGroup[1]);
                                    valuelist.Add(pro + ":" + pro_value);
                                }
                            }
                        }
                    }
                    if (valuelist.Count > 0)
                    {
                        // Numbering starts at 1. For example, pairs "5:12|6:30" with price 9.9,
                        // nums 10 and code A1 give
                        // "salePv1=K5:V12,salePv2=K6:V30,skuPrice=9.9,oriStock=10,sellerCode=A1",
                        // where K and V stand for the looked-up text.
                        for (int i = 1; i <= valuelist.Count; i++)
                        {
                            skuText = skuText + "salePv" + i + "=" + valuelist[i - 1].ToString() + ",";
                        }
                    }
                    if (!string.IsNullOrEmpty(price))
                    {
                        skuText = skuText + "skuPrice=" + price + ",";
                    }
                    if (!string.IsNullOrEmpty(nums))
                    {
                        skuText = skuText + "oriStock=" + nums + ",";
                    }
                    if (!string.IsNullOrEmpty(code))
                    {
                        skuText = skuText + "sellerCode=" + code;
                    }
                    // Trimming drops the trailing comma left when code is empty; a row with no
                    // data at all still adds an empty string.
                    lsPros.Add(skuText.Trim(','));
                }
            }
            if (lsPros.Count > 0)
            {
                foreach (string pro in lsPros)
                {
                    if (rs == null)
                    {
                        rs = pro;
                    }
                    else
                    {
                        rs = rs + "@!@" + pro;
                    }
                }
            }
            return rs;
        }

        private string GetSpPropertyValue(out string customSkulist, PinjuClient pinjuClient)
        {
            customSkulist = null;

            string pro_value = string.Empty;
            Dictionary<int, string> dicProvalue = new Dictionary<int, string>();
            Dictionary<string, string> customproInfo = new Dictionary<string, string>();

            int catProId = 0;
            string value = string.Empty;

            string name = string.Empty;
            EntityCustom eCustom = new EntityCustom();
            IList<EntityCustom> ls = eCustom.FindBySql("select p.name,sp.keys,sp.parentId,sp.valueType,sp.parentProValueId,sp.parentPropertyValue,p.propertyId,p.isSellPro,p.value from sp_property p,sys_sysProperty sp where itemId={0} and p.propertyId=sp.id order by isSellPro desc", UploadTask.UploadEntityId);
            if (ls != null && ls.Count > 0)
            {
                foreach (EntityCustom en in ls)
                {
                    // The property's "keys" column is the platform property id used as the
                    // grouping key.
                    catProId = en.GetInt("keys");
                    value = en.GetString("value");
                    name = en.GetString("name");
                    string parentProValueId = en.GetString("parentPropertyValue");
                    if (!en.GetBoolean("isSellPro"))
                    {
                        // valueType below 2 allows several values per property, joined with "@-@";
                        // for example values a and b under key 10 give "10@:@a@-@b".
                        if (en.GetInt("valueType") < 2)
                        {
                            if (dicProvalue.ContainsKey(catProId))
                            {
                                dicProvalue[catProId] = dicProvalue[catProId] + "@-@" + value.ToString();
                            }
                            else
                            {
                                dicProvalue.Add(catProId, value.ToString());
                            }
                        }
                        else if (en.GetInt("valueType") == 2)
                        {

                            // valueType 2 keeps only the first value seen for a property and marks
                            // it with a leading "#", for example "20@:@#x".
                            if (!dicProvalue.ContainsKey(catProId))
                            {
                                dicProvalue.Add(catProId, "#" + value);
                            }

                        }

                    }
                    else//自定义属性
                    {
                        if (en.GetInt("valueType") == 2)
                        {
                            // Sale values are grouped by property id plus parent value id, so each
                            // parent value gets its own entry.
                            string ckey1 = "categoryPropertyId=" + catProId + ",cateProValueId=" + parentProValueId;
                            string nameValue = "value=" + value;
                            if (!customproInfo.ContainsKey(ckey1))
                            {
                                customproInfo.Add(ckey1, nameValue);
                            }
                            else
                            {
                                // Later text values are placed in front, so A then B gives
                                // "value=B,value=A".
                                customproInfo[ckey1] = nameValue + "," + customproInfo[ckey1];
                            }
                        }
                        else if (en.GetInt("valueType") == 3)
                        {
                            string picUrl = null;
                            string ckey2 = "categoryPropertyId=" + catProId + ",cateProValueId=" + parentProValueId;

                            if (!string.IsNullOrEmpty(value))
                            {
                                // A name holding "http" (IndexOf("http") > 0) is used directly as
                                // the image address. Otherwise the stored file under the current
                                // domain directory is uploaded, which is a live call that can
                                // throw.
                                if (!string.IsNullOrEmpty(name) && name.IndexOf("http") > 0)
                                {
                                    picUrl = name;
                                }
                                else
                                {
                                    picUrl = GetPinjuImgUrl(AppConfig.CurrentDomainDirectory + value, pinjuClient);
                                }
                            }
                            // An empty value or a failed lookup yields no imgUrl for this row.
                            if (!string.IsNullOrEmpty(picUrl))
                            {
                                string url = "imgUrl=" + picUrl;
                                if (!customproInfo.ContainsKey(ckey2))
                                {
                                    customproInfo.Add(ckey2, url);
                                }
                                else
                                {
                                    customproInfo[ckey2] = customproInfo[ckey2] + "," + url;
                                }
                            }

                        }
                    }
                }
            }
            if (dicProvalue.Count > 0)
            {
                foreach (int i in dicProvalue.Keys)
                {
                    if (string.IsNullOrEmpty(pro_value))
                    {
                        // The first entry has no leading separator; each later one is prefixed
                        // with "@;@".
                        pro_value = pro_value + i + "@:@" + dicProvalue[i];
                    }
                    else
                    {
                        pro_value = pro_value + "@;@" + i + "@:@" + dicProvalue[i];
                    }
                }
            }
            if (customproInfo.Count > 0)
            {
                foreach (string custonPro in customproInfo.Keys)
                {
                    if (string.IsNullOrEmpty(customSkulist))
                    {
                        customSkulist = customSkulist + custonPro + "," + customproInfo[custonPro];
                    }
                    else
                    {
                        customSkulist = customSkulist + "@!@" + custonPro + "," + customproInfo[custonPro];
                    }
                }
            }

            return pro_value;
        }

        /// <summary>
        /// Uploads one local file as an item image and returns the first returned address, or null
        /// when the response lists no images. Null and error responses throw.
        /// </summary>
        private string GetPinjuImgUrl(string localUrl, PinjuClient pinjuClient)
        {
            ItemImgUploadRequest imgReq = new ItemImgUploadRequest();
            imgReq.FileName = "";
            FileItem fileItem = new FileItem(localUrl);
            imgReq.FielItem = fileItem;
           
            ItemImgUploadResponse imgRes = null;
            try
            {
                imgRes = pinjuClient.Execute<ItemImgUploadResponse>(imgReq, PinjuClientFactory.GetShopToken(this.UploadTask.Shop.GetString("username")));
            }
            catch (Exception ex)
            {

                throw ex;
            }

            if (imgRes == null)
            {

                ExceptionLog.WriteLog("ItemAddResponse请求失败");
                throw new Exception("请求失败");
            }
            if (imgRes.IsError)
            {
                string msg = imgRes.Message;

                Log.WriteLog(imgRes.Body);
                throw (new Exception(msg));
               
            }
            if (imgRes.imageList != null && imgRes.imageList.Count > 0)
            {
               
                return imgRes.imageList[0].ImageUrl;
            }
            return null;
        }
        /// <summary>
        /// Uploads each local image path to the shop's photo space and returns path-to-URL pairs
        /// for the uploads that succeeded. Any path that cannot be read or uploaded is left out
        /// without an error.
        /// </summary>
        private IList<Bean> UploadLocalPicture(IList<string> listPicture)
        {

            IList<Bean> rs = new List<Bean>();
            BaseController ctler = new BaseController();
            // The per-shop "StoreSort" setting, default "0", picks the photo-space category passed
            // with every upload.
            string str = DataConvert.ToString(ctler.GetUserConfig(UploadTask.ShopId.ToString(), "PictureMove", "StoreSort", "0"));
            foreach (string path in listPicture)
            {


                string fileName = ChangeUrl(path).Replace("%20", " ");


                OperateUtil.PhotoSpaceService.PhotoService dataService = NetShop.OperateUtil.WebServiceFactory.PhotoService;
                byte[] pictureBytes = null;
                string strExName = string.Empty;
                try
                {

                    // A read failure leaves pictureBytes null, so this path is skipped.
                    pictureBytes = System.IO.File.ReadAllBytes(fileName);
                    strExName = System.IO.Path.GetExtension(fileName);

                }
                catch (Exception)
                {


                }
                if (pictureBytes != null)
                {

                    try
                    {

                        System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();

                        string tbSource = dataService.AddUserLocalPicture(LoginOnLine.CurLoginUser.Sequence, DataConvert.ToInt(str), pictureBytes, null, strExName);


                        xmldoc.LoadXml(tbSource);
                        // The service replies with XML; isSuccess, newPicUrl and error are read by
                        // node name anywhere in the document.
                        bool isSuccess = DataConvert.ToBoolean(xmldoc.SelectSingleNode("//isSuccess").InnerText);
                        string picUrl = xmldoc.SelectSingleNode("//newPicUrl").InnerText;
                        string error = xmldoc.SelectSingleNode("//error").InnerText;


                        // j counts failed retries, so the upload is attempted at most four times:
                        // once here and up to three more in the loop.
                        int j = 0;

                        //上传商品图片 失败时，尝试3 

                        //尝试上传

                        while (!isSuccess && j < 3)
                        {

                            xmldoc.RemoveAll();
                            xmldoc.LoadXml(dataService.AddUserLocalPicture(LoginOnLine.CurLoginUser.Sequence, DataConvert.ToInt(str), pictureBytes, null, strExName));

                            isSuccess = DataConvert.ToBoolean(xmldoc.SelectSingleNode("//isSuccess").InnerText);
                            picUrl = xmldoc.SelectSingleNode("//newPicUrl").InnerText;
                            if (!isSuccess)
                            {
                                j++;
                            }


                        }
                        // Name keeps the original path rather than the converted file name,
                        // because the caller replaces that exact text in the description.
                        if (isSuccess)
                        {
                            //替换描述
                            rs.Add(new Bean()
                            {
                                Name = path,
                                Value = picUrl
                            }); ;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    catch
                    {

                    }
                }
            }
            return rs;
        }

        /// <summary>
        /// Deletes the platform item numIid. Besides null and IsError responses, it raises when the
        /// per-item result for this id has a message without the success text.
        /// </summary>
        private void DeleteProduct(PinjuClient pinjuClient, long numIid)
        {
            ItemUpdateDeleteRequest req = new ItemUpdateDeleteRequest();
            req.ItemId = numIid;

            ItemUpdateDeleteResponse rsp = pinjuClient.Execute<ItemUpdateDeleteResponse>(req, PinjuClientFactory.GetShopToken(this.UploadTask.Shop.GetString("username")));

            if (rsp == null)
            {
                ExceptionLog.WriteLog("ItemUpdateDeleteResponse请求失败");
                throw new Exception("请求失败");
            }
            if (rsp.IsError)
            {
                string msg = rsp.Message;
                ExceptionLog.WriteLog(msg);
                throw (new Exception(msg));
            }
            if (rsp.orderRespDatasList != null)
            {
                foreach (ItemResultMsg ms in rsp.orderRespDatasList)
                {
                    // Entries for other ids and empty messages count as success.
                    if (ms.Id == numIid &&
                        !string.IsNullOrEmpty(ms.ResultMsg) &&
                        ms.ResultMsg.IndexOf("成功") < 0)
                    {
                        ExceptionLog.WriteLog(ms.ResultMsg);
                        throw (new Exception(ms.ResultMsg));
                    }
                }
            }


        }

        /// <summary>
        /// Takes the item off sale, with the same response checks as DeleteProduct.
        /// </summary>
        private void DelistingProduct(PinjuClient pinjuClient, long numIid)
        {
            ItemUpdateDelistingRequest req = new ItemUpdateDelistingRequest();
            req.Ids = numIid;

            ItemUpdateDelistingResponse rsp = pinjuClient.Execute<ItemUpdateDelistingResponse>(req, PinjuClientFactory.GetShopToken(this.UploadTask.Shop.GetString("username")));

            if (rsp == null)
            {
                ExceptionLog.WriteLog("ItemUpdateDelistingResponse请求失败");
                throw new Exception("请求失败");
            }
            if (rsp.IsError)
            {
                string msg = rsp.Message;
                ExceptionLog.WriteLog(msg);
                throw (new Exception(msg));
            }
            if (rsp.orderRespDatasList != null)
            {
                foreach (ItemResultMsg ms in rsp.orderRespDatasList)
                {
                    if (ms.Id == numIid &&
                        !string.IsNullOrEmpty(ms.ResultMsg) &&
                        ms.ResultMsg.IndexOf("成功") < 0)
                    {
                        ExceptionLog.WriteLog(ms.ResultMsg);
                        throw (new Exception(ms.ResultMsg));
                    }
                }
            }

        }
        /// <summary>
        /// Puts the item on sale, with the same response checks as DeleteProduct; entPrd is passed
        /// but not read.
        /// </summary>
        private void ListingProduct(PinjuClient pinjuClient, long numIid, Entity entPrd)
        {
            ItemUpdateListingRequest req = new ItemUpdateListingRequest();
            req.Ids = numIid;

            ItemUpdateListingResponse rsp = pinjuClient.Execute<ItemUpdateListingResponse>(req, PinjuClientFactory.GetShopToken(this.UploadTask.Shop.GetString("username")));

            if (rsp == null)
            {

                ExceptionLog.WriteLog("ItemUpdateListingResponse请求失败");
                throw new Exception("请求失败");

            }

            if (rsp.IsError)
            {
                string msg = rsp.Message;
                ExceptionLog.WriteLog(msg);
                throw (new Exception(msg));
            }
            if (rsp.orderRespDatasList != null)
            {
                foreach (ItemResultMsg ms in rsp.orderRespDatasList)
                {
                    if (ms.Id == numIid&&
                        !string.IsNullOrEmpty(ms.ResultMsg)&&
                        ms.ResultMsg.IndexOf("成功")<0)
                    {
                        ExceptionLog.WriteLog(ms.ResultMsg);
                        throw (new Exception(ms.ResultMsg));
                    }
                }
            }

        }
        /// <summary>
        /// Runs the shop's validator, chosen by the shop's sysId, on the item, its pictures and its
        /// description. A non-empty message is logged and thrown, and Begin saves it as the result.
        /// </summary>
        public void CheckItemData(Entity sp_item)
        {
            string errMsg = null;

            Common.ICheckProduct check = Common.CheckProductFactory.GetCheckProduct(this.UploadTask.Shop.GetInt("sysId"));

            string itemContent = null;
            // A missing content row passes a null description to the validator.
            Entity entContent = new Entity("sp_itemContent").GetFirstByWhere("itemId=" + UploadTask.UploadEntityId);
            if (entContent != null)
            {
                itemContent = entContent.GetString("content");
            }
            Dictionary<int, string> dicPics = new Dictionary<int, string>();
            dicPics = GetDicPicIndexAndFullPath(UploadTask.UploadEntityId);
            errMsg = check.CheckAll(sp_item, dicPics, itemContent, ",");
            if (!string.IsNullOrEmpty(errMsg))
            {
                ExceptionLog.WriteLog(errMsg);
                throw new Exception(errMsg);
            }
        }
        /// <summary>
        /// Maps picIndex to the full local file path, building each path as the current domain
        /// directory plus "\" plus LocalPath. For a repeated picIndex only the first row is kept.
        /// </summary>
        private Dictionary<int, string> GetDicPicIndexAndFullPath(int itemId)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            string sql = "select picIndex,LocalPath from sp_pictures where itemId ={0} ORDER BY picIndex ";

            DataTable dtTemp = DbUtil.FindDtBySql(sql, itemId);
            foreach (DataRow dr in dtTemp.Rows)
            {
                int picIndex = DataConvert.ToInt(dr["picIndex"]);
                if (!dic.ContainsKey(picIndex))
                {
                    dic.Add(picIndex, AppConfig.CurrentDomainDirectory + "\\" + DataConvert.ToString(dr["LocalPath"]));
                }
            }
            return dic;
        }
        /// <summary>
        /// Returns one entry per stored picture in picIndex order. Rows flagged isModify carry
        /// their local file path with NeedUpdate true, and the rest get NeedUpdate false with an
        /// empty path.
        /// </summary>
        private IList<ItemUpdatePic> GetItemUpdatePics(int itemId)
        {
            List<ItemUpdatePic> lsRs = new List<ItemUpdatePic>();
            string sql = "select picIndex,localPath ,url,isModify from sp_pictures where itemId ={0} ORDER BY picIndex ";

            DataTable dtTemp = DbUtil.FindDtBySql(sql, itemId);
            foreach (DataRow dr in dtTemp.Rows)
            {
                bool isModify = DataConvert.ToBoolean(dr["isModify"]);

                string url = DataConvert.ToString(dr["url"]);
                string localPath = AppConfig.CurrentDomainDirectory + "\\" + DataConvert.ToString(dr["localPath"]);
                if (isModify)
                {
                    lsRs.Add(new ItemUpdatePic()
                    {
                        NeedUpdate = true,
                        PicUrl = localPath
                    });
                }
                else
                {
                    lsRs.Add(new ItemUpdatePic()
                    {
                        NeedUpdate = false,
                        PicUrl = string.Empty

                    });
                }
            }
            return lsRs;
        }
        private IList<string> GetContentLocalPicture(string content)
        {
            IList<string> lsReg = new List<string>();
            return lsReg;
        }
        private readonly string strRight = "<img"
           + @"\b"
           + @"[^<>]*?"
           + @"\b"
           + "src"
           + @"[\s\t\r\n]*"
           + @"="
           + @"[\s\t\r\n]*"
           + @"[""']?"
           + @"[\s\t\r\n]*"
           + @"(?<imgUrl>[^\s\t\r\n""'<>]*)"
           + @"[^<>]*?/?"
           + @"[\s\t\r\n]*"
           + ">";


        private string ChangeUrl(string oldUrl)
        {
            string rs = oldUrl;
            if (!string.IsNullOrEmpty(oldUrl) && oldUrl.IndexOf("http") < 0)
            {
                rs = rs.Replace("file:///", "").Replace("/", "\\").Replace("|", ":");
            }

            return rs;
        }

        #endregion



    }
}
