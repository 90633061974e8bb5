/*
 * Enums and helpers used by order screens. BatchBillEditTypeEnum numbers the batch edit operations
 * and NodeOrderTypeEnum numbers the order states shown in quick-search nodes; in both, several
 * names often share one value. The getter classes turn an int or a stored field back into the edit
 * type, and turn a state into display text. ShopManageIndex is the data operation for the
 * "sys_shop" table: it copies a gathered shop show URL onto the shop entity and saves it.
 */
using System;
using System.Text;
using NetShopEngine;
using DataUtil;
using Renrafen.CommonUtil;
using System.Data;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 【批量编辑】单量里批量编辑的操作
    /// </summary>
    public enum BatchBillEditTypeEnum
    {
        /// <summary>
        /// 无法识别的操作，要经常对组态，首个枚举为none有利于操作
        /// </summary>
        None = 0,
        /// <summary>
        /// 卖家包邮
        /// </summary>
        ShippingStateSellPack = 1,
        /// <summary>
        /// 卖家加邮
        /// </summary>
        ShippingStateSellAdd = 2,
        /// <summary>
        /// 卖家减邮
        /// </summary>
        ShippingStateSellMinus = 3,
        /// <summary>
        /// 买家包邮
        /// </summary>
        ShippingStateBuyPack = 4,
        /// <summary>
        /// 清空旺旺备注
        /// </summary>
        WangWangRmkClear = 5,
        /// <summary>
        /// 添加旺旺备注
        /// </summary>
        WangWangRmkAdd = 6,
        /// <summary>
        /// 删除旺旺备注
        /// </summary>
        WangWangRmkDel = 7,
        /// <summary>
        /// 添加卖家备注
        /// </summary>
        SellerRemarkAdd = 8,
        /// <summary>
        /// 替换卖家备注
        /// </summary>
        SellerRemarkReplace = 9,
        /// <summary>
        /// 清除卖家备注
        /// </summary>
        SellerRemarkClear = 10,
        /// <summary>
        /// 添加一组物流上注明的宝贝名称和数量
        /// </summary>
        LGTItemAdd = 11,
        /// <summary>
        /// 修改买家地址
        /// </summary>
        EditBuyerLGTAddr = 12,
        // Each group below is one batch edit under its several names.
        // The values are only passed in memory (the controller's ExcCode), none is stored.
        /// <summary>
        /// 快递单号（bill_order.LogisticsNo、logisticsCompany）
        /// </summary>
        LogisticsNo = 13,
        /// <summary>
        /// Every alias equals LogisticsNo, so casts, comparisons and parsing by any of these names
        /// give 13. Calling ToString on the value 13 returns only one of these names, and C# does
        /// not say which one.
        /// </summary>
        修改快递单号 = 13,
        BathEditLogisticsNo = 13,
        BatchEditBillDeliveryNoDeliverGoods = 13,
        /// <summary>
        /// 实际运费（bill_order.realPostFee）
        /// </summary>
        PostFee = 14,
        /// <summary>
        /// Because these names share one value, a switch can use only one of them as a case label;
        /// listing two is a duplicate-case compile error.
        /// </summary>
        RealPostFee = 14,
        修改实际运费 = 14,
        BathEditPostFee = 14,
        BatchEditBillDeliveryTelephoneFee = 14,
        /// <summary>
        /// 预计到达时间（bill_order.deliveryDays）
        /// </summary>
        ExpectedArriveTime = 15,
        /// <summary>
        /// All names in this group are 15; the cast to int yields 15 whichever name the caller
        /// uses.
        /// </summary>
        DeliveryDays = 15,
        修改预计到达时间 = 15,
        BathEditExpectedArriveTime = 15,
        BatchEditBillDeliveryTiming = 15,
        /// <summary>
        /// 便签（bill_order.BuyerMemo）
        /// </summary>
        BuyerMemo = 16,
        /// <summary>
        /// MARK is 16 like BuyerMemo, although its name does not suggest the memo field; go by the
        /// value.
        /// </summary>
        MARK = 16,
        修改买家便签 = 16,
        BathEditBuyerMemo = 16,
        BatchEditBillMemoMessage = 16,
        /// <summary>
        /// 单位名称（bill_order.SellerCompany）
        /// </summary>
        SellerCompany = 17,
        /// <summary>
        /// Names for 17 follow the same pattern as above: the plain name, a Chinese name, and the
        /// Bath and Batch forms.
        /// </summary>
        修改单位名称 = 17,
        BathEditSellerCompany = 17,
        BatchEditBillCompany = 17,
        /// <summary>
        /// 买家自定义1（bill_order.BuyerCustom1）
        /// </summary>
        BuyerCustom1 = 18,
        /// <summary>
        /// Groups 18 to 23 each map one custom field, with the same four-name pattern.
        /// </summary>
        修改买家自定义1 = 18,
        BathEditBuyerCustom1 = 18,
        BatchEditBillBuyerCustom1 = 18,
        /// <summary>
        /// 买家自定义2（bill_order.BuyerCustom2）
        /// </summary>
        BuyerCustom2 = 19,
        修改买家自定义2 = 19,
        BathEditBuyerCustom2 = 19,
        BatchEditBillBuyerCustom2 = 19,
        /// <summary>
        /// 买家自定义3（bill_order.BuyerCustom3）
        /// </summary>
        BuyerCustom3 = 20,
        修改买家自定义3 = 20,
        BathEditBuyerCustom3 = 20,
        BatchEditBillBuyerCustom3 = 20,
        /// <summary>
        /// 卖家自定义1（bill_order.SalerCustom1）
        /// </summary>
        SalerCustom1 = 21,
        修改卖家自定义1 = 21,
        BathEditSalerCustom1 = 21,
        BatchEditBillSalerCustom1 = 21,
        /// <summary>
        /// 卖家自定义2（bill_order.SalerCustom2）
        /// </summary>
        SalerCustom2 = 22,
        修改卖家自定义2 = 22,
        BathEditSalerCustom2 = 22,
        BatchEditBillSalerCustom2 = 22,
        /// <summary>
        /// 卖家自定义3（bill_order.SalerCustom3）
        /// </summary>
        SalerCustom3 = 23,
        修改卖家自定义3 = 23,
        BathEditSalerCustom3 = 23,
        BatchEditBillSalerCustom3 = 23,
        /// <summary>
        /// 设置快递单已打印（isLogisticsPrinted）
        /// </summary>
        isLogisticsPrinted = 24,
        /// <summary>
        /// Value 24 has five names, including two Chinese ones; any of them is equal to
        /// isLogisticsPrinted.
        /// </summary>
        设置快递单已打印 = 24,
        标记快递单已打印 = 24,
        BathEditIsLogisticsPrint = 24,
        MarkLogisticsIsPrint = 24,
        /// <summary>
        /// 设置快递单未打印
        /// </summary>
        isLogisticsNoPrinted = 25,
        /// <summary>
        /// Value 25 is the opposite action of 24 and is kept as a separate value rather than as a
        /// flag on 24.
        /// </summary>
        设置快递单未打印 = 25,
        标记快递单未打印 = 25,
        BathEditNoLogisticsPrint = 25,
        MarkLogisticsNotPrint = 25,
        /// <summary>
        /// 设置发货单已打印（isDeliveryPrinted）
        /// </summary>
        isDeliveryPrinted = 26,
        /// <summary>
        /// Value 26 mirrors 24 for the delivery note; its five names are all equal.
        /// </summary>
        设置发货单已打印 = 26,
        标记发货单已打印 = 26,
        BathEditIsDeliveryPrint = 26,
        MarkDeliveryIsPrint = 26,
        /// <summary>
        /// 设置发货单未打印
        /// </summary>
        isDeliveryNoPrinted = 27,
        /// <summary>
        /// Value 27 mirrors 25 for the delivery note.
        /// </summary>
        设置发货单未打印 = 27,
        标记发货单未打印 = 27,
        BathEditNoDeliveryPrint = 27,
        MarkDeliveryNotPrint = 27,
        /// <summary>
        /// 新增商品
        /// </summary>
        BatchEditBillNewCommodity = 28,
        /// <summary>
        /// 商品数量
        /// </summary>
        BatchEditBillCommodityQuantity = 29,
        /// <summary>
        /// 商品价格
        /// </summary>
        BatchEditBillCommodityPrice = 30,
        /// <summary>
        /// 运费
        /// </summary>
        BatchEditBillTransPortFee = 31,
    }

    /// <summary>
    /// 计算一笔账单加的状态的批量编辑类型
    /// </summary>
    public class BatchBillEditTypeGetter
    {
        /// <summary>
        /// 根据id获取枚举
        /// </summary>
        public static BatchBillEditTypeEnum GetBatchBillEditType(int stateId)
        {
            // GetValues lists every member, aliases included, so equal values appear more than
            // once; the first match is returned, and any alias would compare equal anyway.
            Array ary = Enum.GetValues(typeof(BatchBillEditTypeEnum));
            foreach (BatchBillEditTypeEnum editType in ary)
            {
                if (stateId == (int)editType)
                {
                    return editType;
                }
            }
            // An unknown number such as 99 falls through to None, the same result as 0.
            return BatchBillEditTypeEnum.None;
        }

        /// <summary>
        /// 根据实体属性获取类型，内部自动转换为int再获取枚举
        /// </summary>
        public static BatchBillEditTypeEnum GetBatchBillEditType(object stateId)
        {
            // Null or an empty string yields None without conversion; "13", for example, converts
            // to 13 and yields LogisticsNo.
            if (stateId == null || stateId.ToString() == "")
            {
                return BatchBillEditTypeEnum.None;
            }
            return BatchBillEditTypeGetter.GetBatchBillEditType(DataConvert.ToInt(stateId));
        }
    }

    /// <summary>
    /// 【快捷搜单】节点中的订单状态
    /// </summary>
    //节点共用一个枚举的方式主要是为了简化线上生产过程中方便，但主要
    //还是为了方便，因为目前节点中中订单的状态定义非常统一。
    public enum NodeOrderTypeEnum
    {
        /// <summary>
        /// 等待买家付款
        /// </summary>
        WaitPayMoney = 0,
        /// <summary>
        /// Each alias equals WaitPayMoney (0), so code that compares against any of them sees the
        /// same state.
        /// </summary>
        待付款 = 0,
        WaitForPlay = 0,
        /// <summary>
        /// 等待卖家发货
        /// </summary>
        WaitSendGoods = 1,
        待发货 = 1,
        SendProduct = 1,
        /// <summary>
        /// 已发货
        /// </summary>
        AlreadySentGoods = 2,
        /// <summary>
        /// 退款中
        /// </summary>
        InRefundment = 3,
        /// <summary>
        /// Both names equal InRefundment (3). The member 退款中 below is 8, a different value, so code
        /// that switches on states must handle 3 and 8 separately.
        /// </summary>
        退款中_未处理 = 3,
        已退款订单 = 3,
        /// <summary>
        /// 交易成功
        /// </summary>
        Finished = 4,
        /// <summary>
        /// Finished, 已完成 and CompleteTrade are all 4.
        /// </summary>
        已完成 = 4,
        CompleteTrade = 4,
        /// <summary>
        /// 交易关闭
        /// </summary>
        Canceled = 5,
        已关闭 = 5,
        /// <summary>
        /// 需要评价
        /// </summary>
        NeedAppraise = 6,
        等待评价 = 6,
        WaitRate = 6,
        // 其他调用处的写法（OrderListUCL、AmazonOrderListUCL 的 switch 各自两两不同）：
        /// <summary>
        /// 所有订单（网店树的交易节点）
        /// </summary>
        所有订单 = 7,
        /// <summary>
        /// Values 7, 8 and 9 have no text in either name method below, so both return an empty
        /// string for them.
        /// </summary>
        全部 = 7,
        ALL = 7,
        /// <summary>
        /// 退款中（不分是否处理）
        /// </summary>
        退款中 = 8,
        /// <summary>
        /// OutRefundment is 8, not 3; it does not equal InRefundment.
        /// </summary>
        OutRefundment = 8,
        /// <summary>
        /// 货到付款等待付款
        /// </summary>
        WaitForPlayCashOnDelivery = 9,
    }

    /// <summary>
    /// NodeOrderTypeEnum的帮助类
    /// </summary>
    public class NodeOrderTypeGetter
    {
        /// <summary>
        /// 获取名称
        /// </summary>
        public static string GetNodeOrderTypeName(NodeOrderTypeEnum type)
        {
            string name = string.Empty;
            switch (type)
            {
                case NodeOrderTypeEnum.WaitPayMoney: name = "等待买家付款"; break;
                case NodeOrderTypeEnum.WaitSendGoods: name = "等待卖家发货"; break;
                // AlreadySentGoods is shown as waiting for the buyer to receive the goods; the
                // method below labels the same state as already shipped.
                case NodeOrderTypeEnum.AlreadySentGoods: name = "等待买家收货"; break;
                case NodeOrderTypeEnum.InRefundment: name = "退款中"; break;
                case NodeOrderTypeEnum.Finished: name = "交易成功"; break;
                case NodeOrderTypeEnum.Canceled: name = "交易关闭"; break;
                case NodeOrderTypeEnum.NeedAppraise: name = "需要评价"; break;
            }
            // States without a case, such as 7 to 9, return the empty string set above.
            return name;
        }

        /// <summary>
        /// Same mapping as above, but InRefundment and NeedAppraise have no case here, so they
        /// return an empty string, and AlreadySentGoods has different text.
        /// </summary>
        public static string GetNodeOrderTypeNameAmazon(NodeOrderTypeEnum type)
        {
            string name = string.Empty;
            switch (type)
            {
                case NodeOrderTypeEnum.WaitPayMoney: name = "等待买家付款"; break;
                case NodeOrderTypeEnum.WaitSendGoods: name = "等待卖家发货"; break;
                case NodeOrderTypeEnum.AlreadySentGoods: name = "已发货"; break;
                case NodeOrderTypeEnum.Finished: name = "交易成功"; break;
                case NodeOrderTypeEnum.Canceled: name = "交易关闭"; break;
            }
            return name;
        }
    }

    /// <summary>
    /// 网店管理首页的数据操作
    /// </summary>
    public class ShopManageIndex : BaseDataOperate
    {
        public override string MainTableName
        {
            get
            {
                // The base class uses this name to pick the table this operation works on.
                return "sys_shop";
            }
        }

        public override Entity SaveGatherData(EntityCustom gatherData, Entity shop, string key, OperateContent keyContent)
        {
            // Fields from the gathered data are copied by the base class first; the explicit
            // assignments below run only when both arguments are present.
            base.FillEntityFromCus(gatherData, shop);
            if (shop != null && gatherData != null)
            {
                // The key takes the form "table:column", matching how the gathered data names its
                // fields.
                shop["shopShowUrl"] = gatherData.GetString("sys_shop:shopshowurl");
                shop["modifyDate"] = DateTime.Now;
                // The URL and modifyDate are saved together in one update by key; with a null shop
                // nothing is saved and null is returned.
                shop.UpdateByKey();
            }
            return shop;
        }
    }
}
