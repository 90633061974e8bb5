/*
 * Numbers the kinds of records that receive generated codes, stored as short values counting up
 * from 1, with five extra names sharing the delivery print number's value.
 */
using System.Windows.Forms;
using Renrafen.CommonUtil;

namespace NetShop.Common
{
    public enum CodeRuleEnum : short
    {
        Item = 1,
        ItemSku,
        Brand,
        BaseInfo,
        Warehouse,
        StockLocation,
        Provider,
        Customer,
        Role,
        Empolyee,
        Purchase,
        PurchaseCheckIn,
        PurchaseCheckOut,
        SaleCheckOut,
        SaleCheckIn,
        StockTake,
        StockAdjust,
        WarehouseType,
        /// <summary>
        /// Implicit numbering gives this member 19. Each alias below also equals 19, so calling
        /// ToString on 19 may return any one of these six names.
        /// </summary>
        DelivertPrintNo,
        // 发货单的打印单号：订单的打印界面各有写法，都是同一个规则
        deliverNo = DelivertPrintNo,
        DELIVERYNO = DelivertPrintNo,
        DeliveryPrintNo = DelivertPrintNo,
        DeleverBill = DelivertPrintNo,
        kcdpch = DelivertPrintNo
    }
}
