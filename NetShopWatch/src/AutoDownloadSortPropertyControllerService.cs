/*
 * Finds the next platform sort whose properties still need downloading and returns its sort id and
 * sort type, or null when every sort has been handled.
 */
using System.Data.OleDb;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Watch
{
    /// <summary>
    /// 自动下载平台分类属性的业务处理
    /// </summary>
    public class AutoDownloadSortPropertyControllerService:BaseService
    {
        public AutoDownloadSortPropertyControllerDTO GetFirstSortWhereNeedDownloadProperty()
        {
            Entity entity = new Entity("sys_downloadPropertyInfo");
            // Takes rows with downloadState 0, highest sortType first, and only the first such
            // row.
            string where = "downloadState=0 order by sortType desc";
            Entity entRT = entity.GetFirstByWhere(where);
            if (entRT == null) return null;

            AutoDownloadSortPropertyControllerDTO dto = new AutoDownloadSortPropertyControllerDTO();
            dto.SortId = entRT.GetInt("sortId");
            dto.SortType =entRT.GetInt("sortType");

            return dto;
        }


    }
}
