/*
 * Lazily builds one shared map from each distinct DownloadStateEnum value to its display name.
 */
using System.Collections.Generic;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 下载状态的名称字典-DownloadStateEnum
    /// </summary>
    public class DownloadStateDictionary
    {
        private static Dictionary<DownloadStateEnum, string> instance;

        public static Dictionary<DownloadStateEnum, string> Instance
        {
            get
            {
                // The map is created on the first read of Instance and then filled by
                // BuildInstance, which writes into the static field rather than returning a new
                // map.
                if (instance == null)
                {
                    instance = new Dictionary<DownloadStateEnum, string>();
                    BuildInstance();
                }
                return instance;
            }
        }

        /// <summary>
        /// 初始化实例
        /// </summary>
        private static void BuildInstance()
        {
            // Aliases in DownloadStateEnum share their numeric value, so they all reach these
            // seven entries for -1 through 6; for example, Pause and Stopping both map to the
            // 数据处理中 text.
            instance[DownloadStateEnum.None] = "无";
            instance[DownloadStateEnum.队列等待中] = "队列等待中";
            instance[DownloadStateEnum.主任务下载中] = "主任务下载中";
            instance[DownloadStateEnum.明细下载中] = "明细下载中";
            instance[DownloadStateEnum.数据处理中] = "暂停（数据处理中）";
            instance[DownloadStateEnum.已完成] = "已完成";
            instance[DownloadStateEnum.下载失败] = "下载失败";
            instance[DownloadStateEnum.已取消] = "已取消";
        }
    }
}
