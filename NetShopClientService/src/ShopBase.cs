/*
 * Reads per-shop setup tables: shipping templates, after-sale templates, qq_precedence rows and
 * warehouses. Each of the four methods returns, as a DataTable, every row of one table whose
 * shopId equals the given id.
 */
using System.Data;

using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 店铺基础数据服务
    /// </summary>
    public class ShopBase : BaseService
    {
        /// <summary>
        /// 根据shopId获取物流模板
        /// </summary>
        public DataTable GetShipTpl(int shopId)
        {

            return new DataUtil.Entity("sys_shopShip").FindDtByWhere("shopId=" + shopId);
        }

        /// <summary>
        /// 根据ShopId获取售后模板
        /// </summary>
        public DataTable GetAfterSaleTemplate(int shopId)
        {
            return new Entity("sys_ShopAfterSaleShip").FindDtByWhere("shopId=" + shopId);
        }

        /// <summary>
        /// 根据shopId获取到账优先级
        /// </summary>
        public DataTable GetPrecedence(int shopId)
        {
            return new DataUtil.Entity("qq_precedence").FindDtByWhere("shopId=" + shopId);
        }

        /// <summary>
        /// Returns the shop's qq_stockInfo rows, the same table the QQ stock-level queries join to
        /// get storeHouseName.
        /// </summary>
        public DataTable GetWareHouse(int shopId)
        {
            return new DataUtil.Entity("qq_stockInfo").FindDtByWhere("shopId=" + shopId);
        }
    }
}
