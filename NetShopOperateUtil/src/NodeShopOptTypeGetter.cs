/*
 * Turns a shop operation type into its display name, in two overloads that share the same fixed
 * names. The SysInfoEnum overload also names the online management entry by prefixing the system
 * name from SysInfoGetter; the int overload has no such case. Unlisted types return an empty
 * string from both.
 */
using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 店铺功能类型
    /// </summary>
    public class NodeShopOptTypeGetter
    {
        /// <summary>
        /// 根据类型枚举获取类型名称
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sysInfo"></param>
        /// <returns></returns>
        public static string GetNodeShopOptTypeName(NodeShopOptTypeEnum type, SysInfoEnum sysInfo)
        {
            string optName = string.Empty;
            switch (type)
            {
                case NodeShopOptTypeEnum.ProductTemplet:
                    optName = "商品模板"; break;
                case NodeShopOptTypeEnum.Product:
                    optName = "商品"; break;
                case NodeShopOptTypeEnum.Order:
                    optName = "交易"; break;
                case NodeShopOptTypeEnum.Download:
                    optName = "下载"; break;
                case NodeShopOptTypeEnum.Upload:
                    optName = "上传"; break;
                case NodeShopOptTypeEnum.Synch:
                    optName = "同步"; break;
                case NodeShopOptTypeEnum.OnLineManage:
                    // The only name built at run time: "我的" followed by whatever GetSysNameByEnum
                    // returns for sysInfo.
                    optName = "我的" + SysInfoGetter.GetSysNameByEnum(sysInfo); break;
                case NodeShopOptTypeEnum.ViewShop:
                    optName = "查看店铺"; break;
                default:
                    break;
            }
            return optName;
        }

        /// <summary>
        /// 根据类型枚举获取类型名称
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public static string GetNodeShopOptTypeName(NodeShopOptTypeEnum type, int sysId)
        {
            // sysId is not read anywhere in this overload; OnLineManage has no case here, so it
            // falls to default and returns "".
            string optName = string.Empty;
            switch (type)
            {
                case NodeShopOptTypeEnum.ProductTemplet:
                    optName = "商品模板"; break;
                case NodeShopOptTypeEnum.Product:
                    optName = "商品"; break;
                case NodeShopOptTypeEnum.Order:
                    optName = "交易"; break;
                case NodeShopOptTypeEnum.Download:
                    optName = "下载"; break;
                case NodeShopOptTypeEnum.Upload:
                    optName = "上传"; break;
                case NodeShopOptTypeEnum.Synch:
                    optName = "同步"; break;
                case NodeShopOptTypeEnum.ViewShop:
                    optName = "查看店铺"; break;
                default:
                    break;
            }
            return optName;
        }
    }
}
