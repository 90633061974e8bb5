/*
 * Builds the stock home-page counts: seven counts of unapproved checks by type, the orders waiting
 * for shipment, and the items outside their stock limits. Every count covers only rows of the
 * logged-in user.
 */
using DataUtil;
using NetShop.OperateUtil;
using NetShop.Stock.DTO;

namespace NetShop.Stock.Controller
{
    /// <summary>
    /// 进销存首页：各类未审核单据、未发货订单与库存预警的计数
    /// </summary>
    public class StarPageController : BaseController
    {
        /// <summary>
        /// 取首页计数；page 为调用的首页（首页、采购、销售、库存），各页取同一组计数
        /// </summary>
        public StarPageDTO GetCount(string page)
        {
            StarPageDTO dto = new StarPageDTO();
            dto.UnCheckedPurchaseCount = UnChecked(StockCheckTypeEnum.Purchase);
            dto.UnCheckedPurchaseCheckCount = UnChecked(StockCheckTypeEnum.PurchaseCheckIn);
            dto.UnCheckedPurchaseCheckOutCount = UnChecked(StockCheckTypeEnum.PurchaseCheckOut);
            dto.UnCheckedSaleCheckInCount = UnChecked(StockCheckTypeEnum.SaleCheckIn);
            dto.UnCheckedSaleCheckOutCount = UnChecked(StockCheckTypeEnum.SaleCheckOut);
            dto.UnCheckedStockAdjustCount = UnChecked(StockCheckTypeEnum.StockAdjust);
            dto.UnCheckedStockTakeCount = UnChecked(StockCheckTypeEnum.StockTake);
            dto.UnDeliverGoodsOrdersCount = DbUtil.GetIntBySql("select count(*) from bill_order where state={0} and renrafenUserName={1}",
                (int)OrderStatusEnum.WaitSendGoods, LoginOnLine.CurLoginUser.UserName);
            // A limit of 0 means unset. An item with lowestNums 10 and nums 8 is counted; an item
            // with lowestNums 0 is never counted on the low side, and likewise for highestNums.
            dto.StockCheckCount = DbUtil.GetIntBySql("select count(*) from kc_item2 where del=0 and renrafenUserName={0}"
                + " and ((lowestNums>0 and nums<lowestNums) or (highestNums>0 and nums>highestNums))", LoginOnLine.CurLoginUser.UserName);
            return dto;
        }

        /// <summary>
        /// Counts kc_saleCheck rows of one check type that are still at state 0, the unapproved
        /// state.
        /// </summary>
        private static int UnChecked(StockCheckTypeEnum type)
        {
            return DbUtil.GetIntBySql("select count(*) from kc_saleCheck where checkType={0} and state=0 and renrafenUserName={1}",
                (int)type, LoginOnLine.CurLoginUser.UserName);
        }
    }
}
