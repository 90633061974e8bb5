namespace NetShop.Client
{
    /// <summary>
    /// 商品属性值的录入方式（属性表的 valueType，与 ProBrowserUC 的 0、1、2 相同）
    /// </summary>
    public enum ValuePattern
    {
        DropDownList = 0,
        CheckBox = 1,
        TextBox = 2
    }

    /// <summary>
    /// 商品的系统类目所属的平台（sp_sysSort / mb_sysSort 的 sysId）
    /// </summary>
    public enum SysSort
    {
        AmazonJpProduct = NetShopEngine.SysInfoEnum.Amazon
    }

    /// <summary>
    /// 商品的状态（sp_item.state）：新建、未上传的商品为 2（ProductBase 新增商品时写入）
    /// </summary>
    public enum TbItemState
    {
        NEW = 2
    }

    /// <summary>
    /// 亚马逊商品列表（AmazonProductListUCL.tgvPrd）各列的序号：第 0 列为 AddCheckBoxColumn 插入的勾选列，
    /// 其后依设计器中各列的顺序
    /// </summary>
    public enum ProductListFieldsEnum
    {
        IMG = 1,
        ID = 2,
        OPERATETYPES = 3,
        INTEGRITY = 4,
        IMAGE = 5,
        STATE = 6,
        KCID = 7,
        VIEW = 8,
        SKUPRICE = 9,
        ASINPRICE = 10,
        PICDETECTION = 11,
        NAME = 12,
        CODE = 13,
        ONLINEKEY = 14,
        STANDARDPRODUCTID = 15,
        PRICE = 16,
        NUMS = 17,
        NEWOROLD = 18,
        FULFILLMENT = 19,
        SYSSORTNAME = 20,
        BROWSENODE1 = 21,
        BROWSENODE2 = 22,
        MODIFYDATE = 23,
        PARENTID = 24
    }

    /// <summary>
    /// 亚马逊商品的状态（sp_item.state，AmazonProductBaseService 保存时写入）：只有完整成功（已上架）的商品不能编辑
    /// </summary>
    public enum OnlineGoodsstateEnum
    {
        /// <summary>未操作</summary>
        NotOperating = 0,
        /// <summary>初始完整数据失败</summary>
        Informationnotsufficient = 3,
        /// <summary>完整成功（已上架）</summary>
        Completesuccess = NetShop.OperateUtil.ProductStateEnum.上架,
        /// <summary>等待完善后上传</summary>
        WaitproCompleteUpload = NetShop.OperateUtil.ProductStateEnum.正常,
        /// <summary>未复核成功</summary>
        NoPass = NetShop.OperateUtil.ProductStateEnum.审核
    }

    /// <summary>
    /// 导出商品的格式（ProductExportCsvForm 的导出类型：0 甩手掌柜数据）
    /// </summary>
    public enum ExportDesType
    {
        RENRAFENMode = 0
    }

    /// <summary>
    /// 新建下载任务的内容（DownloadTaskForm 各选项的 Tag：1 商品）
    /// </summary>
    public enum OptTypeEnum
    {
        DOWNLOAD = 1
    }

    /// <summary>
    /// QQ网购商品的状态（qq_item.state）：2 为保存后尚未上传审核（ObdeVioProductInfoService 保存时写入）
    /// </summary>
    public enum QQProductStateEnum
    {
        OffReview = 2
    }
}
