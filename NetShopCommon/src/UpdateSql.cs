/*
 * Keeps the entire local database definition as one XML text in a string constant, with no logic
 * of its own. A single <root> holds one <version value="1"> whose <sql> children are standalone
 * CREATE TABLE statements, followed by <data> children that carry seed INSERT statements. Nothing
 * here executes: the code that parses the constant decides the order and the error handling. The
 * text itself guarantees only that every table named in a REFERENCES clause is created earlier in
 * document order. Because the member is a const, its text is copied into every referencing
 * assembly at compile time, so those assemblies must be rebuilt to see an edit.
 */
namespace NetShop.Common
{
    /// <summary>
    /// 本地数据库(SQL CE)的表结构。DBUpdateUtil.UpdateDbSql 每次启动时依次执行 root/version/sql，
    /// 表已存在时语句出错被忽略，所以新库建表、旧库不变。表和列取自各部分代码读写的表名和列名。
    /// </summary>
    public class UpdateSql
    {
        /// <summary>
        /// The value is a C# verbatim string, so backslashes stay literal and each doubled quote
        /// becomes one quote in the XML; that is how value=""1"" yields value="1". Everything
        /// between the outer quotes must stay well-formed XML. A statement that needs &lt; or
        /// &amp;, for example a CHECK such as price &lt; 0, has to write &amp;lt; or &amp;amp; or
        /// sit in a CDATA section. Otherwise the whole document fails to parse and none of its
        /// statements can be read.
        /// </summary>
        public const string UPDATE_SQL = @"<root>
  <version value=""1"">
    <sql>CREATE TABLE amazon_browseNode (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      [name] nvarchar(255),
      parentId int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE amazon_mb_item (
      id int IDENTITY(1,1) PRIMARY KEY,
      batteriesIncluded nvarchar(255),
      batteriesNumber nvarchar(255),
      batteriesRequired nvarchar(255),
      batteryAverageLife nvarchar(255),
      batteryChargeTime nvarchar(255),
      batteryEnergyContent nvarchar(255),
      batteryPackaging nvarchar(255),
      batteryStandbyLife nvarchar(255),
      batteryType nvarchar(255),
      batteryVoltage nvarchar(255),
      browseNodeName1 nvarchar(255),
      browseNodeName2 nvarchar(255),
      browseNodeValue1 nvarchar(255),
      browseNodeValue2 nvarchar(255),
      conditionNote nvarchar(255),
      countryOfOrigin nvarchar(255),
      fulfillment nvarchar(255),
      ionCellsNumer nvarchar(255),
      isDiscontinued bit,
      itemHeight nvarchar(255),
      itemId int,
      itemLength nvarchar(255),
      itemLengthUnit nvarchar(255),
      itemWeight nvarchar(255),
      itemWeightUnit nvarchar(255),
      itemWidth nvarchar(255),
      lithiumBatteryWeight nvarchar(255),
      manufacturer nvarchar(255),
      metalCellsNumer nvarchar(255),
      packageHeight nvarchar(255),
      packageLength nvarchar(255),
      packageLengthUnit nvarchar(255),
      packageQuantity nvarchar(255),
      packageWeight nvarchar(255),
      packageWeightUnit nvarchar(255),
      packageWidth nvarchar(255),
      powerSource nvarchar(255),
      productIdType nvarchar(255),
      restockDate datetime,
      salePrice money,
      salePriceBeginDate datetime,
      salePriceEndDate datetime,
      sellDate datetime,
      shippingWeight nvarchar(255),
      shippingWeightUnit nvarchar(255),
      shopid int,
      standardProductId nvarchar(255)
    )</sql>
    <sql>CREATE TABLE amazon_mb_itemKeyWords (
      id int IDENTITY(1,1) PRIMARY KEY,
      bulletPint1 nvarchar(255),
      bulletPint2 nvarchar(255),
      bulletPint3 nvarchar(255),
      bulletPint4 nvarchar(255),
      bulletPint5 nvarchar(255),
      itemid int,
      platinumKeywords1 nvarchar(255),
      platinumKeywords2 nvarchar(255),
      platinumKeywords3 nvarchar(255),
      platinumKeywords4 nvarchar(255),
      platinumKeywords5 nvarchar(255),
      searchTerms1 nvarchar(255),
      searchTerms2 nvarchar(255),
      searchTerms3 nvarchar(255),
      searchTerms4 nvarchar(255),
      searchTerms5 nvarchar(255),
      shopid int
    )</sql>
    <sql>CREATE TABLE amazon_mb_itemWarnings (
      id int IDENTITY(1,1) PRIMARY KEY,
      itemid int,
      legalDisclaimer nvarchar(1000),
      shopid int,
      warnings nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE amazon_mb_ItemWarranty (
      id int IDENTITY(1,1) PRIMARY KEY,
      itemid int,
      mfrWarrantyLabor nvarchar(255),
      mfrWarrantyParts nvarchar(255),
      mfrWarrantyType nvarchar(255),
      sellerWarranty nvarchar(1000),
      shopid int
    )</sql>
    <sql>CREATE TABLE amazon_sp_item (
      batteriesIncluded nvarchar(255),
      batteriesNumber nvarchar(255),
      batteriesRequired nvarchar(255),
      batteryAverageLife nvarchar(255),
      batteryChargeTime nvarchar(255),
      batteryEnergyContent nvarchar(255),
      batteryPackaging nvarchar(255),
      batteryStandbyLife nvarchar(255),
      batteryType nvarchar(255),
      batteryVoltage nvarchar(255),
      browseNodeName1 nvarchar(255),
      browseNodeName2 nvarchar(255),
      browseNodeValue1 nvarchar(255),
      browseNodeValue2 nvarchar(255),
      conditionNote nvarchar(255),
      countryOfOrigin nvarchar(255),
      fulfillment nvarchar(255),
      ionCellsNumer nvarchar(255),
      isDiscontinued bit,
      itemHeight nvarchar(255),
      itemId int PRIMARY KEY,
      itemLength nvarchar(255),
      itemLengthUnit nvarchar(255),
      itemWeight nvarchar(255),
      itemWeightUnit nvarchar(255),
      itemWidth nvarchar(255),
      lithiumBatteryWeight nvarchar(255),
      manufacturer nvarchar(255),
      metalCellsNumer nvarchar(255),
      packageHeight nvarchar(255),
      packageLength nvarchar(255),
      packageLengthUnit nvarchar(255),
      packageQuantity nvarchar(255),
      packageWeight nvarchar(255),
      packageWeightUnit nvarchar(255),
      packageWidth nvarchar(255),
      powerSource nvarchar(255),
      productIdType nvarchar(255),
      restockDate datetime,
      salePrice money,
      salePriceBeginDate datetime,
      salePriceEndDate datetime,
      sellDate datetime,
      shippingWeight nvarchar(255),
      shippingWeightUnit nvarchar(255),
      shopId int,
      standardProductId nvarchar(255)
    )</sql>
    <sql>CREATE TABLE amazon_sp_itemKeyWords (
      id int IDENTITY(1,1) PRIMARY KEY,
      bulletPint1 nvarchar(255),
      bulletPint2 nvarchar(255),
      bulletPint3 nvarchar(255),
      bulletPint4 nvarchar(255),
      bulletPint5 nvarchar(255),
      itemId int,
      platinumKeywords1 nvarchar(255),
      platinumKeywords2 nvarchar(255),
      platinumKeywords3 nvarchar(255),
      platinumKeywords4 nvarchar(255),
      platinumKeywords5 nvarchar(255),
      searchTerms1 nvarchar(255),
      searchTerms2 nvarchar(255),
      searchTerms3 nvarchar(255),
      searchTerms4 nvarchar(255),
      searchTerms5 nvarchar(255),
      shopId int
    )</sql>
    <sql>CREATE TABLE amazon_sp_itemWarnings (
      id int IDENTITY(1,1) PRIMARY KEY,
      itemId int,
      legalDisclaimer nvarchar(1000),
      shopId int,
      warnings nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE amazon_sp_ItemWarranty (
      id int IDENTITY(1,1) PRIMARY KEY,
      itemId int,
      mfrWarrantyLabor nvarchar(255),
      mfrWarrantyParts nvarchar(255),
      mfrWarrantyType nvarchar(255),
      sellerWarranty nvarchar(1000),
      shopId int
    )</sql>
    <sql>CREATE TABLE bill_order (
      id int IDENTITY(1,1) PRIMARY KEY,
      appraiseState int,
      billType int,
      buyerAccount nvarchar(255),
      buyerAddress nvarchar(1000),
      buyerCustom1 nvarchar(255),
      buyerCustom2 nvarchar(255),
      buyerCustom3 nvarchar(255),
      buyerEmail nvarchar(255),
      buyerIMAccount nvarchar(255),
      buyerMemo nvarchar(1000),
      buyerMessage nvarchar(1000),
      buyerName nvarchar(255),
      buyerNick nvarchar(255),
      buyerPhone nvarchar(255),
      complainState int,
      curPayment money,
      curPostFee money,
      curTotalFee money,
      deliveryAddress nvarchar(1000),
      deliveryAddressId int,
      deliveryCopy nvarchar(255),
      deliveryDays int,
      deliveryPrintNo nvarchar(255),
      deliveryTime datetime,
      detailUrl nvarchar(1000),
      discountFee money,
      expectedArriveTime datetime,
      invoiceName nvarchar(255),
      isDelete int DEFAULT 0,
      isDeliveryPrinted int,
      isPrinted int,
      kcSaleCheckCode nvarchar(255),
      kcSaleCheckId int,
      kcSaleCheckInCode nvarchar(255),
      kcSaleCheckInId int,
      KcSaleCheckState int DEFAULT 0,
      logisticsCompany nvarchar(255),
      logisticsCompanyId int,
      logisticsNo nvarchar(255),
      logisticsType int,
      modifyTime datetime,
      operateTypes nvarchar(1000),
      orderCode nvarchar(255),
      orderRemark nvarchar(1000),
      orderRemarkFlag int,
      payAcount int,
      payAcountType nvarchar(255),
      payment money,
      payTime datetime,
      postFee money,
      realPostFee money,
      receiptTime datetime,
      receiverDistrict nvarchar(255),
      receiverDistrictID int,
      receiverMobile nvarchar(255),
      receiverName nvarchar(255),
      receiverPhone nvarchar(255),
      receiverStreetAddress nvarchar(1000),
      receiverZip nvarchar(255),
      renrafenUserName nvarchar(255),
      salerCustom1 nvarchar(255),
      salerCustom2 nvarchar(255),
      salerCustom3 nvarchar(255),
      sellerCompany nvarchar(255),
      sellerMessage nvarchar(1000),
      sendDesc nvarchar(255),
      servicePayment money,
      shippingType int,
      shopId int,
      sszguserName nvarchar(255),
      [state] int DEFAULT 0,
      totalfee money,
      tradeCode nvarchar(255),
      tradeTime datetime
    )</sql>
    <sql>CREATE TABLE bill_appraise (
      id int IDENTITY(1,1) PRIMARY KEY,
      bill_order_id int REFERENCES bill_order(id),
      buyerNick nvarchar(255),
      isUpload int DEFAULT 0,
      modifyTime datetime,
      orderCode nvarchar(255),
      uploadFailMsg nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE bill_orderProduct (
      id int IDENTITY(1,1) PRIMARY KEY,
      adjustFee money,
      bill_order_id int REFERENCES bill_order(id),
      buyerSelectedInvoiceCategory nvarchar(255),
      curAdjustFee money,
      curProductState int,
      curTotalPrice money,
      invoiceInformation nvarchar(255),
      invoiceRequirement nvarchar(255),
      invoiceTitle nvarchar(1000),
      modifyTime datetime,
      nums int,
      orderCode nvarchar(255),
      outerCode nvarchar(255),
      photo nvarchar(1000),
      price money,
      Pricing float,
      productGUID nvarchar(255),
      productId int,
      productName nvarchar(255),
      productOnlineKey nvarchar(255),
      productSellProperty nvarchar(255),
      productState int,
      publish nvarchar(255),
      shortTitle nvarchar(1000),
      skuOnlineKey nvarchar(255),
      skuOuterCode nvarchar(255),
      totalPrice money
    )</sql>
    <sql>CREATE TABLE bill_appraiseProduct (
      id int IDENTITY(1,1) PRIMARY KEY,
      appraiseContent nvarchar(1000),
      appraiseLevel int,
      badAppraiseReason nvarchar(1000),
      bill_appraise_id int REFERENCES bill_appraise(id),
      bill_orderProduct_id int REFERENCES bill_orderProduct(id),
      productId int,
      productName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE bill_complain (
      id int IDENTITY(1,1) PRIMARY KEY,
      bill_order_id int REFERENCES bill_order(id),
      closed bit,
      complainNo nvarchar(255),
      renrafenUserName nvarchar(255),
      shopId int,
      [status] int,
      sysId int,
      voucherUrls nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE bill_complainOperation (
      id int IDENTITY(1,1) PRIMARY KEY,
      isUpload int DEFAULT 0,
      modifyTime datetime,
      uploadFailMsg nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE bill_complainProduct (
      id int IDENTITY(1,1) PRIMARY KEY,
      bill_complain_id int REFERENCES bill_complain(id)
    )</sql>
    <sql>CREATE TABLE bill_deliveryAddress (
      id int IDENTITY(1,1) PRIMARY KEY,
      addressOnlineKey nvarchar(255),
      city nvarchar(255),
      companyName nvarchar(255),
      contact nvarchar(255),
      custom1 nvarchar(255),
      custom2 nvarchar(255),
      custom3 nvarchar(255),
      del int DEFAULT 0,
      deliveryName nvarchar(255),
      district nvarchar(255),
      isDefault bit,
      mobile nvarchar(255),
      modifyTime datetime,
      province nvarchar(255),
      remark nvarchar(1000),
      renrafenUserName nvarchar(255),
      shopId int,
      streetAddress nvarchar(1000),
      synchState int DEFAULT 0,
      telephone nvarchar(255),
      zip nvarchar(255)
    )</sql>
    <sql>CREATE TABLE bill_extendReceiveGoodsTime (
      id int IDENTITY(1,1) PRIMARY KEY
    )</sql>
    <sql>CREATE TABLE bill_itemShortName (
      id int IDENTITY(1,1) PRIMARY KEY,
      code nvarchar(255),
      itemName nvarchar(255),
      itemShortName nvarchar(255),
      modifytime datetime,
      onlineKey nvarchar(255),
      renrafenUserName nvarchar(255),
      shopid int,
      sszgusername nvarchar(255)
    )</sql>
    <sql>CREATE TABLE bill_logistics (
      id int IDENTITY(1,1) PRIMARY KEY,
      buyerAccount nvarchar(255),
      logisticsNo nvarchar(255),
      logisticsUrl nvarchar(1000),
      modifyTime datetime,
      orderCode nvarchar(255),
      receiverAddress nvarchar(1000),
      receiverCity nvarchar(255),
      receiverMobile nvarchar(255),
      receiverName nvarchar(255),
      receiverPhone nvarchar(255),
      receiverZip nvarchar(255),
      renrafenUserName nvarchar(255),
      sendDate datetime,
      senderAddress nvarchar(1000),
      senderCompanyName nvarchar(255),
      senderMobile nvarchar(255),
      senderName nvarchar(255),
      senderPhone nvarchar(255),
      senderSingner nvarchar(255),
      senderZip nvarchar(255),
      shipCompanyId int,
      shipCompanyName nvarchar(255),
      shopName nvarchar(255),
      startCity nvarchar(255)
    )</sql>
    <sql>CREATE TABLE bill_logisticsOrder (
      id int IDENTITY(1,1) PRIMARY KEY,
      bill_logistics_id int REFERENCES bill_logistics(id),
      bill_order_id int REFERENCES bill_order(id)
    )</sql>
    <sql>CREATE TABLE bill_priceAdjust (
      id int IDENTITY(1,1) PRIMARY KEY,
      bill_order_id int REFERENCES bill_order(id),
      currentPayment money,
      currentPostFee money,
      currentTotalPrice money,
      isUpload int DEFAULT 0,
      modifyTime datetime,
      uploadFailMsg nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE bill_tradeClose (
      id int IDENTITY(1,1) PRIMARY KEY,
      bill_order_id int REFERENCES bill_order(id),
      remainPayment money,
      remainPostFee money,
      totalPrice money
    )</sql>
    <sql>CREATE TABLE bill_productOfClosedTrade (
      id int IDENTITY(1,1) PRIMARY KEY,
      bill_orderProduct_id int REFERENCES bill_orderProduct(id),
      bill_tradeClose_id int REFERENCES bill_tradeClose(id)
    )</sql>
    <sql>CREATE TABLE bill_productPriceAdjust (
      id int IDENTITY(1,1) PRIMARY KEY,
      bill_priceAdjust_id int REFERENCES bill_priceAdjust(id)
    )</sql>
    <sql>CREATE TABLE bill_refundment (
      id int IDENTITY(1,1) PRIMARY KEY,
      applyTime datetime,
      bill_order_id int REFERENCES bill_order(id),
      buyerNick nvarchar(255),
      goodsStatus int,
      logisticsCompany nvarchar(255),
      logisticsNo nvarchar(255),
      modifyTime datetime,
      needRefundGoods nvarchar(255),
      orderCode nvarchar(255),
      paySellerValue nvarchar(1000),
      reason nvarchar(1000),
      refundCode nvarchar(255),
      refundDesc nvarchar(255),
      refundMessage nvarchar(1000),
      refundState int,
      refundValue nvarchar(1000),
      sellerAddress nvarchar(1000),
      sendRefundGoodsTime datetime,
      updateTime datetime
    )</sql>
    <sql>CREATE TABLE bill_refundOperation (
      id int IDENTITY(1,1) PRIMARY KEY,
      bill_refundment_id int REFERENCES bill_refundment(id),
      isUpload int DEFAULT 0,
      modifyTime datetime,
      orderCode nvarchar(255),
      refundCode nvarchar(255),
      refundOperationType int,
      remark nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE bill_refundProduct (
      id int IDENTITY(1,1) PRIMARY KEY,
      bill_orderProduct_id int REFERENCES bill_orderProduct(id),
      bill_refundment_id int REFERENCES bill_refundment(id)
    )</sql>
    <sql>CREATE TABLE bill_remarkOperation (
      id int IDENTITY(1,1) PRIMARY KEY,
      bill_order_id int REFERENCES bill_order(id),
      isUpload int DEFAULT 0,
      modifyTime datetime,
      orderCode nvarchar(255),
      orderRemark nvarchar(1000),
      orderRemarkFlag int,
      uploadFailMsg nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE bill_sendGoodsOperation (
      id int IDENTITY(1,1) PRIMARY KEY,
      deliveryAddress nvarchar(1000),
      deliveryAddressId int,
      deliveryTime datetime,
      expectedArriveTime int,
      logisticsCompany nvarchar(255),
      logisticsCompanyId int,
      logisticsNo nvarchar(255),
      logisticsPickupAddress nvarchar(1000),
      logisticsPickupAddressId int,
      logisticsType int,
      receiverDistrict nvarchar(255),
      receiverDistrictID int,
      receiverMobile nvarchar(255),
      receiverName nvarchar(255),
      receiverPhone nvarchar(255),
      receiverStreetAddress nvarchar(1000),
      receiverZip nvarchar(255)
    )</sql>
    <sql>CREATE TABLE bill_sendGoodsRelOrder (
      id int IDENTITY(1,1) PRIMARY KEY,
      bill_order_id int REFERENCES bill_order(id),
      bill_sendGoodsOperation_id int REFERENCES bill_sendGoodsOperation(id),
      isUpload int DEFAULT 0,
      modifyTime datetime,
      orderCode nvarchar(255),
      sellerMessage nvarchar(1000),
      sendGoodsRelOrder int,
      uploadFailMsg nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE chk_productValid (
      id int IDENTITY(1,1) PRIMARY KEY,
      del int DEFAULT 0,
      invalidReason nvarchar(1000),
      modifyTime datetime,
      productId int,
      productName nvarchar(255),
      renrafenUserName nvarchar(255),
      sysId int,
      valid int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE chk_redundancyProduct (
      id int IDENTITY(1,1) PRIMARY KEY,
      del int DEFAULT 0,
      IsSameNameOrSameCode bit,
      modifyTime datetime,
      productCount int,
      productName nvarchar(255),
      renrafenUserName nvarchar(255),
      sellerCode nvarchar(255),
      shopId int
    )</sql>
    <sql>CREATE TABLE chk_sameNameProduct (
      id int IDENTITY(1,1) PRIMARY KEY,
      del int DEFAULT 0,
      modifyTime datetime,
      productId int,
      productName nvarchar(255),
      redundancyProductId nvarchar(255),
      renrafenUserName nvarchar(255),
      [state] nvarchar(255)
    )</sql>
    <sql>CREATE TABLE chk_shopProduct (
      id int IDENTITY(1,1) PRIMARY KEY,
      del int DEFAULT 0,
      empityCount int,
      modifyTime datetime,
      noPictureCount int,
      notExistCount int,
      productId int,
      productName nvarchar(255),
      renrafenUserName nvarchar(255),
      shopId int,
      validCount int
    )</sql>
    <sql>CREATE TABLE cp_Brand (
      id int IDENTITY(1,1) PRIMARY KEY,
      pId int,
      pName nvarchar(255),
      shopId int,
      vId int,
      vName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE cp_item (
      id int IDENTITY(1,1) PRIMARY KEY,
      binds nvarchar(255),
      brand nvarchar(255),
      code nvarchar(255),
      createdDate datetime,
      customerProps nvarchar(1000),
      del int DEFAULT 0,
      [desc] ntext,
      marketDate datetime,
      [name] nvarchar(255),
      packingList nvarchar(255),
      picUrl nvarchar(1000),
      price money,
      productId bigint,
      props nvarchar(1000),
      saleProps nvarchar(1000),
      shopId int,
      [state] int DEFAULT 0,
      [status] int,
      sysId int,
      sysSortId int,
      sysSortName nvarchar(255),
      tsc nvarchar(255),
      [url] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE cp_pic (
      id int IDENTITY(1,1) PRIMARY KEY,
      cpitemid int,
      modifyDate datetime,
      picIndex int,
      [url] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE cp_sellproPic (
      id int IDENTITY(1,1) PRIMARY KEY,
      cpitemid int,
      pic nvarchar(255),
      props nvarchar(1000),
      shopId int,
      sysId int
    )</sql>
    <sql>CREATE TABLE grd_gridView (
      id int PRIMARY KEY,
      controlName nvarchar(255),
      del int DEFAULT 0,
      fileName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE grd_gridViewColumns (
      id int PRIMARY KEY,
      columnHeaderText nvarchar(1000),
      columnName nvarchar(255),
      del int DEFAULT 0,
      gridViewId int,
      modifyTime datetime,
      mustShow nvarchar(255),
      [sequence] int,
      visible bit
    )</sql>
    <sql>CREATE TABLE grd_selectedSortColumn (
      id int IDENTITY(1,1) PRIMARY KEY,
      fieldName nvarchar(255),
      fieldShowName nvarchar(255),
      gridViewId int,
      modifyTime datetime,
      [sequence] int,
      sortableColunmsId int,
      sortType int,
      tableName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE grd_sortableColunms (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      fieldName nvarchar(255),
      fieldShowName nvarchar(255),
      gridViewId int,
      [sequence] int,
      tableName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE kc_brand (
      id int IDENTITY(1,1) PRIMARY KEY,
      code nvarchar(255),
      modifyTime datetime,
      [name] nvarchar(255),
      [order] nvarchar(255),
      pyszm nvarchar(255),
      remark nvarchar(1000),
      renrafenUserName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE kc_codeRecord (
      id int IDENTITY(1,1) PRIMARY KEY,
      code nvarchar(255),
      codeRuleType int,
      modifytime datetime,
      renrafenUserName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE kc_codeRule (
      id int PRIMARY KEY,
      byDate bit,
      byDateSize int,
      byParent bit,
      byParentSize int,
      codeType int,
      currentDateValue int,
      currentParentValue int,
      currentSuffixValue int,
      initialValue nvarchar(1000),
      lastChildCode nvarchar(255),
      lastCode nvarchar(255),
      modifyTime datetime,
      [name] nvarchar(255),
      prefix nvarchar(255),
      remark nvarchar(1000),
      renrafenUserName nvarchar(255),
      suffixSize int
    )</sql>
    <sql>CREATE TABLE kc_customer (
      id int IDENTITY(1,1) PRIMARY KEY,
      address nvarchar(1000),
      code nvarchar(255),
      consignee nvarchar(255),
      contact nvarchar(255),
      email nvarchar(255),
      gender int,
      isBad int,
      lasrOrderNo nvarchar(255),
      lastBuyTime datetime,
      mobile nvarchar(255),
      modifyTime datetime,
      [name] nvarchar(255),
      phone nvarchar(255),
      pyszm nvarchar(255),
      remark nvarchar(1000),
      renrafenUserName nvarchar(255),
      shopAccount nvarchar(255),
      shopId int,
      shopName nvarchar(255),
      sysDistrict nvarchar(255),
      sysDistrictId int,
      sysInfo nvarchar(255),
      sysInfoId int,
      totalBuyAmount money,
      totalbuyTimes int,
      zip nvarchar(255)
    )</sql>
    <sql>CREATE TABLE kc_customerBuyRecord (
      id int IDENTITY(1,1) PRIMARY KEY,
      amount money,
      buyDate datetime,
      customerId int,
      itemId int,
      itemSkuId int,
      modifyTime datetime,
      nums int,
      orderNo nvarchar(255),
      price money,
      shopId int,
      shopName nvarchar(255),
      sourceCode nvarchar(255),
      sysInfo nvarchar(255),
      sysInfoId int
    )</sql>
    <sql>CREATE TABLE kc_employee (
      id int IDENTITY(1,1) PRIMARY KEY,
      [name] nvarchar(255),
      renrafenUserName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE kc_item2 (
      id int IDENTITY(1,1) PRIMARY KEY,
      amazonCode nvarchar(255),
      availabeNums float,
      barCode nvarchar(255),
      brandId int,
      brandName nvarchar(255),
      code nvarchar(255),
      costPrice money,
      del int DEFAULT 0,
      highestNums int,
      lastPurchasePrice money,
      lastSynchStockTime datetime,
      lowestNums int,
      modifytime datetime,
      [name] nvarchar(255),
      nums int,
      pyszm nvarchar(255),
      ralsavelCode nvarchar(255),
      remark nvarchar(1000),
      remark3 nvarchar(255),
      renrafenUserName nvarchar(255),
      skuId int,
      staffPrice money,
      standardPurchasePrice money,
      standardSalePrice money,
      taobaoCode nvarchar(255),
      valid bit DEFAULT 0,
      virtureNums float
    )</sql>
    <sql>CREATE TABLE kc_itemSku (
      id int IDENTITY(1,1) PRIMARY KEY,
      amazonCode nvarchar(255),
      availabeNums float,
      barCode nvarchar(255),
      code nvarchar(255),
      costPrice money,
      del int DEFAULT 0,
      highestNums int,
      itemId int,
      lastPurchasePrice money,
      lastSynchStockTime datetime,
      lowestNums int,
      modifytime datetime,
      nums nvarchar(255),
      ralsavelCode nvarchar(255),
      remark nvarchar(1000),
      skuId int,
      skuInfoName nvarchar(255),
      staffPrice money,
      standardPurchasePrice money,
      standardSalePrice money,
      taobaoCode nvarchar(255),
      virtureNums float
    )</sql>
    <sql>CREATE TABLE kc_saleCheck (
      id int IDENTITY(1,1) PRIMARY KEY,
      amount money,
      billNo nvarchar(255),
      cancelPerson nvarchar(255),
      cancelPersonId int,
      checkDate datetime,
      checkPersonId int,
      checkType int,
      code nvarchar(255),
      createTime datetime,
      customer nvarchar(255),
      customerId int,
      discountAount money,
      functionary nvarchar(255),
      functionaryId int,
      itemNums int,
      logisticsNo nvarchar(255),
      manipulater nvarchar(255),
      manipulaterId int,
      modifyTime datetime,
      nums int,
      orderNo nvarchar(255),
      postFee money,
      printed nvarchar(255),
      printedPerson nvarchar(255),
      printedPersonId int,
      remark nvarchar(1000),
      renrafenUserName nvarchar(255),
      shipCompany nvarchar(255),
      shipCompanyId int,
      shopId int,
      shopName nvarchar(255),
      sourceCodes nvarchar(255),
      sourceIds nvarchar(1000),
      [state] int DEFAULT 0,
      sysInfo nvarchar(255),
      sysInfoId int,
      totalAmount money,
      undoPerson nvarchar(255),
      undoPersonId int,
      warehouseId int,
      warehouseName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE kc_saleCheckItem (
      id int IDENTITY(1,1) PRIMARY KEY,
      amount money,
      itemId int,
      modifyTime datetime,
      nums int,
      price money,
      remark nvarchar(1000),
      saleCheckId int,
      unitName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE kc_saleCheckItemSku (
      id int IDENTITY(1,1) PRIMARY KEY,
      amount money,
      itemId int,
      itemSkuId int,
      modifyTime datetime,
      nums int,
      price money,
      saleCheckId int,
      saleCheckItemId int
    )</sql>
    <sql>CREATE TABLE kc_saleCheckPrintInfo (
      id int IDENTITY(1,1) PRIMARY KEY,
      buyerAccount nvarchar(255),
      modifyTime datetime,
      receiverDistrict nvarchar(255),
      receiverDistrictID int,
      receiverMobile nvarchar(255),
      receiverName nvarchar(255),
      receiverPhone nvarchar(255),
      receiverStreetAddress nvarchar(1000),
      receiverZip nvarchar(255),
      saleCheckId int,
      shopId int
    )</sql>
    <sql>CREATE TABLE kc_sku (
      id int IDENTITY(1,1) PRIMARY KEY,
      info nvarchar(255),
      itemId int,
      modifytime datetime,
      [name] nvarchar(255),
      pyszm nvarchar(255),
      remark nvarchar(1000),
      renrafenUserName nvarchar(255),
      sysSortId int
    )</sql>
    <sql>CREATE TABLE kc_skuProperty (
      id int IDENTITY(1,1) PRIMARY KEY,
      modifytime datetime,
      [name] nvarchar(255),
      pyszm nvarchar(255),
      remark nvarchar(1000),
      skuId int
    )</sql>
    <sql>CREATE TABLE kc_skuPropertyValue (
      id int IDENTITY(1,1) PRIMARY KEY,
      modifytime datetime,
      [name] nvarchar(255),
      pyszm nvarchar(255),
      remark nvarchar(1000),
      skuId int,
      skuPropertyId int
    )</sql>
    <sql>CREATE TABLE kc_stockChanges (
      id int IDENTITY(1,1) PRIMARY KEY,
      afterAvailableNums int,
      afterNums int,
      alterAvailableNums int,
      alterNums int,
      beforeAvailableNums int,
      beforeNums int,
      functionName nvarchar(255),
      functionType int,
      itemId int,
      itemSkuId int,
      manipulater nvarchar(255),
      manipulaterId int,
      modifyTime datetime,
      operateName nvarchar(255),
      operateType int,
      remark nvarchar(1000),
      renrafenUserName nvarchar(255),
      sourceCode nvarchar(255),
      warehouseId int,
      warehouseName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE kc_stockReduceByOrder (
      id int IDENTITY(1,1) PRIMARY KEY,
      code nvarchar(255),
      itemId int,
      itemSkuId int,
      modifytime datetime,
      nums nvarchar(255),
      orderId int,
      orderNo nvarchar(255),
      orderProductId int,
      orderState nvarchar(255),
      shopId int,
      shopName nvarchar(255),
      [state] int DEFAULT 0,
      warehouseId int
    )</sql>
    <sql>CREATE TABLE kc_warehouse (
      id int IDENTITY(1,1) PRIMARY KEY,
      [name] nvarchar(255)
    )</sql>
    <sql>CREATE TABLE kc_warehouseItem (
      id int IDENTITY(1,1) PRIMARY KEY,
      availabeNums float,
      itemId int,
      itemSkuId int,
      modifytime datetime,
      nums int,
      warehouseId int
    )</sql>
    <sql>CREATE TABLE mb_customProperty (
      id int IDENTITY(1,1) PRIMARY KEY,
      customPropertyName nvarchar(255),
      itemId int,
      modifyTime datetime,
      sysid int
    )</sql>
    <sql>CREATE TABLE mb_customPropertyValue (
      id int IDENTITY(1,1) PRIMARY KEY,
      customPropertyAliasName nvarchar(255),
      customPropertyId int,
      customPropertyName nvarchar(255),
      customPropertyValue nvarchar(1000),
      customPropertyValueId nvarchar(255),
      customPropertyValueName nvarchar(255),
      isModifyPic int,
      itemId int,
      modifyTime datetime,
      picFile nvarchar(1000),
      sysId int
    )</sql>
    <sql>CREATE TABLE mb_foodSecurity (
      id int IDENTITY(1,1) PRIMARY KEY,
      contact nvarchar(255),
      designCode nvarchar(255),
      factory nvarchar(255),
      factorySite nvarchar(255),
      foodAdditive nvarchar(255),
      healthNumber nvarchar(255),
      itemId int,
      mix nvarchar(255),
      period nvarchar(255),
      planStorage nvarchar(255),
      prdLicenseNo nvarchar(255),
      productDateEnd datetime,
      productDateStart datetime,
      stockDateEnd datetime,
      stockDateStart datetime,
      supplier nvarchar(255)
    )</sql>
    <sql>CREATE TABLE mb_item (
      id int IDENTITY(1,1) PRIMARY KEY,
      afterSaleId bigint,
      auctionPoint float,
      city nvarchar(255),
      cityName nvarchar(255),
      code nvarchar(255),
      crtDate datetime,
      del int DEFAULT 0,
      delistTime datetime,
      detailUrl nvarchar(1000),
      discount bit,
      integrity int,
      isAutoPub nvarchar(255),
      isRalsavelNewStock bit,
      isRepair nvarchar(255),
      isReturn nvarchar(255),
      isRmd nvarchar(255),
      isTicket nvarchar(255),
      isVirtual nvarchar(255),
      kcItemId int,
      kcItemName nvarchar(255),
      limitNums int,
      listTime datetime,
      modifyDate datetime,
      modifytime datetime,
      [name] nvarchar(255),
      newOrOld nvarchar(255),
      nums nvarchar(255),
      onlineKey nvarchar(255),
      onSell int,
      onSellDate datetime,
      onSellHour nvarchar(255),
      onSellMin nvarchar(255),
      operateTypes nvarchar(1000),
      parentid int DEFAULT 0,
      payType nvarchar(255),
      photo nvarchar(1000),
      photoModified int,
      price money,
      priceRise float,
      productId int,
      province nvarchar(255),
      provinceName nvarchar(255),
      renrafenUserName nvarchar(255),
      repairName nvarchar(255),
      sellType nvarchar(255),
      sellTypeName nvarchar(255),
      shipEMS money,
      shipFast money,
      shipSlow money,
      shipTplId int,
      shipWay nvarchar(255),
      shipWayName nvarchar(255),
      shopId int,
      shopSortIds nvarchar(1000),
      shopSortNames nvarchar(1000),
      showUrl nvarchar(1000),
      [size] float,
      skuInfo nvarchar(255),
      sszgusername nvarchar(255),
      [state] int DEFAULT 0,
      subStock int,
      synchDetail int DEFAULT 0,
      synchState int DEFAULT 0,
      sysId int,
      sysSortId int,
      sysSortName nvarchar(255),
      ticketName nvarchar(255),
      useShipTpl nvarchar(255),
      validDate nvarchar(255),
      weight float
    )</sql>
    <sql>CREATE TABLE mb_itemContent (
      id int IDENTITY(1,1) PRIMARY KEY,
      [content] ntext,
      faultReason nvarchar(1000),
      itemId int,
      modifyDate datetime,
      uploadFailMsg nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE mb_pictures (
      id int IDENTITY(1,1) PRIMARY KEY,
      isModify bit,
      itemid int,
      [keys] nvarchar(255),
      localPath nvarchar(1000),
      picIndex int,
      shopId int,
      [url] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE mb_property (
      id int IDENTITY(1,1) PRIMARY KEY,
      aliasName nvarchar(255),
      isSellPro int DEFAULT 0,
      itemId int,
      modifyTime datetime,
      [name] nvarchar(255),
      propertyId int,
      propertyKeys nvarchar(255),
      shopId int,
      sysId int,
      sysProperty nvarchar(255),
      [value] nvarchar(1000),
      valuetype int
    )</sql>
    <sql>CREATE TABLE mb_sellProperty (
      id int IDENTITY(1,1) PRIMARY KEY,
      childItemId int,
      code nvarchar(255),
      itemId int,
      modifyTime datetime,
      [name] nvarchar(255),
      newOrOld nvarchar(255),
      nums nvarchar(255),
      pictures nvarchar(1000),
      price money,
      productidtype nvarchar(255),
      remark nvarchar(1000),
      saleAttr nvarchar(255),
      saleprice money,
      salePriceBeginDate datetime,
      salePriceEndDate datetime,
      sellProInfos nvarchar(1000),
      shopId int,
      skuId nvarchar(255),
      skuName nvarchar(255),
      skuOnlineKey nvarchar(255),
      standardproductid nvarchar(255),
      [state] int DEFAULT 0,
      sysId int
    )</sql>
    <sql>CREATE TABLE mb_shopSort (
      id int IDENTITY(1,1) PRIMARY KEY,
      itemId int,
      modifyTime datetime,
      shopId int,
      shopSort nvarchar(255),
      shopSortId int
    )</sql>
    <sql>CREATE TABLE mb_sysSort (
      id int IDENTITY(1,1) PRIMARY KEY,
      itemId int,
      modifyTime datetime,
      shopId int,
      sysId int,
      sysSortId int,
      sysSortName nvarchar(255),
      sysSortPath nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE prd_online (
      id int IDENTITY(1,1) PRIMARY KEY,
      isDelete int DEFAULT 0,
      productid int,
      renrafenUserName nvarchar(255),
      shopid int,
      shopSortIds nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE prd_product (
      id int IDENTITY(1,1) PRIMARY KEY,
      isDelete int DEFAULT 0,
      isLocal int,
      isProductTpl int DEFAULT 0,
      renrafenUserName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE prd_shopSort (
      id int IDENTITY(1,1) PRIMARY KEY,
      modifyTime datetime,
      productId int,
      shopId int,
      shopSort nvarchar(255),
      shopSortId int
    )</sql>
    <sql>CREATE TABLE qq_item (
      id int IDENTITY(1,1) PRIMARY KEY,
      buyLimit bigint,
      cannotChange bigint,
      cannotReturned bigint,
      classId nvarchar(255),
      del int DEFAULT 0,
      isModified int,
      isParent int,
      marketPrice money,
      modifyDate datetime,
      modifytime datetime,
      noPostage bigint,
      operateTypes nvarchar(1000),
      parentid int DEFAULT 0,
      Photo nvarchar(1000),
      plainInvoiceFlag bigint,
      present bigint,
      producerBarCode nvarchar(255),
      renrafenUserName nvarchar(255),
      secondhand bigint,
      sellerPayFreight bigint,
      shopId int,
      shopSortIds nvarchar(1000),
      shopSortNames nvarchar(1000),
      showUrl nvarchar(1000),
      [size] int,
      skuBarcode nvarchar(255),
      skufrontTitle nvarchar(1000),
      skuId bigint,
      skuInfo nvarchar(255),
      skuKeywords nvarchar(1000),
      skuLocalCode nvarchar(255),
      skuSearchfactor bigint,
      skuSubtitle nvarchar(1000),
      skuTitle nvarchar(1000),
      skuVatrate bigint,
      spuId int,
      spuInfo nvarchar(255),
      sszgusername nvarchar(255),
      [state] int DEFAULT 0,
      sysSortId int,
      validInfo nvarchar(255),
      vatInvoiceFlag bigint,
      weight bigint
    )</sql>
    <sql>CREATE TABLE qq_itemDetail (
      id int IDENTITY(1,1) PRIMARY KEY,
      itemId int,
      modifytime datetime,
      renrafenUserName nvarchar(255),
      skuComment ntext,
      skuDetail ntext,
      skuId int,
      skuNotice ntext,
      skuPackage ntext,
      skuPerformance ntext,
      skuRepair ntext,
      skuUse ntext
    )</sql>
    <sql>CREATE TABLE qq_itemPic (
      id int IDENTITY(1,1) PRIMARY KEY,
      itemId int,
      localUrl nvarchar(1000),
      modifytime datetime,
      picDesc nvarchar(255),
      picIndex nvarchar(255),
      picType int,
      renrafenUserName nvarchar(255),
      skuId int,
      [url] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE qq_itemProperty (
      id int IDENTITY(1,1) PRIMARY KEY,
      isKeyProperty int,
      Ismodified int,
      isSellProperty int,
      itemId int,
      modifyTime datetime,
      [name] nvarchar(255),
      propertyid int,
      propertyKeys nvarchar(255),
      renrafenUserName nvarchar(255),
      sszgusername nvarchar(255),
      [value] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE qq_itemSellerSort (
      id int IDENTITY(1,1) PRIMARY KEY,
      isModified int,
      itemId int,
      modifytime datetime,
      renrafenUserName nvarchar(255),
      shopSort nvarchar(255),
      shopSortId int
    )</sql>
    <sql>CREATE TABLE qq_itemStock (
      id int IDENTITY(1,1) PRIMARY KEY,
      b2b2cCoupon nvarchar(255),
      coopertorCoupon nvarchar(255),
      isModified int,
      itemId int,
      modifytime datetime,
      plainInvoice nvarchar(255),
      price money,
      primeCost money,
      renrafenUserName nvarchar(255),
      restrictedAreas nvarchar(255),
      sszgusername nvarchar(255),
      stockCount nvarchar(255),
      stockestimatedispatch nvarchar(255),
      stockhouseId bigint,
      stockInfoId int,
      stocklimitrule nvarchar(255),
      stockLocalBarcode nvarchar(255),
      stockLocalcode nvarchar(255),
      stockPayedNum int,
      stockPromotDesc nvarchar(255),
      stockSaleState nvarchar(255),
      vatInvoice nvarchar(255),
      Virtualstockcount nvarchar(255),
      Virtualstockestimatedispatch nvarchar(255)
    )</sql>
    <sql>CREATE TABLE qq_precedence (
      id int IDENTITY(1,1) PRIMARY KEY,
      [keys] nvarchar(255),
      shopId int,
      Sortname nvarchar(255),
      Sortpath nvarchar(1000),
      Syssortid int
    )</sql>
    <sql>CREATE TABLE qq_sellProperty (
      id int IDENTITY(1,1) PRIMARY KEY,
      childItemId int,
      itemId int,
      modifytime datetime,
      renrafenUserName nvarchar(255),
      sellProInfos nvarchar(1000),
      skuName nvarchar(255),
      sszgusername nvarchar(255)
    )</sql>
    <sql>CREATE TABLE qq_stockInfo (
      id int IDENTITY(1,1) PRIMARY KEY,
      cooperatorId int,
      modifytime datetime,
      renrafenUserName nvarchar(255),
      shopId int,
      sszgusername nvarchar(255),
      storeHouseCity nvarchar(255),
      storeHouseDesc nvarchar(255),
      storeHouseId int,
      storeHouseName nvarchar(255),
      storeHouseProvince nvarchar(255),
      storeHouseState int
    )</sql>
    <sql>CREATE TABLE qq_stockInfoCover (
      id int IDENTITY(1,1) PRIMARY KEY,
      code nvarchar(255),
      [name] nvarchar(255),
      stockInfoId int
    )</sql>
    <sql>CREATE TABLE sp_customProperty (
      id int IDENTITY(1,1) PRIMARY KEY,
      customPropertyName nvarchar(255),
      itemId int,
      modifyTime datetime,
      sysId int
    )</sql>
    <sql>CREATE TABLE sp_customPropertyValue (
      id int IDENTITY(1,1) PRIMARY KEY,
      customPropertyAliasName nvarchar(255),
      customPropertyId int,
      customPropertyName nvarchar(255),
      customPropertyValue nvarchar(1000),
      customPropertyValueId nvarchar(255),
      customPropertyValueName nvarchar(255),
      isModifyPic int,
      itemId int,
      modifyTime datetime,
      picFile nvarchar(1000),
      sysId int
    )</sql>
    <sql>CREATE TABLE sp_foodSecurity (
      id int IDENTITY(1,1) PRIMARY KEY,
      contact nvarchar(255),
      designCode nvarchar(255),
      factory nvarchar(255),
      factorySite nvarchar(255),
      foodAdditive nvarchar(255),
      healthNumber nvarchar(255),
      itemId int,
      mix nvarchar(255),
      period nvarchar(255),
      planStorage nvarchar(255),
      prdLicenseNo nvarchar(255),
      productDateEnd datetime,
      productDateStart datetime,
      stockDateEnd datetime,
      stockDateStart datetime,
      supplier nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sp_item (
      id int IDENTITY(1,1) PRIMARY KEY,
      afterSaleId bigint,
      auctionPoint float,
      city nvarchar(255),
      cityName nvarchar(255),
      code nvarchar(255),
      crtDate datetime,
      del int DEFAULT 0,
      delistTime datetime,
      detailUrl nvarchar(1000),
      discount bit,
      integrity int,
      isAutoPub nvarchar(255),
      isRalsavelNewStock bit,
      isRepair nvarchar(255),
      isReturn nvarchar(255),
      isRmd nvarchar(255),
      isTicket nvarchar(255),
      isVirtual nvarchar(255),
      kcItemId int,
      kcItemName nvarchar(255),
      limitNums int,
      listTime datetime,
      modifyDate datetime,
      modifytime datetime,
      [name] nvarchar(255),
      newOrOld nvarchar(255),
      nums nvarchar(255),
      onlineKey nvarchar(255),
      onSell int,
      onSellDate datetime,
      onSellHour nvarchar(255),
      onSellMin nvarchar(255),
      operateTypes nvarchar(1000),
      parentid int DEFAULT 0,
      payType nvarchar(255),
      photo nvarchar(1000),
      photoModified int,
      price money,
      priceRise float,
      productId int,
      province nvarchar(255),
      provinceName nvarchar(255),
      renrafenUserName nvarchar(255),
      repairName nvarchar(255),
      sellType nvarchar(255),
      sellTypeName nvarchar(255),
      shipEMS money,
      shipFast money,
      shipSlow money,
      shipTplId int,
      shipWay nvarchar(255),
      shipWayName nvarchar(255),
      shopId int,
      shopSortIds nvarchar(1000),
      shopSortNames nvarchar(1000),
      showUrl nvarchar(1000),
      [size] float,
      skuInfo nvarchar(255),
      sszgusername nvarchar(255),
      [state] int DEFAULT 0,
      subStock int,
      synchDetail int DEFAULT 0,
      synchState int DEFAULT 0,
      sysId int,
      sysSortId int,
      sysSortName nvarchar(255),
      ticketName nvarchar(255),
      useShipTpl nvarchar(255),
      validDate nvarchar(255),
      weight float
    )</sql>
    <sql>CREATE TABLE sp_itemContent (
      id int IDENTITY(1,1) PRIMARY KEY,
      [content] ntext,
      faultReason nvarchar(1000),
      itemId int,
      modifyDate datetime,
      uploadFailMsg nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE sp_listOperation (
      id int IDENTITY(1,1) PRIMARY KEY,
      dataPart nvarchar(255),
      isupload int DEFAULT 0,
      itemId int,
      modifyTime datetime,
      onlineKey nvarchar(255),
      operationType int,
      shopId int,
      uploadFailMsg nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE sp_pictures (
      id int IDENTITY(1,1) PRIMARY KEY,
      isModify bit,
      itemId int,
      [keys] nvarchar(255),
      localPath nvarchar(1000),
      picIndex int,
      shopId int,
      [url] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE sp_property (
      id int IDENTITY(1,1) PRIMARY KEY,
      aliasName nvarchar(255),
      isSellPro int DEFAULT 0,
      itemId int,
      modifyTime datetime,
      [name] nvarchar(255),
      propertyId int,
      propertyKeys nvarchar(255),
      shopId int,
      sysId int,
      sysProperty nvarchar(255),
      [value] nvarchar(1000),
      valuetype int
    )</sql>
    <sql>CREATE TABLE sp_sellProperty (
      id int IDENTITY(1,1) PRIMARY KEY,
      childItemId int,
      code nvarchar(255),
      itemId int,
      modifyTime datetime,
      [name] nvarchar(255),
      newOrOld nvarchar(255),
      nums nvarchar(255),
      pictures nvarchar(1000),
      price money,
      productidtype nvarchar(255),
      remark nvarchar(1000),
      saleAttr nvarchar(255),
      saleprice money,
      salepricebegindate datetime,
      salepriceenddate datetime,
      sellProInfos nvarchar(1000),
      shopId int,
      skuId nvarchar(255),
      skuName nvarchar(255),
      skuOnlineKey nvarchar(255),
      standardproductid nvarchar(255),
      [state] int DEFAULT 0,
      sysId int
    )</sql>
    <sql>CREATE TABLE sp_shopSort (
      id int IDENTITY(1,1) PRIMARY KEY,
      itemId int,
      modifyTime datetime,
      shopId int,
      shopSort nvarchar(255),
      shopSortId int
    )</sql>
    <sql>CREATE TABLE sp_sysSort (
      id int IDENTITY(1,1) PRIMARY KEY,
      itemId int,
      modifyTime datetime,
      shopId int,
      sysId int,
      sysSortId int,
      sysSortName nvarchar(255),
      sysSortPath nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE sp_sysSortLog (
      id int IDENTITY(1,1) PRIMARY KEY,
      crtDate datetime,
      [name] nvarchar(255),
      sortId int,
      sysId int
    )</sql>
    <sql>CREATE TABLE sys_address (
      id int PRIMARY KEY,
      addrCode nvarchar(255),
      address nvarchar(1000),
      del int DEFAULT 0,
      [levels] int,
      [orders] int,
      [parent] nvarchar(255),
      parentId int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE sys_addressRel (
      id int PRIMARY KEY,
      addrId int,
      del int DEFAULT 0,
      sysAddrId int
    )</sql>
    <sql>CREATE TABLE sys_Bkinfokcmx (
      id int IDENTITY(1,1) PRIMARY KEY,
      bmcode nvarchar(255),
      cbsname nvarchar(255),
      kcqty int,
      modifyDate datetime,
      skname nvarchar(255),
      spcode nvarchar(255),
      spkname nvarchar(255),
      spname nvarchar(255),
      spsapril int
    )</sql>
    <sql>CREATE TABLE sys_Bkinfowgqty (
      id int IDENTITY(1,1) PRIMARY KEY,
      cbsname nvarchar(255),
      [date] datetime,
      isamazon int,
      istaobao int,
      isupdate int,
      modifyDate datetime,
      skname nvarchar(255),
      spcode nvarchar(255),
      spkname nvarchar(255),
      spname nvarchar(255),
      spsapril int,
      updatetime datetime,
      wgqty int,
      wgqtyold int
    )</sql>
    <sql>CREATE TABLE sys_cmd (
      id int IDENTITY(1,1) PRIMARY KEY,
      acceptProcessId int,
      acceptProcessName nvarchar(255),
      commandText ntext,
      createTime datetime,
      excState int,
      senderProcessId int,
      senderProcessName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_conditionMap (
      id int PRIMARY KEY,
      del int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE sys_customProperty (
      id int IDENTITY(1,1) PRIMARY KEY,
      sysSortId int
    )</sql>
    <sql>CREATE TABLE sys_dataOpeType (
      id int PRIMARY KEY,
      code nvarchar(255),
      contentType int,
      del int DEFAULT 0,
      [name] nvarchar(255),
      opeType int,
      [sequence] int,
      [value] int
    )</sql>
    <sql>CREATE TABLE sys_dataUpdateInfo (
      id int IDENTITY(1,1) PRIMARY KEY,
      dataType int,
      tableName nvarchar(255),
      updateTime datetime
    )</sql>
    <sql>CREATE TABLE sys_district (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      district nvarchar(255),
      districtCode nvarchar(255),
      [parent] nvarchar(255),
      sysId int
    )</sql>
    <sql>CREATE TABLE sys_districtRel (
      id int PRIMARY KEY,
      del int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE sys_downloadPropertyInfo (
      id int IDENTITY(1,1) PRIMARY KEY,
      downloadState int DEFAULT 0,
      latestUpdateTime datetime,
      modifyTime datetime,
      sortId int,
      sortType int,
      updateState int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE sys_downloadTask (
      id int IDENTITY(1,1) PRIMARY KEY,
      completedTime datetime,
      contentType int,
      createTime datetime,
      del int DEFAULT 0,
      detailCreated int,
      downloadFailMsg nvarchar(1000),
      downloadState int DEFAULT 0,
      elapsedTime int,
      modifyTime datetime,
      priority int,
      remark nvarchar(1000),
      renrafenUserName nvarchar(255),
      shopId int,
      shopName nvarchar(255),
      sszgusername nvarchar(255),
      stateChangeTime datetime,
      synchId int,
      sysId int,
      taskName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_downloadTaskCondition (
      id int IDENTITY(1,1) PRIMARY KEY,
      conditionCode nvarchar(255),
      conditionValue nvarchar(1000),
      downloadTaskId int
    )</sql>
    <sql>CREATE TABLE sys_downloadTaskDetail (
      id int IDENTITY(1,1) PRIMARY KEY,
      apiKey nvarchar(255),
      completedTime datetime,
      contentType int,
      createTime datetime,
      dataName nvarchar(255),
      del int DEFAULT 0,
      detailUrl nvarchar(1000),
      downloadFailMsg nvarchar(1000),
      downloadState int DEFAULT 0,
      downloadTaskId int,
      elapsedTime int,
      modifyTime datetime,
      remark nvarchar(1000),
      renrafenUserName nvarchar(255),
      shopId int,
      shopName nvarchar(255),
      sszgusername nvarchar(255),
      stateChangeTime datetime,
      sysId int,
      targetId int
    )</sql>
    <sql>CREATE TABLE sys_elementPropertyType (
      id int PRIMARY KEY,
      del int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE sys_enumItem (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      enumItemName nvarchar(255),
      enumTypeCode nvarchar(255),
      [sequence] int,
      [value] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE sys_enumItemRel (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      enumItemId int,
      sysEnumItemId int
    )</sql>
    <sql>CREATE TABLE sys_enumType (
      id int PRIMARY KEY,
      del int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE sys_functions (
      id int IDENTITY(1,1) PRIMARY KEY,
      code nvarchar(255),
      del int DEFAULT 0,
      modifyTime datetime,
      [name] nvarchar(255),
      remark nvarchar(1000),
      [type] int
    )</sql>
    <sql>CREATE TABLE sys_gatherOperate (
      id int PRIMARY KEY,
      del int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE sys_gatherStep (
      id int PRIMARY KEY,
      contentType int,
      del int DEFAULT 0,
      sysId int
    )</sql>
    <sql>CREATE TABLE sys_invoiceTmp (
      id int IDENTITY(1,1) PRIMARY KEY,
      baseTmpId int,
      BaseTmpName nvarchar(255),
      del int DEFAULT 0,
      isSystemTmp bit,
      modifytime datetime,
      [show] bit DEFAULT 0,
      tmpcode nvarchar(255),
      tmpName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_operateContent (
      id int PRIMARY KEY,
      del int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE sys_pictureCategory (
      id int IDENTITY(1,1) PRIMARY KEY,
      categoryId nvarchar(255),
      categoryName nvarchar(255),
      categoryParentId nvarchar(255),
      photoSpaceType int,
      shopId int
    )</sql>
    <sql>CREATE TABLE sys_prdProperty (
      id int PRIMARY KEY,
      del int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE sys_prdPropertyRel (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      prdProId int,
      sysid int,
      sysProId int,
      sysSortId int
    )</sql>
    <sql>CREATE TABLE sys_prdpropertyvalue (
      id int PRIMARY KEY
    )</sql>
    <sql>CREATE TABLE sys_prdpropertyvaluerel (
      id int PRIMARY KEY,
      prdProValueId int,
      sysProValueId int
    )</sql>
    <sql>CREATE TABLE sys_prdSort (
      id int PRIMARY KEY,
      child int,
      del int DEFAULT 0,
      [name] nvarchar(255),
      parentId int DEFAULT 0,
      [path] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE sys_prdSortRel (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      prdSortId int,
      prdSysSortid int,
      sysId int
    )</sql>
    <sql>CREATE TABLE sys_productDefaultValue (
      id int PRIMARY KEY,
      defaultValue nvarchar(1000),
      prdpropertyId int,
      prdpropertyValue nvarchar(1000),
      sortId int
    )</sql>
    <sql>CREATE TABLE sys_propertyChildName (
      id int PRIMARY KEY,
      childName nvarchar(255),
      del int DEFAULT 0,
      proKeyName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_propertyKeyName (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      keyName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_propertyValueChildName (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      proValueKeyNameId int,
      valueChildName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_propertyValueKeyName (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      proKeyName nvarchar(255),
      valueKeyName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_role (
      id int IDENTITY(1,1) PRIMARY KEY,
      del int DEFAULT 0,
      functionsIds nvarchar(1000),
      modifyTime datetime,
      remark nvarchar(1000),
      roleCode nvarchar(255),
      roleName nvarchar(255),
      rolePwd nvarchar(255),
      roleType int
    )</sql>
    <sql>CREATE TABLE sys_shipCompany (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      lastMailNo nvarchar(255),
      modifyTime datetime,
      [name] nvarchar(255),
      regMailNo nvarchar(255),
      [url] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE sys_shipCompanyRel (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      shipCompanyId int,
      sysShipCompanyId int
    )</sql>
    <sql>CREATE TABLE sys_shipTemplate (
      id int PRIMARY KEY,
      backgroundImage nvarchar(255),
      del int DEFAULT 0,
      height nvarchar(255),
      isBase int DEFAULT 0,
      isSystemTemplate bit,
      leftOffSet float,
      modifyTime datetime,
      prototypeId int,
      shipCompanyId int,
      shipCompanyName nvarchar(255),
      [show] bit DEFAULT 0,
      topOffset float,
      width nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_shipTemplateLable (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      fontBold bit,
      fontCharset int,
      fontColorRGB nvarchar(255),
      fontHeight nvarchar(255),
      fontItalic bit,
      fontName nvarchar(255),
      fontStrikeout bit,
      fontUnderLine bit,
      isBase int DEFAULT 0,
      labelSize nvarchar(255),
      location nvarchar(255),
      modifyTime datetime,
      [name] nvarchar(255),
      remark nvarchar(1000),
      [show] bit DEFAULT 0,
      sys_shipTemplate_id int REFERENCES sys_shipTemplate(id)
    )</sql>
    <sql>CREATE TABLE sys_shop (
      id int IDENTITY(1,1) PRIMARY KEY,
      appkey nvarchar(255),
      appSecret nvarchar(255),
      assignState int DEFAULT 0,
      authCode nvarchar(255),
      autoLogin bit,
      awsSecret nvarchar(255),
      crtDate datetime,
      expiresDate datetime,
      expiresIn nvarchar(255),
      isDefault bit,
      isDelete bit DEFAULT 0,
      isTmall bit DEFAULT 0,
      modifyDate datetime,
      [name] nvarchar(255),
      OrderEndDate datetime,
      OrderStartDate datetime,
      [password] nvarchar(255),
      processId int,
      processName nvarchar(255),
      remark nvarchar(1000),
      renrafenUserName nvarchar(255),
      shopShowUrl nvarchar(1000),
      sysId int,
      useApi int DEFAULT 0,
      username nvarchar(255),
      VersionNo nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_ShopAfterSaleShip (
      id int IDENTITY(1,1) PRIMARY KEY,
      [keys] nvarchar(255),
      modifyDate datetime,
      [name] nvarchar(255),
      shopId int
    )</sql>
    <sql>CREATE TABLE sys_shopDefaultValue (
      id int IDENTITY(1,1) PRIMARY KEY,
      city nvarchar(255),
      cityName nvarchar(255),
      modifyDate datetime,
      province nvarchar(255),
      provinceName nvarchar(255),
      shipEMS money,
      shipFast money,
      shipSlow money,
      shipTplId int,
      shipWay nvarchar(255),
      shipWayName nvarchar(255),
      shopId int,
      shopName nvarchar(255),
      sysId int,
      useShipTpl nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_shopSellSort (
      id int IDENTITY(1,1) PRIMARY KEY,
      modifyTime datetime,
      shopId int,
      sortId int,
      sortName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_shopShip (
      id int IDENTITY(1,1) PRIMARY KEY,
      crtDate datetime,
      [keys] nvarchar(255),
      modifyDate datetime,
      [name] nvarchar(255),
      shopId int,
      synchState int DEFAULT 0,
      valuation int
    )</sql>
    <sql>CREATE TABLE sys_shopSort (
      id int IDENTITY(1,1) PRIMARY KEY,
      apiKey nvarchar(255),
      crtDate datetime,
      isDelete int DEFAULT 0,
      isUpload int DEFAULT 0,
      keyInShop nvarchar(255),
      modifyDate datetime,
      [parent] nvarchar(255),
      parentId int DEFAULT 0,
      [path] nvarchar(1000),
      shopId int,
      sortLevels int,
      sortName nvarchar(255),
      synchState int DEFAULT 0,
      uploadFailMsg nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE sys_shopSynch (
      id int IDENTITY(1,1) PRIMARY KEY,
      downloadTaskIds nvarchar(1000),
      lastSynchTime datetime,
      modifyTime datetime,
      remark int,
      shopId int,
      [state] int DEFAULT 0,
      synchName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_synchInfo (
      id int IDENTITY(1,1) PRIMARY KEY,
      modifyTime datetime,
      renrafenUserName nvarchar(255),
      shopId int,
      shopName nvarchar(255),
      synchInfo nvarchar(255),
      synchType int DEFAULT 0,
      taskName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_sysAddress (
      id int PRIMARY KEY,
      addrCode nvarchar(255),
      address nvarchar(1000),
      del int DEFAULT 0,
      [levels] int,
      [orders] int,
      [parent] nvarchar(255),
      parentId int DEFAULT 0,
      sysId int
    )</sql>
    <sql>CREATE TABLE sys_sysConfig (
      id int PRIMARY KEY,
      configKey nvarchar(255),
      configValue nvarchar(1000),
      del int DEFAULT 0,
      sectionGroup nvarchar(255),
      sectionName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_sysDistrict (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      district nvarchar(255),
      districtCode nvarchar(255),
      [levels] int,
      [parent] nvarchar(255),
      parentId int DEFAULT 0,
      sysid int
    )</sql>
    <sql>CREATE TABLE sys_sysEnumItem (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      enumItemName nvarchar(255),
      enumTypeCode nvarchar(255),
      [sequence] int,
      sysid int,
      [value] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE sys_sysInfo (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      [name] nvarchar(255),
      orderProductUrl nvarchar(1000),
      orderUrl nvarchar(1000),
      prdUrl nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE sys_sysProperty (
      id int PRIMARY KEY,
      allowNull bit DEFAULT 0,
      cssSelection nvarchar(255),
      del int DEFAULT 0,
      isSellPro bit DEFAULT 0,
      [keys] nvarchar(255),
      [levels] int,
      [name] nvarchar(255),
      parentId int DEFAULT 0,
      parentName nvarchar(255),
      parentPropertyValue nvarchar(1000),
      parentProValueId int,
      propertyType int DEFAULT 0,
      sortId int,
      sysId int,
      valueType int
    )</sql>
    <sql>CREATE TABLE sys_sysPropertyValue (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      hasChildProperty bit,
      isStandardProduct int,
      [name] nvarchar(255),
      propertyId int,
      sortId int,
      sysId int,
      [value] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE sys_sysShipCompany (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      modifyTime datetime,
      [name] nvarchar(255),
      sysId int,
      [value] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE sys_sysSort (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      hasSellInfo int,
      isConfirm int,
      [keys] nvarchar(255),
      [levels] int,
      modifyTime datetime,
      [name] nvarchar(255),
      parentId int DEFAULT 0,
      parentKey nvarchar(255),
      [path] nvarchar(1000),
      remark nvarchar(1000),
      sysId int
    )</sql>
    <sql>CREATE TABLE sys_uploadOperate (
      id int PRIMARY KEY,
      del int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE sys_uploadStep (
      id int PRIMARY KEY,
      del int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE sys_uploadTaskDetail (
      id int IDENTITY(1,1) PRIMARY KEY,
      completedTime datetime,
      contentType int,
      createTime datetime,
      dataName nvarchar(255),
      dataOperateCode nvarchar(255),
      dataOperateValue int,
      del int DEFAULT 0,
      detailUrl nvarchar(1000),
      feedSubmissionId int,
      feedSubmissionId2 int,
      feedSubmissionId3 int,
      feedSubmissionId4 int,
      feedSubmissionId5 int,
      modifyTime datetime,
      operateId int,
      operateName nvarchar(255),
      priority int,
      remark nvarchar(1000),
      renrafenUserName nvarchar(255),
      shopId int,
      shopName nvarchar(255),
      sszgusername nvarchar(255),
      stateChangeTime datetime,
      uploadEntityId int,
      uploadFailMsg nvarchar(1000),
      uploadState int DEFAULT 0
    )</sql>
    <sql>CREATE TABLE sys_uploadTaskDetailList (
      id int IDENTITY(1,1) PRIMARY KEY,
      completedTime datetime,
      contentType nvarchar(255),
      createTime datetime,
      dataName nvarchar(255),
      dataOperateCode nvarchar(255),
      dataOperateValue int,
      dataPart nvarchar(255),
      del int DEFAULT 0,
      modifyTime datetime,
      operateId int,
      renrafenUserName nvarchar(255),
      shopId int,
      shopName nvarchar(255),
      sszgusername nvarchar(255),
      stateChangeTime datetime,
      sysId int,
      targetId int,
      uploadFailMsg nvarchar(1000),
      uploadState int DEFAULT 0,
      uploadTaskId int
    )</sql>
    <sql>CREATE TABLE sys_user (
      id int IDENTITY(1,1) PRIMARY KEY,
      latestLoginTime datetime,
      [password] nvarchar(255),
      username nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_userConfig (
      id int IDENTITY(1,1) PRIMARY KEY,
      configKey nvarchar(255),
      configValue nvarchar(1000),
      remark nvarchar(1000),
      renrafenUserName nvarchar(255),
      sectionGroup nvarchar(255),
      sectionName nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_userPropertyNameRel (
      id int PRIMARY KEY,
      del int DEFAULT 0,
      proName1 nvarchar(255),
      proName2 nvarchar(255)
    )</sql>
    <sql>CREATE TABLE sys_userSortRel (
      id int IDENTITY(1,1) PRIMARY KEY,
      Checkresult int,
      del int DEFAULT 0,
      IsAddedToSys int,
      Ischeck int,
      Modifytime datetime,
      sortid1 nvarchar(255),
      sortid2 nvarchar(255),
      Sysid1 nvarchar(255),
      Sysid2 nvarchar(255),
      uploadNum int,
      Uploadtime datetime,
      Uploaduser nvarchar(255)
    )</sql>
    <sql>CREATE TABLE user_favourite (
      id int IDENTITY(1,1) PRIMARY KEY,
      accessCount int,
      createTime datetime,
      favouriteType int,
      [level] int,
      modifyDate datetime,
      [name] nvarchar(255),
      parentId int DEFAULT 0,
      parentName nvarchar(255),
      pic nvarchar(255),
      renrafenUserName nvarchar(255),
      [sequence] int,
      [url] nvarchar(1000)
    )</sql>
    <sql>CREATE TABLE user_operateRecord (
      id int IDENTITY(1,1) PRIMARY KEY,
      account nvarchar(255),
      apiName nvarchar(255),
      macAddress nvarchar(1000),
      modifytime datetime,
      operateName nvarchar(255),
      operateNums int,
      shopName nvarchar(255),
      shopType int,
      softType int,
      userName nvarchar(255)
    )</sql>
  </version>
  <!-- 原始数据脚本：系统的编码规则（CodeGenerator 为每个用户复制一份）；id 固定，以后启动时再插入因主键冲突而略过 -->
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (1, 1, '货品', 'HP', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (2, 2, '货品规格', 'GG', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (3, 3, '品牌', 'PP', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (4, 4, '单位', 'DW', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (5, 5, '仓库', 'CK', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (6, 6, '库位', 'KW', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (7, 7, '供应商', 'GYS', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (8, 8, '会员', 'HY', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (9, 9, '角色', 'JS', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (10, 10, '员工', 'YG', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (11, 11, '采购单', 'CG', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (12, 12, '采购入库单', 'CGRK', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (13, 13, '采购退货单', 'CGTH', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (14, 14, '发货出库单', 'XSCK', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (15, 15, '退货入库单', 'THRK', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (16, 16, '库存盘点', 'PD', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (17, 17, '货品移仓', 'YC', 5, 'system')</data>
  <data>INSERT INTO kc_codeRule (id, codeType, [name], prefix, suffixSize, renrafenUserName) VALUES (18, 18, '仓库类别', 'CKLB', 5, 'system')</data>
  <!-- 系统发货单模板：新建发货单模板以它为基础模板，模板文件是 Report\发货单.grf -->
  <data>INSERT INTO sys_invoiceTmp (id, tmpName, isSystemTmp, [show], del) VALUES (1, '发货单', 1, 1, 0)</data>
</root>";
    }
}
