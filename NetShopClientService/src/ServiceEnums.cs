using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client.Service
{
    // 各服务所用、别处未声明的枚举。值即各服务写入、比较的列值，来处写在各枚举的注释里。

    /// <summary>
    /// 订单状态（bill_order.state）：值同下载订单时写入的 NetShopEngine.OrderState
    /// </summary>
    public enum OnlineOrderState
    {
        /// <summary>等待买家付款</summary>
        New = OrderState.WaitPayBuy,
        /// <summary>等待卖家发货</summary>
        WaitSendGoods = OrderState.WaitSendBuy,
        /// <summary>等待买家收货</summary>
        SendGoods = OrderState.WaitConfirmBuy,
        /// <summary>交易成功</summary>
        Finish = OrderState.Complete,
        /// <summary>交易关闭</summary>
        Cancel = OrderState.OrderClose,
        /// <summary>退款中</summary>
        Refund = 6,
    }

    /// <summary>
    /// 退款状态（bill_refundment.refundState：0 等卖家同意，1 卖家拒绝，2 等买家退货，3 等卖家确认收货，4 退款成功，5 退款关闭）
    /// </summary>
    public enum RefundState
    {
        Approve = 0,
        Arbitration = 1,
        Promise = 2,
        AssentRefund = 3,
        RefundSuccess = 4,
        RefundFailed = 5,
    }

    /// <summary>
    /// 订单列表所分的网店系统（sys_shop.sysId，同 SysInfoEnum）
    /// </summary>
    public enum OnlineShopType
    {
        RalsaVel = SysInfoEnum.Ralsavel,
        Dangdang = SysInfoEnum.Dangdang,
        Amazon = SysInfoEnum.Amazon,
    }

    /// <summary>
    /// 上传任务所属店铺的系统（sys_shop.sysId，同 SysInfoEnum）。甩手掌柜、闪电购、分销店铺走淘宝一支（UploadTaskListService.DeleteTasks）
    /// </summary>
    public enum ShopTypeEnum
    {
        Taobao = SysInfoEnum.Taobao,
        FenXiao = SysInfoEnum.Fenxiao,
        RENRAFEN = SysInfoEnum.Taobao,
        ShanDian = SysInfoEnum.Taobao,
        ObdeVio = SysInfoEnum.ObdeVio,
    }

    /// <summary>
    /// 单据类型（bill_order.billType）：下载、导入的网店订单都记 0
    /// </summary>
    public enum BillTypeEnum
    {
        OnLine = 0,
    }

    /// <summary>
    /// 单据类型（bill_order.billType），同 BillTypeEnum
    /// </summary>
    public enum OrderBillType
    {
        BILL_ORDER = BillTypeEnum.OnLine,
    }

    /// <summary>
    /// 逻辑删除标记（bill_order.isDelete，默认 0）
    /// </summary>
    public enum DeleteFlag
    {
        UNREMOVE = 0,
    }

    /// <summary>
    /// 删除标记（任务表的 del，0 为未删除）
    /// </summary>
    public enum FlagEnum
    {
        N = 0,
    }

    /// <summary>
    /// 退款操作类型（bill_refundOperation.refundOperationType）
    /// </summary>
    public enum RefundmentOperateType
    {
        /// <summary>卖家备注</summary>
        REFUNDMENT_SELLERREMARK = 1,
    }

    /// <summary>
    /// 待上传的商品操作（sp_listOperation.operationType，同 ListOperationEnum：4 修改，5 删除）
    /// </summary>
    public enum ProductOperationType
    {
        Update = ListOperationEnum.Update,
        Delete = ListOperationEnum.Delete,
    }

    /// <summary>
    /// 上传明细的内容（sys_uploadTaskDetailList.contentType，同 ContentTypeEnum）
    /// </summary>
    public enum ProductOperationEnum
    {
        Item = ContentTypeEnum.Product,
    }

    /// <summary>
    /// 上传数据的内容类型（sys_uploadTaskDetail.contentType，同 ContentTypeEnum）。常量：在 int 上 switch，也直接格式化进 SQL
    /// </summary>
    public static class UploadDataTypeEnum
    {
        public const int PRODUCT = (int)ContentTypeEnum.Product;
        public const int ORDER = (int)ContentTypeEnum.Order;
    }

    /// <summary>
    /// 上传任务优先级（sys_uploadTaskDetail.priority，"3 普通优先级"：UploadTaskService）
    /// </summary>
    public enum TaskPriority
    {
        Normal = 3,
    }

    /// <summary>
    /// 下载任务优先级（sys_downloadTask.priority：3 普通，4 最高，见 UploadTaskService、SpecificProductDownloadService）
    /// </summary>
    public enum DownloadTaskPriorityEnum
    {
        Medium = 3,
        High = 4,
    }

    /// <summary>
    /// 按状态计数的字典中"全部"的键（UploadDetailService 同用 -1）
    /// </summary>
    public enum TaskFailEnum
    {
        CountAll = -1,
    }

    /// <summary>
    /// 同步规划状态（sys_shopSynch.state，见 SynchDataService.GetSynchStateName）
    /// </summary>
    public enum SynchDownloadLogStateEnum
    {
        Success = 3,
        NeedConfirm = 4,
    }

    /// <summary>
    /// 下载任务是否已建明细（sys_downloadTask.detailCreated，1 为已建）
    /// </summary>
    public enum DetailCreated
    {
        YES = 1,
    }

    /// <summary>
    /// 下载状态（downloadState，同 DownloadStateEnum）
    /// </summary>
    public enum DonwloadStateType
    {
        NoBegin = DownloadStateEnum.Wait,
    }

    /// <summary>
    /// 批量编辑的描述项（EditType，即 QQEditDescriptionUCL 下拉框的次序 0～6 及其所改的列）
    /// </summary>
    public enum EditDescriptionType
    {
        商品描述 = 0,
        商品性能 = 1,
        售后维修 = 2,
        包装清单 = 3,
        购买须知 = 4,
        使用方法 = 5,
        其它备注 = 6,
    }
}
