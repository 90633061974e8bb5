/*
 * Stores one download-record row per item and a shop's delivery addresses, and builds a readable
 * address from district codes. The SaveDownloadTaskDetail overloads index the shop list by id,
 * then insert one sys_downloadTaskDetail row per DTO, stamped with the shop's name and sysId, the
 * chosen state and the logged-in user name. SaveRalsaVelDeliveryAddress syncs bill_deliveryAddress
 * with two page tables matched by row index. It deletes stored rows whose key is gone, updates
 * rows whose key matches and inserts the rest. Writes that stamp the user read
 * LoginOnLine.CurLoginUser, so a user must be logged in before they run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Synch;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    public partial class DownloadTaskDetailService : BaseService
    {
        /// <summary>
        /// 保存下载步骤明细
        /// </summary>
        /// <param name="listdto"></param>
        public void SaveDownloadTaskDetail(IList<DownloadTaskDetailDTO> listdto)
        {
            // This forwards to the overload that gets its own db helper, so new records start in
            // the WaitDown state.
            SaveDownloadTaskDetail(listdto, DownloadStateEnum.WaitDown);
        }

        /// <summary>
        /// This does the same insert as the overload below, but writes through the caller's
        /// dbHelper, so the caller picks the connection.
        /// </summary>
        public void SaveDownloadTaskDetail(IDbHelper dbHelper, IList<DownloadTaskDetailDTO> listdto, DownloadStateEnum downloadState)
        {
            Dictionary<int, Entity> dic_Shop = new Dictionary<int, Entity>();
            // The shops are indexed by id so each DTO costs one dictionary lookup; if an id is
            // repeated, the first shop seen wins.
            IList<Entity> listShop = GetShopList();
            foreach (Entity shop in listShop)
            {
                if (!dic_Shop.ContainsKey(shop.GetInt("id")))
                {
                    dic_Shop.Add(shop.GetInt("id"), shop);
                }
            }

            foreach (DownloadTaskDetailDTO dto in listdto)
            {
                Entity entity = new Entity("sys_downloadTaskDetail", dbHelper);
                entity["shopId"] = dto.ShopId;
                // A DTO whose shop id is not in the list gets an empty shopName, and sysId is left
                // unset.
                if (dic_Shop.ContainsKey(dto.ShopId))
                {
                    entity["shopName"] = dic_Shop[dto.ShopId].GetString("name");
                    entity["sysId"] = dic_Shop[dto.ShopId].GetString("sysId");
                }
                else
                {
                    entity["shopName"] = "";
                }
                entity["contentType"] = dto.ContentType;
                entity["downloadTaskId"] = dto.TaskId;
                entity["dataName"] = dto.DataName;
                entity["detailUrl"] = dto.DetailUrl;
                entity["downloadState"] = (int)downloadState;
                entity["createTime"] = DateTime.Now;
                // Only the finished states Suc and Fail get a completedTime; WaitDown and other
                // states leave the column unset.
                if (downloadState == DownloadStateEnum.Suc || downloadState == DownloadStateEnum.Fail)
                {
                    entity["completedTime"] = DateTime.Now;
                }
                entity["elapsedTime"] = 0;
                // A TargetId of zero means no target, so the column is left unset rather than
                // stored as 0.
                if (dto.TargetId != 0)
                {
                    entity["targetid"] = dto.TargetId;
                }
                entity["downloadFailMsg"] = DBNull.Value;
                entity["remark"] = dto.Remark;
                entity["modifyTime"] = DateTime.Now;
                entity["stateChangeTime"] = DateTime.Now;
                entity["del"] = 0;
                // Trim is called directly on the user name, so a missing user or name throws here,
                // after the rows for earlier DTOs were already inserted.
                entity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();   //卖家账号 昵称
                entity["apiKey"] = dto.ApiKey;   //apikey
                entity.Insert();
            }
        }

        /// <summary>
        /// 保存下载步骤明细
        /// </summary>
        /// <param name="listdto"></param>
        /// <param name="downloadState"></param>
        public void SaveDownloadTaskDetail(IList<DownloadTaskDetailDTO> listdto, DownloadStateEnum downloadState)
        {
            // Unlike the overload above, this one gets a new helper from the factory instead of
            // using one from the caller.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            Dictionary<int, Entity> dic_Shop = new Dictionary<int, Entity>();
            IList<Entity> listShop = GetShopList();
            foreach (Entity shop in listShop)
            {
                if (!dic_Shop.ContainsKey(shop.GetInt("id")))
                {
                    dic_Shop.Add(shop.GetInt("id"), shop);
                }
            }

            foreach (DownloadTaskDetailDTO dto in listdto)
            {
                Entity entity = new Entity("sys_downloadTaskDetail", dbHelper);
                entity["shopId"] = dto.ShopId;
                if (dic_Shop.ContainsKey(dto.ShopId))
                {
                    entity["shopName"] = dic_Shop[dto.ShopId].GetString("name");
                    entity["sysId"] = dic_Shop[dto.ShopId].GetString("sysId");
                }
                else
                {
                    entity["shopName"] = "";
                }
                // Any nonzero id is written to targetid; a positive id is written again below
                // under the targetId spelling.
                if (dto.TargetId != 0)
                {
                    entity["targetid"] = dto.TargetId;
                }
                entity["contentType"] = dto.ContentType;
                entity["downloadTaskId"] = dto.TaskId;
                entity["dataName"] = dto.DataName;
                entity["detailUrl"] = dto.DetailUrl;

                if (dto.TargetId > 0)
                {
                    entity["targetId"] = dto.TargetId;
                }

                entity["downloadState"] = (int)downloadState;
                entity["createTime"] = DateTime.Now;
                if (downloadState == DownloadStateEnum.Suc || downloadState == DownloadStateEnum.Fail)
                {
                    entity["completedTime"] = DateTime.Now;
                }
                entity["elapsedTime"] = 0;
                entity["downloadFailMsg"] = DBNull.Value;
                entity["remark"] = dto.Remark;
                entity["modifyTime"] = DateTime.Now;
                entity["stateChangeTime"] = DateTime.Now;
                entity["del"] = 0;
                // As in the other overload, this needs a logged-in user with a non-null name.
                entity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();   //卖家账号 昵称
                entity["apiKey"] = dto.ApiKey;   //apikey

                entity.Insert();
            }
        }

        /// <summary>
        /// 获取地址
        /// </summary>
        /// <param name="addr_sheng"></param>
        /// <param name="addr_shi"></param>
        /// <param name="addr_qu"></param>
        /// <returns></returns>
        public string GetAddress(int addr_sheng, int addr_shi, int addr_qu)
        {
            // The address starts empty, so a code with no matching row adds nothing. Each level
            // that is found appends its name and a space. For example, a matched province and city
            // with addr_qu 0 give the two names, each followed by a space.
            string addr = string.Empty;
            // One entity object serves all three lookups, and each where clause is built by
            // joining the int code into the text.
            Entity entity = new Entity("sys_sysDistrict");

            Entity sheng = entity.GetFirstByWhere("districtCode='" + addr_sheng + "'");
            if (sheng != null)
            {
                addr = sheng.GetString("district") + " ";
            }

            Entity shi = entity.GetFirstByWhere("districtCode='" + addr_shi + "'");
            if (shi != null)
            {
                addr = addr + shi.GetString("district") + " ";
            }

            // The district level is optional and is skipped for zero or below, while province and
            // city are always queried, even for 0.
            if (addr_qu > 0)
            {
                Entity qu = entity.GetFirstByWhere("districtCode='" + addr_qu + "'");
                if (qu != null)
                {
                    addr = addr + qu.GetString("district") + " ";
                }
            }
            return addr;
        }

        public void SaveDataName(int taskDetailId, string dataName)
        {
            // This loads the row by primary key and rewrites only its dataName column.
            Entity entity = new Entity("sys_downloadTaskDetail").FindByKey(taskDetailId);
            entity["dataName"] = dataName;
            entity.UpdateByKey();
        }

        //保存拍拍寄送地址
        public void SaveRalsaVelDeliveryAddress(int shopId, DataTable dt_key, DataTable dt)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            // dt_key and dt are parallel tables: row i of dt_key holds the online key for the
            // address in row i of dt. If dt_key is empty or the lengths differ, nothing is saved
            // or deleted.
            if (dt_key.Rows.Count > 0 && dt.Rows.Count == dt_key.Rows.Count)
            {
                //先查看登录用户各个店铺用户名下的此店铺是不是有寄送地址信息
                string where = "shopid=" + shopId + " and renrafenUserName='" + (LoginOnLine.CurLoginUser.UserName ?? "").Replace("'", "''") + "'";
                IList<Entity> listAddressEntity = new Entity("bill_deliveryAddress", dbHelper).FindByWhere(where);
                // If the lookup returns null, the whole sync is skipped.
                if (listAddressEntity != null)
                {
                    //先删除掉页面没有，但库里有的寄送收货地址
                    foreach (Entity tempEntity in new List<Entity>(listAddressEntity))
                    {
                        bool exist = false;
                        foreach (DataRow dr in dt_key.Rows)
                        {
                            // The page key is trimmed before the compare; the stored key is
                            // compared as read.
                            if (tempEntity.GetString("addressOnlineKey") == dr["dzk_key"].ToString().Trim())
                            {
                                exist = true;
                                break;
                            }
                        }
                        if (!exist)
                        {
                            // Removing the entity leaves only keys still on the page for the
                            // update pass below.
                            listAddressEntity.Remove(tempEntity);
                            tempEntity.DeleteByKey();
                        }
                    }

                    //保存页面上新增、或更改后的收货地址
                    for (int i = 0; i < dt_key.Rows.Count; i++)
                    {
                        bool existsInDb = false;
                        foreach (Entity entity in listAddressEntity)
                        {
                            if (entity.GetString("addressOnlineKey") == dt_key.Rows[i]["dzk_key"].ToString().Trim())
                            {
                                entity["shopid"] = shopId;
                                // The raw, untrimmed key cell is stored, although the match above
                                // used the trimmed text.
                                entity["addressOnlineKey"] = dt_key.Rows[i]["dzk_key"];
                                entity["contact"] = dt.Rows[i]["dzk_lxr"].ToString();
                                // Province, city and district take the raw cells rather than
                                // strings, so the cell values pass through unchanged.
                                entity["province"] = dt.Rows[i]["dzk_s"];
                                entity["city"] = dt.Rows[i]["dzk_si"];
                                entity["district"] = dt.Rows[i]["dzk_q"];
                                entity["streetAddress"] = dt.Rows[i]["dzk_jddz"].ToString();
                                entity["zip"] = dt.Rows[i]["dzk_yb"].ToString();
                                entity["telephone"] = dt.Rows[i]["dzk_dh"].ToString();
                                entity["mobile"] = dt.Rows[i]["dzk_sj"].ToString();
                                // The dzk_mr and dzk_bz columns are optional; when they are
                                // absent, isDefault and remark keep their stored values.
                                if (dt.Columns.Contains("dzk_mr"))   //是否有默认寄送地址
                                {
                                    entity["isDefault"] = dt.Rows[i]["dzk_mr"];
                                }
                                if (dt.Columns.Contains("dzk_bz"))   //是否有备注
                                {
                                    entity["remark"] = dt.Rows[i]["dzk_bz"].ToString();
                                }
                                entity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                                entity["modifyTime"] = DateTime.Now;

                                entity.UpdateByKey();

                                existsInDb = true;
                                break;
                            }
                        }

                        if (!existsInDb)
                        {
                            Entity entity = new Entity("bill_deliveryAddress", dbHelper);
                            entity["shopid"] = shopId;
                            entity["addressOnlineKey"] = dt_key.Rows[i]["dzk_key"];
                            entity["contact"] = dt.Rows[i]["dzk_lxr"].ToString();
                            entity["province"] = dt.Rows[i]["dzk_s"];
                            entity["city"] = dt.Rows[i]["dzk_si"];
                            entity["district"] = dt.Rows[i]["dzk_q"];
                            entity["streetAddress"] = dt.Rows[i]["dzk_jddz"].ToString();
                            entity["zip"] = dt.Rows[i]["dzk_yb"].ToString();
                            entity["telephone"] = dt.Rows[i]["dzk_dh"].ToString();
                            entity["mobile"] = dt.Rows[i]["dzk_sj"].ToString();
                            // When these optional columns are absent, a new row leaves isDefault
                            // and remark unset.
                            if (dt.Columns.Contains("dzk_mr"))   //是否有默认寄送地址
                            {
                                entity["isDefault"] = dt.Rows[i]["dzk_mr"];
                            }
                            if (dt.Columns.Contains("dzk_bz"))   //是否有备注
                            {
                                entity["remark"] = dt.Rows[i]["dzk_bz"].ToString();
                            }
                            entity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                            entity["modifyTime"] = DateTime.Now;

                            entity.Insert();
                        }
                    }
                }
            }
        }
    }
}
