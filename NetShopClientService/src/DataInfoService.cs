/*
 * Gathers per-user counts of download and upload work into a DataInfoDTO. GetDownloadAndUploadInfo
 * counts rows in the download task and upload task detail tables by state for the logged-in user.
 * It takes the waiting-upload figure from GetWaitUploadPrdAndOrderCount. That method picks a fixed
 * set of product and order front-end operation types, then asks UploadTaskService.SelectUploadData
 * how many items and orders across the user's shops are pending for them.
 */
using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;


using NetShop.OperateUtil;
using NetShop.OperateUtil.Taobao;
using NetShop.OperateUtil.CommonService;

using NetShop.Client.DTO;

namespace NetShop.Client.Service
{
    /**
     * 下载与上传统计
     */
    public class DataInfoService : BaseService
    {
        public DataInfoDTO GetDownloadAndUploadInfo()
        {
            DataInfoDTO data = new DataInfoDTO();

            UploadTaskService uploadTaskService = new UploadTaskService();
            // All the counts sit in one try block: if any query throws, the error is logged and
            // the DTO is returned with the counts set so far, the rest left at their defaults.
            try
            {
                // States 0 to 3 count as unfinished and 5 or 6 as failed, so a task in state 4 or
                // any other state falls into neither download count.
                data.UnFinishDownloadCount = new Entity("sys_downloadTask").GetCountByWhere(
                    "renrafenUserName={0} and downloadState in (0,1,2,3)", new object[] { LoginOnLine.CurLoginUser.UserName.Trim() });

                data.DownloadFailCount = new Entity("sys_downloadTask").GetCountByWhere(
                    "renrafenUserName={0} and downloadState in (5,6)", new object[] { LoginOnLine.CurLoginUser.UserName.Trim() });

                data.WaitUploadCount = GetWaitUploadPrdAndOrderCount();

                // Upload details in state 1 or 2 count as unfinished and only state 4 as failed.
                data.UnFinishUploadCount = new Entity("sys_uploadTaskDetail").GetCountByWhere(
                    "renrafenUserName={0} and uploadState in (1,2)", new object[] { LoginOnLine.CurLoginUser.UserName.Trim() });

                data.UploadFailCount = new Entity("sys_uploadTaskDetail").GetCountByWhere(
                    "renrafenUserName={0} and uploadState=4", new object[] { LoginOnLine.CurLoginUser.UserName.Trim() });
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }

            return data;
        }

        /**
         * 获取待上传的产品与订单数量
         */
        private int GetWaitUploadPrdAndOrderCount()
        {
            // Every shop of the current user is passed on, so the pending count spans all of that
            // user's shops.
            IList<Entity> shopLists = (new Entity("sys_shop")).FindByWhere(" renrafenUserName={0}", NetShopEngine.LoginUser.CurrentUser.UserName);
            IList<UplaodTypeDTO> dtos = new List<UplaodTypeDTO>();

            IList<DataOpeType> lstItemOpe = new List<DataOpeType>();
            IList<DataOpeType> lstTradeOpe = new List<DataOpeType>();

            IList<DataOpeType> lstAllItemOpe = DataOpeTypeGetter.GetList(ContentTypeEnum.产品信息, OpeTypeEnum.前台操作);
            IList<DataOpeType> lstAllTradeOpe = DataOpeTypeGetter.GetList(ContentTypeEnum.订单信息, OpeTypeEnum.前台操作);

            // Each pass scans the whole product list for one code, so lstItemOpe ends grouped by
            // code in the order add, update, delete, enlist, delist rather than in the order of
            // lstAllItemOpe; a code that is absent adds nothing.
            foreach (DataOpeType type in lstAllItemOpe)		//添加产品
            {
                if (type.Code == "product_add")
                {
                    lstItemOpe.Add(type);
                }
            }

            foreach (DataOpeType type in lstAllItemOpe)		//修改产品
            {
                if (type.Code == "product_update")
                {
                    lstItemOpe.Add(type);
                }
            }

            foreach (DataOpeType type in lstAllItemOpe)		//删除产品
            {
                if (type.Code == "product_delete")
                {
                    lstItemOpe.Add(type);
                }
            }

            foreach (DataOpeType type in lstAllItemOpe)		//上架产品
            {
                if (type.Code == "product_enlist")
                {
                    lstItemOpe.Add(type);
                }
            }

            foreach (DataOpeType type in lstAllItemOpe)		//下架产品
            {
                if (type.Code == "product_delist")
                {
                    lstItemOpe.Add(type);
                }
            }

            foreach (DataOpeType type in lstAllTradeOpe)		//修改卖家备注
            {
                if (type.Code == "order_memosetting")
                {
                    lstTradeOpe.Add(type);
                }
            }

            foreach (DataOpeType type in lstAllTradeOpe)		//发货
            {
                if (type.Code == "order_consign")
                {
                    lstTradeOpe.Add(type);
                }
            }

            foreach (DataOpeType type in lstAllTradeOpe)		//给买家评价
            {
                if (type.Code == "order_ratebuyer")
                {
                    lstTradeOpe.Add(type);
                }
            }

            // A content type is only sent when at least one of its operation types was found; if
            // neither list has any, dtos stays empty.
            if (lstItemOpe.Count > 0)
            {
                UplaodTypeDTO dto = new UplaodTypeDTO();
                dto.ContentType = ContentTypeEnum.产品信息;
                dto.ListDataOpeType = lstItemOpe;
                dtos.Add(dto);
            }
            if (lstTradeOpe.Count > 0)
            {
                UplaodTypeDTO dto = new UplaodTypeDTO();
                dto.ContentType = ContentTypeEnum.订单信息;
                dto.ListDataOpeType = lstTradeOpe;
                dtos.Add(dto);
            }

            UploadTaskService uploadTaskService = new UploadTaskService();
            IList<WaitUploadDataDTO> lstWaitUploadItemAndOrder = uploadTaskService.SelectUploadData(dtos, shopLists, null);

            // The result is the number of pending rows returned, products and orders counted
            // together.
            return lstWaitUploadItemAndOrder.Count;
        }
    }
}
