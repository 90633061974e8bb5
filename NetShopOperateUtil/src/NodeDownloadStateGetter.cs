/*
 * Maps a node download state to a Chinese display label through one static switch, with no shared
 * state.
 */
using System.Windows.Forms;

namespace NetShop.OperateUtil
{
    public class NodeDownloadStateGetter
    {
        public static string GetNodeDownloadStateName(NodeDownloadStateEnum state)
        {
            string stateName = string.Empty;
            switch (state)
            {
                // None gets the all-tasks label rather than a state name of its own.
                case NodeDownloadStateEnum.None:
                    stateName = "全部任务";
                    break;
                case NodeDownloadStateEnum.Downloading:
                    stateName = "正在下载";
                    break;
                case NodeDownloadStateEnum.DownloadFinish:
                    stateName = "下载完成";
                    break;
                case NodeDownloadStateEnum.DownloaddFail:
                    stateName = "下载失败";
                    break; 
                // Any other value, including an integer cast to the enum, falls through here and
                // returns the empty starting string, never null.
                default:
                    break;
            }
            return stateName;
        }
    }
}
