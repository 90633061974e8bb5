/*
 * Reuses the shared catalog chooser with the platform fixed to SysInfoEnum.Amazon, and turns the
 * chosen SortId into the keys field of its sys_sysSort row.
 */
using DataUtil;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 选择亚马逊的推荐分类（亚马逊平台的系统类目），SortKey 为所选类目的 keys（浏览节点）
    /// </summary>
    public class AmazonProductCatalogChoose : ProductCatalogChoose
    {
        public AmazonProductCatalogChoose()
            : base((int)SysInfoEnum.Amazon)
        {
            this.Text = "选择推荐分类";
        }

        /// <summary>
        /// 所选类目的 keys
        /// </summary>
        public string SortKey
        {
            get
            {
                Entity sort = new Entity("sys_sysSort").FindByKey(SortId);
                // An unknown or unset SortId gives an empty string, never null.
                return sort == null ? string.Empty : sort.GetString("keys");
            }
        }
    }
}
