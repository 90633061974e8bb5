/*
 * Saves product records and their child rows through a caller-supplied IDbHelper, and looks up
 * existing products. Insert delegates to InsertAndCreateKcItem, which writes the main row,
 * replaces its shop-category rows, and copies each picture file before recording it. Update does
 * the same for an existing row, but merges pictures by id: kept ones are updated, new ones added
 * and the rest deleted. The isTmp flag sends child rows to the mb_ tables with model pictures, or
 * to the sp_ tables with product pictures. AddNewProduct saves sp_item and sp_itemContent in one
 * transaction and records the add or replace operation, while GetItemEnt matches an existing item
 * by code, then name, then online key.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Top;
using NetShopEngine;
namespace NetShop.Client.Service
{
    /// <summary>
    /// 宝贝详细服务类
    /// </summary> 
    public class ProductDetailService : ProductBase
    {
        /// <summary>
        /// 新增产品到数据库
        /// </summary> 
        /// <param name="isTmp">是否是临时商品</param>
        /// <param name="entity">实体类对象</param>
        /// <param name="dicShopSortIdAndName">商品分类ID和商品分类名称的“键-值”集合</param>
        /// <param name="lstPictureInfo">商品图片地址集合</param> 
        /// <returns>返回新增的商品ID</returns>
        public int Insert(IDbHelper dbHelper,bool isTmp, DataUtil.Entity entity, Dictionary<int, string> dicShopSortIdAndName,
                                List<PictureInfo> lstPictureInfo)
        {
            // Forwards with a null itemIdForKc, so both insert entry points share one
            // implementation.
            return InsertAndCreateKcItem(dbHelper,isTmp, null, entity, dicShopSortIdAndName, lstPictureInfo);
        }

        /// <summary>
        /// 新增产品到数据库
        /// </summary>
        /// <param name="isTmp">是否是临时商品</param>
        /// <param name="itemIdForKc">商品ID,新建宝贝有ID,其他情况没有</param>
        /// <param name="entity">实体类对象</param>
        /// <param name="dicShopSortIdAndName">商品分类ID和商品分类名称的“键-值”集合</param>
        /// <param name="lstPictureInfo">商品图片地址集合</param> 
        /// <returns>返回新增的商品ID</returns>
        public int InsertAndCreateKcItem(IDbHelper dbHelper,bool isTmp,string itemIdForKc, DataUtil.Entity entity, Dictionary<int, string> dicShopSortIdAndName,
                                List<PictureInfo> lstPictureInfo)
        {
            // Stamps the row with the logged-in user's trimmed name, so every inserted product is
            // tied to the current session user.
            entity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            // Only regular products are forced to NOT_UPLOAD; temporary products keep whatever
            // state the caller put on the entity.
            if (!isTmp)
            {
                entity["state"] = ProductStateEnum.NOT_UPLOAD;
            }
            //添加时间
            entity["crtDate"] = System.DateTime.Now;
            // Creation and modification times come from two separate Now calls, so they can differ
            // slightly; del=0 marks the row as not deleted.
            entity["modifyDate"] = System.DateTime.Now;
            entity["del"] = 0;
            //拍拍2.0主图由单独的图片保存来设置，所以拍拍2.0可以直接设置为已做为新宝贝发布了
            if (entity.GetInt("sysId") == 2)
            {
                // Any other sysId leaves isRalsavelNewStock as the caller set it.
                entity["isRalsavelNewStock"] = 1;
            }
            // The helper is attached before Insert so the main row goes through the same IDbHelper
            // as the category and picture rows written below.
            entity.DbHelper = dbHelper;
            //保存宝贝
            int productId = entity.Insert().GetInt("id");
            // productId is the id read back from the inserted row and keys every category and
            // picture row below; shopId is also passed to the picture copy.
            int shopId = entity.GetInt("shopId");
            //保存宝贝店铺类目
            if (dicShopSortIdAndName != null && dicShopSortIdAndName.Count > 0)
            {
                // Temporary products keep their categories in mb_shopSort, regular ones in
                // sp_shopSort.
                string productContentTableName = string.Empty;
                if (isTmp)
                {
                    productContentTableName = "mb_shopSort";
                }
                else
                {
                    productContentTableName = "sp_shopSort";
                }
                // One entity is reused for every category row: shopId and itemId stay set, while
                // shopSortId, shopSort and modifyTime are overwritten before each Insert.
                Entity entTmpProductShopSort = new Entity(productContentTableName,dbHelper);
                entTmpProductShopSort["shopId"] = shopId;
                entTmpProductShopSort["itemId"] = productId;
                // Existing category rows for this item are removed first, so the dictionary
                // replaces them rather than adding to them; a null or empty dictionary skips this
                // whole block and leaves any existing rows alone.
                entTmpProductShopSort.DeleteByWhere("itemId=" + productId);
                foreach (KeyValuePair<int, string> kvp in dicShopSortIdAndName)
                {
                    // Only key 0 is skipped; unlike Update, negative keys are still written.
                    // Example: {0:"All", 12:"Shoes"} inserts one row, for 12.
                    if (kvp.Key != 0)
                    {
                        entTmpProductShopSort["shopSortId"] = kvp.Key;
                        entTmpProductShopSort["shopSort"] = kvp.Value;
                        entTmpProductShopSort["modifyTime"] = System.DateTime.Now;
                        entTmpProductShopSort.Insert();
                    }
                }
            }
            //更新商品图片
            if (lstPictureInfo != null && lstPictureInfo.Count > 0)
            {
                //图片类型
                ImageType picType = ImageType.PRODUCT_PICTURE;
                // Table and image type both follow isTmp: mb_pictures with MODEL_PICTURE, or
                // sp_pictures with PRODUCT_PICTURE.
                string productContentTableName = string.Empty;
                if (isTmp)
                {
                    productContentTableName = "mb_pictures";
                    picType = ImageType.MODEL_PICTURE;
                }
                else
                {
                    productContentTableName = "sp_pictures";
                    picType = ImageType.PRODUCT_PICTURE;
                }
                // As with categories, one entity with ItemId fixed is reused for each picture
                // insert, and no existing picture rows are deleted here.
                Entity entPictures = new Entity(productContentTableName, dbHelper);
                entPictures["ItemId"] = productId;
                ImageOperator oi = new ImageOperator();
                string localPath = string.Empty;
                foreach (PictureInfo p in lstPictureInfo)
                {
                    // Null entries and entries with an empty FullPath are skipped, so fewer rows
                    // than list items can be written.
                    if (p != null)
                    {
                        //获取图片
                        localPath = p.FullPath;
                        if (!string.IsNullOrEmpty(localPath))
                        {
                            //复制图片到应用程序图片文件夹下
                            entPictures["localPath"] = oi.TransPicture(localPath, shopId, productId, picType,
                                                                   TransPictureType.COPY);
                            // The stored localPath is the value TransPicture returns after copying
                            // the source file for this shop and product, not the original
                            // FullPath; picIndex carries the caller's ordering value.
                            entPictures["picIndex"] = p.PicIndex;
                            entPictures.Insert();
                        }
                    }
                }
            }
            // Returns the new product id even when no categories or pictures were saved.
            return productId;
        }

        /// <summary>
        /// 编辑修改产品进数据库
        /// </summary>  
        /// <param name="isTmp">是否是临时商品</param>
        /// <param name="entity">实体类对象</param>
        /// <param name="dicShopSortIdAndName">商品分类ID和商品分类名称的“键-值”集合</param>
        /// <param name="lstPictureInfo">商品图片地址集合</param> 
        public void Update(IDbHelper dbHelper,bool isTmp, DataUtil.Entity entity, Dictionary<int, string> dicShopSortIdAndName,
            List<PictureInfo> lstPictureInfo)
        {
            // Unlike the insert path, state and crtDate are not touched here, and del is reset to
            // 0, so saving a row also marks it undeleted.
            entity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            entity["modifyDate"] = System.DateTime.Now;
            entity["del"] = 0;
            entity.DbHelper = dbHelper;
            // UpdateByKey relies on the entity already holding its id; productId is read back from
            // the entity afterwards rather than returned by the update.
            entity.UpdateByKey();
            int productId = entity.GetInt("id");
            int shopId = entity.GetInt("shopId");
            //保存宝贝店铺类目
            if (dicShopSortIdAndName != null && dicShopSortIdAndName.Count > 0)
            {
                string productContentTableName = string.Empty;
                if (isTmp)
                {
                    productContentTableName = "mb_shopSort";
                }
                else
                {
                    productContentTableName = "sp_shopSort";
                }
                Entity entTmpProductShopSort = new Entity(productContentTableName,dbHelper);
                entTmpProductShopSort["shopId"] = shopId;
                entTmpProductShopSort["itemId"] = productId;

                // Categories are replaced wholesale, the same way as on insert.
                entTmpProductShopSort.DeleteByWhere("itemId=" + productId);
                foreach (KeyValuePair<int, string> kvp in dicShopSortIdAndName)
                {
                    // Only positive keys are written here, so both 0 and negative ids are dropped.
                    if (kvp.Key > 0)
                    {
                        entTmpProductShopSort["shopSortId"] = kvp.Key;
                        entTmpProductShopSort["shopSort"] = kvp.Value;
                        entTmpProductShopSort["modifyTime"] = System.DateTime.Now;
                        entTmpProductShopSort.Insert();
                    }
                }
            }
            //更新商品图片
            if (lstPictureInfo != null && lstPictureInfo.Count > 0)
            {
                //图片类型
                ImageType picType = ImageType.PRODUCT_PICTURE;
                string productContentTableName = string.Empty;
                if (isTmp)
                {
                    productContentTableName = "mb_pictures";
                    picType = ImageType.MODEL_PICTURE;
                }
                else
                {
                    productContentTableName = "sp_pictures";
                    picType = ImageType.PRODUCT_PICTURE;
                }
                // Loads every current picture row of the item and indexes it by id, so the loop
                // below can tell kept pictures from new ones.
                IList<Entity> lstPts = new Entity(productContentTableName, dbHelper).FindByWhere("itemId={0}", productId);
                Entity entPictures = null;
                int picId = 0;
                Dictionary<int, Entity> dicPics = new Dictionary<int, Entity>();
                foreach (Entity ent in lstPts)
                {
                    picId = ent.GetInt("id");
                    dicPics[picId] = ent;
                }
                ImageOperator oi = new ImageOperator();
                string localPath = string.Empty;
                for (int i = 0; i < lstPictureInfo.Count; i++)
                {
                    // Each incoming picture is matched by Id: a match gets its picIndex updated;
                    // anything else with a FullPath is copied and inserted; an entry with neither
                    // is ignored. Example: existing rows {5,7} and input [Id 5, Id 0 with a path]
                    // update 5, add one row and delete 7.
                    picId = lstPictureInfo[i].Id;
                    //如果图片ID大于0且商品图片中存在该图片，则修改
                    if (picId > 0 && dicPics.ContainsKey(picId))
                    {
                        entPictures = dicPics[picId];
                        entPictures["picIndex"] = lstPictureInfo[i].PicIndex;
                        // isModify is set to true on both updated and newly inserted rows.
                        entPictures["isModify"] = true;
                        entPictures.UpdateByKey();
                        // Removing the matched id keeps that row out of the deletion pass; a
                        // repeated Id later in the input no longer matches and falls through to
                        // the insert branch.
                        dicPics.Remove(picId);
                    }
                    else
                    {
                        //否则新增
                        localPath = lstPictureInfo[i].FullPath;
                        if (!string.IsNullOrEmpty(localPath))
                        {
                            entPictures = new Entity(productContentTableName, dbHelper);
                            entPictures["ItemId"] = productId;
                            entPictures["localPath"] = oi.TransPicture(localPath, shopId, productId, picType,
                                                            TransPictureType.COPY);
                            entPictures["picIndex"] = lstPictureInfo[i].PicIndex;
                            entPictures["isModify"] = true;
                            entPictures.Insert();
                        }
                    }
                }
                //删除不再存在的图片
                foreach (Entity ent in dicPics.Values)
                {
                    // Rows still left in dicPics were not in the input and are deleted; this runs
                    // only when the input list is non-empty, so an empty or null list keeps every
                    // existing picture.
                    ent.DeleteByKey();
                }
            }
        }

        /// <summary>
        /// 保存新商品
        /// </summary>
        /// <param name="dto">商品数据传输对象</param>
        /// <returns>true成功false失败</returns>
        public bool AddNewProduct(IDbHelper dbHelper,ShopDefaultValueDTO dValDto, ProductItemDTO dto, out int productId)
        {
            // productId stays 0 until the item row, the content row and the operation step have
            // all been saved.
            productId = 0;
            try
            {
                //开始事务
                dbHelper.BeginTransaction();

                #region 保存sp_item
                //修改基本信息
                Entity entItem = new Entity("sp_item", dbHelper);
                entItem.SetValue("name", dto.name);
                entItem.SetValue("sysId", dto.sysId);
                entItem.SetValue("shopId", dto.shopId);
                entItem.SetValue("newOrOld", dto.newOrOld);
                entItem.SetValue("province", dto.province);
                entItem.SetValue("provinceName", dto.provinceName);
                entItem.SetValue("city", dto.city);
                entItem.SetValue("cityName", dto.cityName);
                entItem.SetValue("photo", dto.photo);
                entItem.SetValue("sellType", dto.sellType);
                entItem.SetValue("sellTypeName", dto.sellTypeName);
                if (dto.price != null)
                {
                    // Each nullable field that has no value is written as DBNull, so it is stored
                    // as a database null instead of a default number or date.
                    entItem.SetValue("price", dto.price.Value);
                }
                else
                {
                    entItem.SetValue("price", DBNull.Value);
                }

                if (dto.priceRise != null)
                {
                    entItem.SetValue("priceRise", dto.priceRise.Value);
                }
                else
                {
                    entItem.SetValue("priceRise", DBNull.Value);
                }

                if (dto.nums != null)
                {
                    entItem.SetValue("nums", dto.nums.Value);
                }
                else
                {
                    entItem.SetValue("nums", DBNull.Value);
                }

                if (dto.limitNums != null)
                {
                    entItem.SetValue("limitNums", dto.limitNums.Value);
                }
                else
                {
                    entItem.SetValue("limitNums", DBNull.Value);
                }

                entItem.SetValue("validDate", dto.validDate);
                entItem.SetValue("shipWay", dto.shipWay);
                entItem.SetValue("shipWayName", dto.shipWayName);
                entItem.SetValue("useShipTpl", dto.useShipTpl);
                if (dto.weight != null)
                {
                    entItem.SetValue("weight", dto.weight.Value);
                }
                else
                {
                    entItem.SetValue("weight", DBNull.Value);
                }

                entItem.SetValue("size", dto.size);
                if (dto.subStock != null)
                {
                    entItem.SetValue("subStock", dto.subStock);
                }
                else
                {
                    entItem.SetValue("subStock", DBNull.Value);
                }

                if (dto.afterSaleId != null)
                {
                    entItem.SetValue("afterSaleId", dto.afterSaleId);
                }
                else
                {
                    entItem.SetValue("afterSaleId", DBNull.Value);
                }

                if (dto.shipTplId != null)
                {
                    entItem.SetValue("shipTplId", dto.shipTplId.Value);
                }
                else
                {
                    entItem.SetValue("shipTplId", DBNull.Value);
                }

                if (dto.shipSlow != null)
                {
                    entItem.SetValue("shipSlow", dto.shipSlow.Value);
                }
                else
                {
                    entItem.SetValue("shipSlow", DBNull.Value);
                }

                if (dto.shipFast != null)
                {
                    entItem.SetValue("shipFast", dto.shipFast.Value);
                }
                else
                {
                    entItem.SetValue("shipFast", DBNull.Value);
                }

                if (dto.shipEMS != null)
                {
                    entItem.SetValue("shipEMS", dto.shipEMS.Value);
                }
                else
                {
                    entItem.SetValue("shipEMS", DBNull.Value);
                }

                entItem.SetValue("onSell", dto.onSell);

                if (dto.onSellDate != null)
                {
                    entItem.SetValue("onSellDate", dto.onSellDate.Value);
                }
                else
                {
                    entItem.SetValue("onSellDate", DBNull.Value);
                }
                entItem.SetValue("onSellHour", dto.onSellHour);
                entItem.SetValue("onSellMin", dto.onSellMin);
                entItem.SetValue("payType", dto.payType);
                entItem.SetValue("isRmd", dto.isRmd);
                entItem.SetValue("isReturn", dto.isReturn);
                entItem.SetValue("isTicket", dto.isTicket);
                entItem.SetValue("discount", dto.discount);
                entItem.SetValue("ticketName", dto.ticketName);
                entItem.SetValue("isRepair", dto.isRepair);
                entItem.SetValue("repairName", dto.repairName);
                entItem.SetValue("isAutoPub", dto.isAutoPub);
                entItem.SetValue("renrafenUserName", dto.renrafenUserName);
                entItem.SetValue("code", dto.code);
                entItem.SetValue("kcItemName", dto.kcItemName);
                if (dto.id <= 0)
                {
                    // New items (id <= 0) always start as NOT_UPLOAD; existing items keep the
                    // state carried in the DTO, which the operation step below reads back.
                    entItem.SetValue("state", ProductStateEnum.NOT_UPLOAD);
                }
                else
                {
                    entItem.SetValue("state", dto.state);
                }
                entItem.SetValue("photoModified", dto.photoModified);
                entItem.SetValue("detailUrl", dto.detailUrl);
                entItem.SetValue("showUrl", dto.showUrl);
                entItem.SetValue("shopSortIds", dto.shopSortIds);
                entItem.SetValue("shopSortNames", dto.shopSortNames);
                entItem.SetValue("operateTypes", dto.operateTypes);
                entItem.SetValue("crtDate", System.DateTime.Now);
                entItem.SetValue("synchState", dto.synchState);
                entItem.SetValue("del", 0);
                //获取eItem
                int tmpItemId = 0;
                if (dto.id > 0)
                {
                    // A positive dto.id updates that row, otherwise a new row is inserted; in both
                    // cases the id is read from the returned entity.
                    tmpItemId = entItem.UpdateByKey(dto.id).GetInt("id");
                }
                else
                {
                    tmpItemId = entItem.Insert().GetInt("id");
                }
                if (tmpItemId == 0)
                {
                    // A zero id is turned into an exception, so the catch block rolls back the
                    // transaction and the method returns false.
                    throw new Exception("保存商品信息失败");
                }
                #endregion

                #region 保存sp_itemcontent
                Entity entItemContent = new Entity("sp_itemContent", dbHelper);
                entItemContent.SetValue("itemId", tmpItemId);
                entItemContent.SetValue("content", dto.content);
                entItemContent.SetValue("uploadFailMsg", dto.uploadFailMsg);
                entItemContent.SetValue("faultReason", dto.faultReason);
                entItemContent.SetValue("modifyDate", System.DateTime.Now);
                // 保存到内容表
                int tmpItemContentId = 0;
                if (dto.id > 0)
                {
                    // The content row is looked up by itemid; only the first match is updated, and
                    // an existing item with no content row gets one inserted.
                    IList<Entity> iList = new Entity("sp_itemcontent", dbHelper).FindByWhere("itemid={0}", dto.id);
                    if (iList.Count > 0)
                    {
                        entItemContent = entItemContent.UpdateByKey(iList[0]["id"]);
                        tmpItemContentId = entItemContent.GetInt("id");
                    }
                    else
                    {
                        tmpItemContentId = entItemContent.Insert().GetInt("id");
                    }
                }
                else
                {
                    tmpItemContentId = entItemContent.Insert().GetInt("id");
                }

                if (tmpItemContentId == 0)
                {
                    throw new Exception("保存商品描述信息失败");
                }

                #endregion
                #region 商品操作
                if (dto.id > 0)              //修改
                {
                    // Only existing items reach here, so this is the dto.state value set on
                    // entItem above.
                    int itemState = entItem.GetInt("state");
                    if (itemState == 2)     //新建上传（包括草稿箱商品直接上传和已下载商品未上传的上传）
                    {
                        // Looks up the undeleted add task (content type 1) for this item and user.
                        // If its uploadState is 1 or 3, a replace operation is recorded; any other
                        // state resets the task's uploadState to 0; if no task is found, nothing
                        // is recorded.
                        string operateCode = ListOperationGetter.GetListOperationCode(ListOperationEnum.ADD_OPE);
                        Entity entUploadTaskDetail = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere("dataOperateCode={0} and contentType ={1} and del=0 and renrafenUserName={2} and uploadEntityId={3}",
                                                                                                                                        operateCode, 1, LoginUser.CurrentUser.UserName, dto.id);
                        if (entUploadTaskDetail != null)
                        {
                            int uploadState = entUploadTaskDetail.GetInt("uploadState");
                            if (uploadState == 1 || uploadState == 3)
                            {
                                SaveItemOperation(dbHelper, tmpItemId, ListOperationEnum.REPLACE_OPE);
                            }
                            else
                            {
                                entUploadTaskDetail["uploadState"] = 0;
                                entUploadTaskDetail["modifyTime"] = System.DateTime.Now;
                                entUploadTaskDetail.UpdateByKey();
                            }
                        }
                    }
                    else                                    //修改
                    {
                        // Other states check the replace task the same way, except that a missing
                        // task also records a replace operation.
                        string operateCode = ListOperationGetter.GetListOperationCode(ListOperationEnum.REPLACE_OPE);
                        Entity entUploadTaskDetail = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere("dataOperateCode={0} and contentType ={1} and del=0 and renrafenUserName={2} and uploadEntityId={3}",
                                                                                                                                    operateCode, 1, LoginUser.CurrentUser.UserName, dto.id);
                        if (entUploadTaskDetail != null)
                        {
                            int uploadState = entUploadTaskDetail.GetInt("uploadState");
                            //如果上次替换日志为“正在上传”状态或“上传成功”状态，则插入替换日志
                            if (uploadState == 1 || uploadState == 3)
                            {
                                SaveItemOperation(dbHelper, tmpItemId, ListOperationEnum.REPLACE_OPE);
                            }
                            else
                            {
                                entUploadTaskDetail["uploadState"] = 0;
                                entUploadTaskDetail["modifyTime"] = System.DateTime.Now;
                                entUploadTaskDetail.UpdateByKey();
                            }
                        }
                        else
                        {
                            SaveItemOperation(dbHelper, tmpItemId, ListOperationEnum.REPLACE_OPE);
                        }
                    }
                }
                else                                        //新增
                {
                    // Items without an id always record an add operation.
                    SaveItemOperation(dbHelper, tmpItemId, ListOperationEnum.ADD_OPE);
                }
                #endregion
                //返回ID
                productId = tmpItemId;
                // Commit is reached only after every step above has succeeded; any exception,
                // including the two thrown above, rolls back all writes, is logged, and makes the
                // method return false.
                dbHelper.Commit();
                return true;
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                return false;
            }
        }

        public Entity GetDefaultValue(int shopId)
        {
            // Returns the first default-value row for the shop, or null when none matches; this
            // query does not use a caller-supplied helper.
            Entity entDValue = new Entity("sys_shopDefaultValue").GetFirstByWhere("shopId=" + shopId);
            return entDValue;
        }
        /// <summary>
        /// 获得原有商品
        /// </summary>
        public Entity GetItemEnt(string onLineKey,string code, string name, int shopid)
        {
            // Tries code, then name, then online key, and stops at the first hit; each query is
            // limited to this shop, undeleted rows and the current user. Example: code "A1" with
            // no match and name "Cup" with a match returns the Cup row without checking onLineKey.
            Entity item = null;
            //条形码高于名称绑定
            if (!string.IsNullOrEmpty(code))
            {
                item = new Entity("sp_item").GetFirstByWhere("code={0} and shopid={1} and del=0 and sszgusername={2}",
                    code, shopid, LoginUser.CurrentUser.UserName);
            }
            if (item == null && !string.IsNullOrEmpty(name))
            {
                item = new Entity("sp_item").GetFirstByWhere("name={0} and shopid={1} and del=0 and sszgusername={2}",
                    name, shopid, LoginUser.CurrentUser.UserName);
            }
            // An online key that trims to "0" is treated as if none were given.
            if (item == null && !string.IsNullOrEmpty(onLineKey) && onLineKey.Trim() != "0")
            {
                item = new Entity("sp_item").GetFirstByWhere("onLineKey={0} and shopid={1} and del=0 and sszgusername={2}",
                    onLineKey, shopid, LoginUser.CurrentUser.UserName);
            }
            return item;
        }

    }
}
