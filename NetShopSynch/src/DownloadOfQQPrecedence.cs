/*
 * Records a QQ shop's categories as download details. Begin first runs the QQ base data download
 * for the task's shop, then reads that shop's qq_precedence rows. Each row becomes a detail
 * carrying the task's shop, content type, task id and priority, and all of them are saved as
 * Finished in one call.
 */
using System.Collections.Generic;
using System.Data;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.OperateUtil.ObdeVio;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 下载QQ网购店的可发布类目（商家的经营类目，qq_precedence），每个类目记一条已完成的下载明细
    /// </summary>
    public class DownloadOfQQPrecedence : IQQDownload
    {
        public IDownloadTask DownloadTask { get; set; }

        public void Begin()
        {
            QQBaseDataService.Singleton().DownloadBaseData(this.DownloadTask.Shop);
            IList<DownloadTaskDetailDTO> dtds = new List<DownloadTaskDetailDTO>();
            foreach (DataRow row in new Entity("qq_precedence").FindDtByWhere("shopId={0}", this.DownloadTask.ShopId).Rows)
            {
                DownloadTaskDetailDTO dto = new DownloadTaskDetailDTO();
                dto.ShopId = this.DownloadTask.ShopId;
                dto.ContentType = this.DownloadTask.ContentType;
                dto.TaskId = this.DownloadTask.TaskId;
                dto.Priority = this.DownloadTask.Priority;
                string sortName = DataConvert.ToString(row["sortname"]);
                // An empty sortname falls back to the keys column as the detail's name.
                dto.DataName = sortName == string.Empty ? DataConvert.ToString(row["keys"]) : sortName;
                dtds.Add(dto);
            }
            new DownloadTaskDetailService().SaveDownloadTaskDetail(dtds, DownloadStateEnum.Finished);
        }
    }
}
