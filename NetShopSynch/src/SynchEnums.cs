using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    // 数据操作的值（sys_dataOpeType.value，同一内容类型下各不相同）

    /// <summary>
    /// 商品采集的数据操作（有啊、拍拍的商品详情）
    /// </summary>
    public enum TaskTypeEnum
    {
        ShopCatagory = 1,
        ShopCatagoryProduct = 2,
        Stock = 3,
        Question = 4,
        Concrete = 5,
    }

    /// <summary>
    /// 淘宝商品详情的数据操作
    /// </summary>
    public enum DownloadEntityEnum
    {
        Detail = 1,
        WareHousing = 2,
    }

    /// <summary>
    /// 拍拍商品列表的数据操作
    /// </summary>
    public enum DownloadTypeEnumOfProduct
    {
        Recommend = 1,
        Catagory = 2,
        InStore = 3,
        OnSale = 4,
        Question = 5,
    }

    /// <summary>
    /// 商品状态同步的数据操作
    /// </summary>
    public enum OnSaleStateEnum
    {
        InStock = 1,
        OnSale = 2,
        Delete = 3,
    }

    /// <summary>
    /// 拍拍投诉详情的数据操作（详情地址中 flag=1 已处理完毕，flag=0 未处理完毕）
    /// </summary>
    public enum Com_PinPai_TouSu_OpeTypeEnum
    {
        GetComplainInfoByFlag_Finished = 1,
        GetComplainInfoByFlag_Unfinished = 2,
    }

    /// <summary>
    /// 拍拍订单详情的数据操作
    /// </summary>
    public enum DataDirectionEnum
    {
        Download = 1,
    }

    /// <summary>
    /// 网店首页地址的数据操作
    /// </summary>
    public enum CatalogEnum
    {
        link = 1,
    }

    // 商品下载条件中的商品状态（sys_downloadTaskCondition 的 productStatus）

    /// <summary>
    /// 拍拍商品状态
    /// </summary>
    public enum ItemState
    {
        在售中 = 1,
        在架中 = 2,
        问题商品 = 3,
    }

    /// <summary>
    /// 淘宝商品状态
    /// </summary>
    public enum TaobaoProductStatus
    {
        OnSale = 1,
        Timing = 2,
        InStore = 3,
    }

    /// <summary>
    /// 有啊商品状态
    /// </summary>
    public enum ProductStatus
    {
        OnShow = 1,
        Store = 2,
        NoPublished = 3,
    }

    // 本地数据的字段值

    /// <summary>
    /// 下载保存的数据的同步状态（synchState）
    /// </summary>
    public enum DataSaveSynchStateEnum
    {
        HadSaveInDown = 1,
    }

    /// <summary>
    /// 下载任务的状态（downloadState）
    /// </summary>
    public enum DownloadStatusEnum
    {
        No = (int)DownloadStateEnum.Wait,
    }

    /// <summary>
    /// 同步信息的类别（sys_synchInfo：0 系统，1 下载，2 上传）
    /// </summary>
    public enum SynchTypeEnum
    {
        Download = 1,
        Upload = 2,
    }

    /// <summary>
    /// 性别（kc_customer.gender）
    /// </summary>
    public enum GenderEnum
    {
        Unkonw = 0,
    }

    /// <summary>
    /// 新旧程度（拍拍 sp_item.newOrOld：1 全新，2 二手）
    /// </summary>
    public enum NewOrOldType
    {
        新品 = 1,
        二手 = 2,
    }

    /// <summary>
    /// 新旧程度（淘宝 sp_item.newOrOld，同淘宝基础数据“xjcd”与淘宝上传：5 全新，6 二手，8 闲置）
    /// </summary>
    public enum ProductNewOrOld
    {
        New = 5,
        Old = 6,
        UnUsed = 8,
    }

    /// <summary>
    /// 上架方式（拍拍 sp_item.onSell：1 立即，2 放入仓库，3 定时）
    /// </summary>
    public enum SellState
    {
        立即销售 = 1,
        定时销售 = 3,
        暂时隐藏 = 2,
    }

    /// <summary>
    /// 出售方式（sp_item.sellType）
    /// </summary>
    public enum SellType
    {
        一口价 = 1,
        竞价拍卖 = 2,
    }

    /// <summary>
    /// 商品状态（sp_item.state：1 出售中，0 仓库中，9 售完，-1 违规下架）
    /// </summary>
    public enum ProductState
    {
        在售 = 1,
        用户主动下架物品 = 0,
        定时上架 = 0,
        售罄下架 = 9,
        下架 = -1,
    }

    /// <summary>
    /// 商品状态（sp_item.state：1 出售中/可售，0 仓库中/不可售，9 售完，-1 违规下架）
    /// </summary>
    public enum StateEnum
    {
        下架 = -1,
        制作中 = 0,
        Disable = 0,
        在售 = 1,
        Enable = 1,
        已售完 = 9,
    }

    /// <summary>
    /// 商品详情的同步状态（sp_item.synchDetail）
    /// </summary>
    public enum SynchDetailEnum
    {
        SynchOff = 0,
    }

    /// <summary>
    /// 销售属性的上传状态（sp_sellProperty.state：0 已上传，1 已修改，2 待删除）
    /// </summary>
    public enum ValueState
    {
        修改上传 = 0,
        上传删除 = 2,
    }

    /// <summary>
    /// 是否使用运费模板（拍拍 sp_item.useShipTpl：1 使用，2 不使用）
    /// </summary>
    public enum UseShipTplType
    {
        否 = 2,
        是 = 1,
    }

    /// <summary>
    /// 天猫商品的上下架状态
    /// </summary>
    public enum ShelvesStatus
    {
        UnShelves = 0,
    }

    /// <summary>
    /// 淘宝类目属性的类别
    /// </summary>
    public enum TanoSysPropertyType
    {
        Property = 1,
    }

    /// <summary>
    /// 订单的物流方式（bill_order.shippingType）
    /// </summary>
    public enum TransportType
    {
        FreeSend = 1,
        PostSend = 2,
        ExpressSend = 3,
        EMSSend = 4,
    }

    /// <summary>
    /// 订单的类别（bill_order.billType：0 线上订单）
    /// </summary>
    public enum BillType
    {
        OrderBill = 0,
    }

    /// <summary>
    /// 订单的类别（bill_order.billType）
    /// </summary>
    public enum BillOrderTypeEnum
    {
        DistributeOrder = 2,
    }

    /// <summary>
    /// 订单的评价状态（bill_order.appraiseState）
    /// </summary>
    public enum OrderAppraiseState
    {
        Nothing = (int)OrderAppraiseStateEnum.BothNotAppraise,
        BuyerAppraise = (int)OrderAppraiseStateEnum.BuyerAlreadyAppraise,
        ShopAppraise = (int)OrderAppraiseStateEnum.SellerAlreadyAppraise,
        ShopBuyerBothAppraise = (int)OrderAppraiseStateEnum.BothAlreadyAppraise,
    }

    /// <summary>
    /// 订单的评价状态（bill_order.appraiseState）
    /// </summary>
    public enum RateStatusDefiner
    {
        买卖双方都未评价 = (int)OrderAppraiseStateEnum.BothNotAppraise,
        买方评价 = (int)OrderAppraiseStateEnum.BuyerAlreadyAppraise,
        卖方评价 = (int)OrderAppraiseStateEnum.SellerAlreadyAppraise,
        买卖双方都进行了评价 = (int)OrderAppraiseStateEnum.BothAlreadyAppraise,
    }

    /// <summary>
    /// 退款的状态（bill_refundment.refundState）
    /// </summary>
    public enum RefundmentStateEnum
    {
        要求退款 = (int)RefundStateEnum.WaitSellConfirm,
        提交买家物流 = (int)RefundStateEnum.WaitSellConfirmRefundGoods,
        CLOSED = (int)RefundStateEnum.RefundSuccess,
    }

    /// <summary>
    /// 亚马逊订单的状态（bill_order.state）
    /// </summary>
    public enum SynBillOrderState
    {
        WaitOrder = (int)OrderStatusEnum.WaitPayMoney,
        WaitDeliver = (int)OrderStatusEnum.WaitSendGoods,
        HasDeliver = (int)OrderStatusEnum.WaitReceiving,
        Confirmed = (int)OrderStatusEnum.WaitReceiving,
        Closed = (int)OrderStatusEnum.Closed,
    }

    /// <summary>
    /// 销售出入库单的状态（kc_saleCheck.state）
    /// </summary>
    public enum SaleCheckStateEnum
    {
        APPROVED = 1,
    }

    /// <summary>
    /// 订单上传的结果和订单状态
    /// </summary>
    public static class ConstManager
    {
        /// <summary>
        /// 上传任务失败（sys_uploadTaskDetail.uploadState），操作未上传（isUpload）
        /// </summary>
        public const int DataUpload_error = (int)UploadStateEnum.CONNECT_FAIL;
        /// <summary>
        /// 上传任务成功（sys_uploadTaskDetail.uploadState）
        /// </summary>
        public const int DataUpload_suc = (int)UploadStateEnum.UPLOADED;
        /// <summary>
        /// 操作已上传（isUpload）
        /// </summary>
        public const int UpladSuccess = 1;
        /// <summary>
        /// 订单及订单商品已发货（state、productState）
        /// </summary>
        public const int delivered = (int)OrderStatusEnum.WaitReceiving;
        /// <summary>
        /// 平台不允许评价父订单时的出错信息（此时改用批量评价）
        /// </summary>
        public const string TaoBaoMsgError_CantAppraiseParentOrder = "不能对父订单进行评价";
        public const string TaoBaoMsgError_CantAppraiseParentOrder2 = "父订单";
        public const string TaoBaoMsgError_CantAppraiseMultiplechildorderorder = "多个子订单的交易不能单独评价";
    }

    /// <summary>
    /// 订单商品
    /// </summary>
    public class OrderProduct
    {
        /// <summary>
        /// 订单商品的状态（bill_orderProduct.productState）
        /// </summary>
        public enum OrderProductStateEnum
        {
            空 = (int)OrderStatusEnum.None,
            全部未发货 = (int)OrderStatusEnum.WaitSendGoods,
            未发货 = (int)OrderStatusEnum.WaitSendGoods,
            全部已发货 = (int)OrderStatusEnum.WaitReceiving,
            交易完成 = (int)OrderStatusEnum.Finished,
            成功退款 = (int)OrderStatusEnum.Closed,
        }
    }
}
