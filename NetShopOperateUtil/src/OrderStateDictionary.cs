/*
 * Maps order, order-product, refund, appraisal and order-appraisal enum values to Chinese display
 * labels. Each map is a static dictionary built on the first access of Instance. The getter
 * assigns the empty dictionary before calling BuildInstance, so BuildInstance can write into it.
 * Every caller then shares that one mutable dictionary, so a change made by any caller is seen by
 * all later lookups. Each None value maps to 全部 (all), which reads as a filter option.
 */
using System.Collections.Generic;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 订单状态的中英文字典-OrderStatusEnum
    /// </summary>
    public class OrderStateDictionary
    {
        private static Dictionary<OrderStatusEnum, string> instance;

        public static Dictionary<OrderStatusEnum, string> Instance
        {
            get
            {
                // Built once on the first get; later gets return the same object.
                if (instance == null)
                {
                    instance = new Dictionary<OrderStatusEnum, string>();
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
            // Indexer assignment overwrites, so a repeated key would keep the last label instead
            // of throwing.
            instance[OrderStatusEnum.None] = "全部";
            instance[OrderStatusEnum.WaitPayMoney] = "等待买家付款";
            instance[OrderStatusEnum.WaitSendGoods] = "等待卖家发货";
            instance[OrderStatusEnum.WaitReceiving] = "等待买家收货";
            instance[OrderStatusEnum.Finished] = "交易成功";
            instance[OrderStatusEnum.Canceled] = "交易关闭";
            instance[OrderStatusEnum.InRefundment] = "退款中";
        }
    }
    /// <summary>
    /// Uses the same lazy pattern for per-product statuses, adding allocation, stock-out and
    /// refund-success states. Delivered uses the same text as WaitReceiving at order level.
    /// </summary>
    public class OrderProductStatusDictionary
    {
        private static Dictionary<OrderProductStatusEnum, string> instance;
        //处理指定状态
        private static void BuildInstance()
        {
            instance[OrderProductStatusEnum.None] = "全部";
            instance[OrderProductStatusEnum.WaitPayMoney] = "等待买家付款";
            instance[OrderProductStatusEnum.WaitSendGoods] = "等待卖家发货";
            instance[OrderProductStatusEnum.Delivered] = "等待买家收货";
            instance[OrderProductStatusEnum.Finished] = "交易成功";
            instance[OrderProductStatusEnum.Canceled] = "交易关闭";
            instance[OrderProductStatusEnum.RefundmentSuccess] = "退款成功";
            instance[OrderProductStatusEnum.Alocatecargo] = "正在配货";   
            // Goes through the Instance property, which returns the dictionary already assigned
            // before BuildInstance ran, so the entry lands in the same object.
            Instance[OrderProductStatusEnum.Stockout] = "缺货中";
            instance[OrderProductStatusEnum.InRefundment] = "退款中";
        }


        public static Dictionary<OrderProductStatusEnum, string> Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Dictionary<OrderProductStatusEnum, string>();
                    BuildInstance();
                }
                return instance;
            }
        }
    }

    /// <summary>
    /// 退款状态的中英文字典-RefundStateEnum
    /// </summary>
    public class RefundStateDictionary
    {
        private static Dictionary<RefundStateEnum, string> instance;

        public static Dictionary<RefundStateEnum, string> Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Dictionary<RefundStateEnum, string>();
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
            // Add throws ArgumentException on a duplicate key, so every key here must be distinct;
            // each key is listed once.
            instance.Add(RefundStateEnum.None, "全部");
            instance.Add(RefundStateEnum.WaitSellConfirm, "等待卖家同意退款");
            instance.Add(RefundStateEnum.SellReject, "卖家不同意退款，等待买家修改退款协议");
            instance.Add(RefundStateEnum.WaitBuyerRefundGoods, "卖家同意退款，等待买家发送退货");
            instance.Add(RefundStateEnum.WaitSellConfirmRefundGoods, "等待卖家确认收到退货");
            instance.Add(RefundStateEnum.RefundSuccess, "退款成功");
            instance.Add(RefundStateEnum.RefundCancel, "退款取消");
        }
    }

    /// <summary>
    /// 评价的中英文字典-AppraiseEnum
    /// </summary>
    public class AppraiseDictionary
    {
        private static Dictionary<AppraiseEnum, string> instance;

        public static Dictionary<AppraiseEnum, string> Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Dictionary<AppraiseEnum, string>();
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
            // Good, Middle and Bad map to the positive, neutral and negative rating labels.
            instance[AppraiseEnum.None] = "全部";
            instance[AppraiseEnum.Good] = "好评";
            instance[AppraiseEnum.Middle] = "中评";
            instance[AppraiseEnum.Bad] = "差评";
        }
    }

    /// <summary>
    /// 订单评价状态的中英文字典-OrderAppraiseStateEnum
    /// </summary>
    public class OrderAppraiseStateDictionary
    {
        private static Dictionary<OrderAppraiseStateEnum, string> instance;

        public static Dictionary<OrderAppraiseStateEnum, string> Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Dictionary<OrderAppraiseStateEnum, string>();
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
            // Also uses Add. The labels cover neither party, buyer only, seller only and both
            // parties having rated.
            instance.Add(OrderAppraiseStateEnum.None, "全部");
            instance.Add(OrderAppraiseStateEnum.BothNotAppraise, "双方未评");
            instance.Add(OrderAppraiseStateEnum.BuyerAlreadyAppraise, "买家已评");
            instance.Add(OrderAppraiseStateEnum.SellerAlreadyAppraise, "卖家已评");
            instance.Add(OrderAppraiseStateEnum.BothAlreadyAppraise, "双方已评");
        }
    }
}
