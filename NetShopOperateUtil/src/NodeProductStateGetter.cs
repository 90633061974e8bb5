/*
 * Maps a NodeProductStateEnum value to its Chinese display name through a switch over six states.
 * Any value not listed returns an empty string.
 */
using System.Windows.Forms;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 获取商品状态枚举量的值
    /// </summary>
    public class NodeProductStateGetter
    {
        /// <summary>
        /// For example, OnSell gives 在售商品 and HasDelete gives 已删除商品. A value outside the six cases
        /// falls through and returns string.Empty.
        /// </summary>
        public static string GetNodeProductStateName(NodeProductStateEnum state)
        {
            string nodeProductStateName = string.Empty;
            switch (state)
            {
                case NodeProductStateEnum.OnSell:
                    nodeProductStateName = "在售商品";
                    break;
                case NodeProductStateEnum.InStore:
                    nodeProductStateName = "库存商品";
                    break;
                case NodeProductStateEnum.HasSell:
                    nodeProductStateName = "售完商品";
                    break;
                case NodeProductStateEnum.HasQuestion:
                    nodeProductStateName = "违规商品";
                    break;
                case NodeProductStateEnum.WaitUpload:
                    nodeProductStateName = "待上传新商品";
                    break;
                case NodeProductStateEnum.HasDelete:
                    nodeProductStateName = "已删除商品";
                    break;
            }
            return nodeProductStateName;
        }            
    }
}
