namespace NetShopEngine
{
    /// <summary>
    /// 数据内容类型，值即任务行的 contentType（sys_downloadTask、sys_uploadTaskDetail、sys_shopSynch 等）
    /// </summary>
    public enum ContentTypeEnum
    {
        /// <summary>
        /// 无
        /// </summary>
        NONE = 0,
        /// <summary>
        /// 商品
        /// </summary>
        Product = 1,
        PRODUCT = 1,
        product = 1,
        Item = 1,
        ITEM = 1,
        SpItem = 1,
        商品 = 1,
        Goods = 1,
        ItemProduct = 1,
        Item_Product = 1,
        Download_Product = 1,
        ProductData = 1,
        TaobaoProduct = 1,
        产品信息 = 1,
        ProductContent = 1,
        ShopProductList = 1,
        PRODUCT_ITEM = 1,
        OfftineItemInfoWithDetail = 1,
        /// <summary>
        /// 订单
        /// </summary>
        Order = 2,
        ORDER = 2,
        order = 2,
        Deal = 2,
        Trade = 2,
        订单 = 2,
        TaobaoOrder = 2,
        DownlaodOrder = 2,
        订单下载 = 2,
        订单列表 = 2,
        OrderContent = 2,
        订单信息 = 2,
        AmazonOrder = 2,
        YouaOrder = 2,
        /// <summary>
        /// 自定义分类（任务工厂里与 Category 分列的一种）
        /// </summary>
        SortDefined = 3,
        /// <summary>
        /// 类目
        /// </summary>
        Catalog = 4,
        分类 = 4,
        STK_CATEGORY = 4,
        /// <summary>
        /// 自定义分类
        /// </summary>
        ShopSort = 6,
        shopSort = 6,
        SHOPSORT = 6,
        下载自定义分类 = 6,
        店铺自定义分类 = 6,
        CustomClass = 6,
        SellSortTB = 6,
        Sort = 6,
        Category = 6,
        TaobaoCategory = 6,
        ProductCategory = 6,
        /// <summary>
        /// 历史商品
        /// </summary>
        HistoryProduct = 7,
        HISTORYITEM = 7,
        TaobaoHistoryProduct = 7,
        Histroy = 7,
        Product_History = 7,
        /// <summary>
        /// 投诉
        /// </summary>
        Complain = 8,
        complain = 8,
        Compain = 8,
        Com_PinPai_TouSu = 8,
        Item_ProductComplain = 8,
        /// <summary>
        /// 买家收货地址
        /// </summary>
        DeliveryAddress = 9,
        deliveryAddress = 9,
        Buyer = 9,
        TbMatchDeliveryAddress = 9,
        /// <summary>
        /// 运费模板
        /// </summary>
        ShipTemplate = 10,
        shipTemplate = 10,
        SHIPTEMPLATE = 10,
        ShipTemplete = 10,
        JdFreight = 10,
        ProductTemplet = 10,
        DownloadShipTemplate = 10,
        下载运费模板 = 10,
        ShopShip = 10,
        Ship = 10,
        ExpressRule = 10,
        ShippingFee = 10,
        /// <summary>
        /// 抓取商品
        /// </summary>
        SpecificProduct = 11,
        SpecificPrd = 11,
        抓取商品 = 11,
        SNATCH = 11,
        /// <summary>
        /// 商品库存
        /// </summary>
        ProductStock = 12,
        Stock = 12,
        DownStock = 12,
        TaobaoChangePrdStock = 12,
        商品_商品库存同步 = 12,
        StockProduct = 12,
        ObdeVioStock = 12,
        /// <summary>
        /// 仓库（新建网店的“下载仓库”，与网店设置的“下载仓库” DownStock 是同一下载）
        /// </summary>
        Warehouse = 12,
        Inventory = 12,
        /// <summary>
        /// 地址库
        /// </summary>
        Address = 13,
        JdAddress = 13,
        SHIPADDRESS = 13,
        ShipAddress = 13,
        DownAddressList = 13,
        GetShipAddress = 13,
        SellerAddress = 13,
        /// <summary>
        /// 网店地址
        /// </summary>
        ShopUrl = 14,
        /// <summary>
        /// 登录
        /// </summary>
        Login = 15,
        模拟登录 = 15,
        系统登录 = 15,
        /// <summary>
        /// 登录（无软件）
        /// </summary>
        LoginNoSoft = 16,
        /// <summary>
        /// 网店
        /// </summary>
        Shop = 17,
        /// <summary>
        /// 授权码
        /// </summary>
        AuthCode = 18,
        /// <summary>
        /// 授权令牌
        /// </summary>
        Token = 19,
        user_tokenapi = 19,
        /// <summary>
        /// 商品基础数据
        /// </summary>
        PRODUCT_BASE = 20,
        /// <summary>
        /// 类目属性
        /// </summary>
        STK_CAT_PROPERTY = 21,
        属性 = 21,
        /// <summary>
        /// 商品状态
        /// </summary>
        ProductStatus = 22,
        DownLoadProductState = 22,
        SyncItemStateByNetNew = 22,
        TaobaoChangePrdState = 22,
        ProductStateSynch = 22,
        ItemOpen = 22,
        ProductDetail = 22,
        商品详情 = 22,
        /// <summary>
        /// 可发布类目
        /// </summary>
        CanReleaseCat = 23,
        DownPrecedence = 23,
        /// <summary>
        /// 回收站商品
        /// </summary>
        RecycleProduct = 24,
        /// <summary>
        /// 收货地址
        /// </summary>
        ReciverAddress = 25,
        /// <summary>
        /// 售后模板
        /// </summary>
        AfterSaleTemplate = 27,
        AfterSaleTemplet = 27,
        JdAfterSaleTemplate = 27,
        DownAfterSaleTemplate = 27,
        AfterSale = 27,
        ReturnedGoodTemslate = 27,
        /// <summary>
        /// QQ网购档口
        /// </summary>
        ObdeVioStallBo = 28,
        /// <summary>
        /// 已售报表
        /// </summary>
        SOLD_REPORT = 29,
        /// <summary>
        /// 订单销售列表
        /// </summary>
        ORDER_SALE_LIST = 30,
        /// <summary>
        /// 订单快递记录
        /// </summary>
        ORDER_ExpressRecord = 31,
        /// <summary>
        /// 订单运单记录
        /// </summary>
        ORDER_WaybillRecord = 32,
        /// <summary>
        /// 品牌
        /// </summary>
        品牌 = 33,
        /// <summary>
        /// 产地
        /// </summary>
        产地 = 34,
        /// <summary>
        /// 尺寸
        /// </summary>
        尺寸 = 35,
        /// <summary>
        /// 店铺联系方式
        /// </summary>
        店铺联系方式 = 36,
        /// <summary>
        /// 订单信息
        /// </summary>
        OrderFino = 37,
        /// <summary>
        /// 订单物流
        /// </summary>
        OrderLogistics = 38,
        /// <summary>
        /// QQ网购商品
        /// </summary>
        ObdeVioItem = 39,
        /// <summary>
        /// 套餐模板
        /// </summary>
        SuitTemplet = 40,
        /// <summary>
        /// 类目模板
        /// </summary>
        CatTemplet = 41,
        /// <summary>
        /// 类目品牌型号
        /// </summary>
        CatBrandModel = 42,
        /// <summary>
        /// 拍卖
        /// </summary>
        PaiMai = 43,
        /// <summary>
        /// 拍卖图片
        /// </summary>
        PaiMaiImg = 44,
        /// <summary>
        /// 举报
        /// </summary>
        Denounce = 45,
        /// <summary>
        /// 举报修改
        /// </summary>
        DenounceMod = 46,
        /// <summary>
        /// 商品信息
        /// </summary>
        ProductMsg = 47,
        /// <summary>
        /// 店铺信息
        /// </summary>
        ShopMsg = 48,
        /// <summary>
        /// 评价
        /// </summary>
        Rate = 49,
        /// <summary>
        /// 批量删除商品
        /// </summary>
        Product_BatchDelete = 50,
        /// <summary>
        /// 履约内容
        /// </summary>
        PerformContent = 60,
        /// <summary>
        /// 议价内容
        /// </summary>
        BargainContent = 61,
        /// <summary>
        /// 广告内容
        /// </summary>
        AdvertiseContent = 62,
        /// <summary>
        /// 我的议价
        /// </summary>
        MyBargainContent = 63,
        /// <summary>
        /// 关联商品
        /// </summary>
        RelatedProductContent = 64,
        /// <summary>
        /// 促销模板
        /// </summary>
        PromotionTemplateContent = 65,
        /// <summary>
        /// 店内在售商品
        /// </summary>
        InShopSaleProduct = 66,
        /// <summary>
        /// 违规商品
        /// </summary>
        WarnProduct = 67,
        /// <summary>
        /// 在售商品
        /// </summary>
        OnSaleProduct = 68,
        /// <summary>
        /// 店铺规则
        /// </summary>
        ShopLaws = 69,
        /// <summary>
        /// 有啊商品列表
        /// </summary>
        YouaItemList = 70,
        /// <summary>
        /// 有啊商品列表（异步）
        /// </summary>
        YouaItemListAsyn = 71,
        /// <summary>
        /// 有啊在售商品
        /// </summary>
        YouaSaleItem = 73,
        /// <summary>
        /// 商品列表
        /// </summary>
        ProductList = 74,
        /// <summary>
        /// 商品名称列表
        /// </summary>
        PrdJustNameList = 75,
        /// <summary>
        /// 商品列表（明细）
        /// </summary>
        PrdList = 76,
        /// <summary>
        /// 商品列表（聚募）
        /// </summary>
        PrdListJuMu = 77,
        /// <summary>
        /// 历史销售属性
        /// </summary>
        HistorySellProductProperty = 78,
    }
}
