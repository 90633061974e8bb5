/*
 * Converts between NodeUploadStateEnum and what the upload task UI shows: a display name for each
 * state, and a state for each combo box value, where anything empty or unknown becomes All.
 */
using System;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 上传任务状态的显示名（网店树的上传节点、上传任务列表的状态下拉框），与由下拉框的值取回状态
    /// </summary>
    public class NodeUploadStateGetter
    {
        public static string GetNodeUploadStateName(NodeUploadStateEnum state)
        {
            string stateName = string.Empty;
            switch (state)
            {
                case NodeUploadStateEnum.All:
                    stateName = "全部任务";
                    break;
                case NodeUploadStateEnum.Running:
                    stateName = "正在上传";
                    break;
                case NodeUploadStateEnum.Completed:
                    stateName = "上传完成";
                    break;
                case NodeUploadStateEnum.Failed:
                    stateName = "上传失败";
                    break;
                default:
                    break;
            }
            // A value outside the four listed states returns the empty string.
            return stateName;
        }

        /// <summary>
        /// 下拉框的值（状态的数值）对应的状态；空或不是状态时为全部
        /// </summary>
        public static NodeUploadStateEnum GetNodeUploadState(object state)
        {
            // DBNull also lands here, because its ToString is empty.
            if (state == null || state.ToString() == "")
            {
                return NodeUploadStateEnum.All;
            }
            int value = DataConvert.ToInt(state);
            // IsDefined guards the cast, because casting an int to an enum never checks the value;
            // a number that no member has comes back as All.
            if (!Enum.IsDefined(typeof(NodeUploadStateEnum), value))
            {
                return NodeUploadStateEnum.All;
            }
            return (NodeUploadStateEnum)value;
        }
    }
}
