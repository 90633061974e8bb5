/*
 * Counts how often the logged-in user performs each operation, keeping one row per combination in
 * the user_operateRecord table. AddOperateRecord finds the shop in a map of shops by id, turns the
 * operation into its stored text through GetOperateName, and looks for a matching row. If there is
 * none it inserts a row with a count of one; otherwise it adds one to the count; either way it
 * then saves. The nested enum gives each operation a number, plus alias names used by different
 * callers. Aliases share the number, so they land in the same record. Shop rows are loaded on
 * first use and kept in a static field shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using NetShopEngine;
using Renrafen.ApiClient;

namespace NetShop.Common
{
    public class OperateRecordOpt
    {
        static OperateRecordOpt()
        {

        }

        /// <summary>
        /// 添加一条操作记录（不经接口的操作）
        /// </summary>
        public static void AddOperateRecord(int shopId, UserOperateEnum userOperateType)
        {
            // An empty API name means the guard in the main overload never fires, so a call with
            // shop id 0 is still counted. If no shop has that id, the row gets shop type 0 and an
            // empty account and shop name.
            AddOperateRecord(shopId, userOperateType, string.Empty);
        }

        /// <summary>
        /// 添加一条操作记录
        /// </summary>
        public static void AddOperateRecord(int shopId,UserOperateEnum userOperateType,string apiName)
        {
            // A zero shop id together with an API name is treated as a caller error. The operation
            // text, the API name and the user name are written to the exception log, and nothing
            // is counted.
            if (shopId == 0 && !string.IsNullOrEmpty(apiName))
            {
                ExceptionLog.WriteLog("调用OperateRecordOpt时出了问题：" + GetOperateName(userOperateType)+":"+apiName+":"+OperateUtil.LoginOnLine.CurLoginUser.UserName);
                return;
            }
            // These defaults remain when the shop id is not in the map. They still form part of
            // the lookup key, so every unknown shop shares one row per user, operation, API and
            // machine.
            int shopType = 0;
            string account = string.Empty;
            string shopName = string.Empty;
            // The MAC address is part of the lookup key, so the same user on two machines builds
            // two separate counters.
            string macAddress = MacGetter.GetMacAddress();

            if (Id2shop.ContainsKey(shopId))
            {
                Entity shopEntity = Id2shop[shopId];
                // The shop's sysId column is stored as shopType, and its username column is stored
                // as account. Both are part of the key.
                shopType = shopEntity.GetInt("sysId");
                account = shopEntity.GetString("username");
                shopName = shopEntity.GetString("name");
            }

            // softType is fixed at 1 both in this query and on insert, so lookups only match rows
            // written under that value. The placeholders are filled in order by the arguments
            // below: user name, shop type, account, operation text, API name and MAC address.
            const string strWhere = "softType=1 and userName={0} and shopType={1} and account={2} and operateName={3} and apiName={4} and macAddress={5}";
            // The operation text is part of the key, so two enum values with the same text, or
            // with empty text, share one row for the same user, shop, API and machine.
            Entity entityOperateRecord = new Entity("user_operateRecord").GetFirstByWhere(strWhere, OperateUtil.LoginOnLine.CurLoginUser.UserName, shopType, account, GetOperateName(userOperateType), apiName, macAddress);
            // When no row matches, a new one is built with a count of 1. shopName is set only here
            // and is not part of the key, so later increments do not refresh it if the shop is
            // renamed.
            if (entityOperateRecord == null)
            {
                entityOperateRecord = new Entity("user_operateRecord");
                entityOperateRecord["softType"] = 1;
                entityOperateRecord["userName"] = OperateUtil.LoginOnLine.CurLoginUser.UserName;
                entityOperateRecord["shopType"] = shopType;
                entityOperateRecord["shopName"] = shopName;
                entityOperateRecord["account"] = account;
                entityOperateRecord["operateName"] = GetOperateName(userOperateType);
                entityOperateRecord["apiName"] = apiName;
                entityOperateRecord["operateNums"] = 1;
                entityOperateRecord["macAddress"] = macAddress;
            }
            else
            {
                // The count is read from the found row and saved one higher. For example, a row
                // holding 4 is written back as 5. The read and the write happen in separate steps
                // with nothing in between that locks the row.
                entityOperateRecord["operateNums"] = entityOperateRecord.GetInt("operateNums") + 1;
            }
            // Both branches set the modification time, so it always reflects the most recent call
            // for this key.
            entityOperateRecord["modifytime"] = DateTime.Now;
            // One call covers both cases, so the new-row branch and the increment branch can share
            // this single save.
            entityOperateRecord.InsertOrUpdateByKey();
        }

        /// <summary>
        /// Cache of every sys_shop row keyed by its id column. It stays null until Id2shop is first
        /// read.
        /// </summary>
        private static Dictionary<int, Entity> _id2shop;
        private static Dictionary<int, Entity> Id2shop
        {
            get
            {
                // The map is built only once. The shown code never clears it, so shops added to
                // sys_shop after the first read are not found and fall back to the default shop
                // values.
                if (_id2shop == null)
                {
                    // The field is assigned before the loop fills it.
                    _id2shop = new Dictionary<int, Entity>();
                    // The condition 1=1 selects every row of sys_shop.
                    IList<Entity> list = new Entity("sys_shop").FindByWhere("1=1");
                    foreach (Entity one in list)
                    {
                        // Dictionary.Add throws ArgumentException if two rows share the same id.
                        _id2shop.Add(one.GetInt("id"), one);
                    }
                }
                return _id2shop;
            }
        }

        /// <summary>
        /// Maps an operation to the text stored in operateName. Values without a case, such as
        /// None, YupooSpace and ZenleliaSpace, return an empty string and are still counted under it.
        /// This text is part of the lookup key, so editing any string here starts a fresh counter
        /// instead of continuing the existing one.
        /// </summary>
        private static string GetOperateName(UserOperateEnum userOperateType)
        {
            // Stays empty for any enum value that has no case below, and an empty string is then
            // stored as the operation name.
            string operateName = string.Empty;
            // Alias members resolve to the case of the value they share. For example, 商品上架 has the
            // value 4, so it takes the ListItem branch and is counted with ListItem.
            switch (userOperateType)
            {
                case UserOperateEnum.AddItem:
                    operateName = "上传新增商品";
                    break;
                case UserOperateEnum.EditItem:
                    operateName = "上传编辑商品";
                    break;
                case UserOperateEnum.DeleteItem:
                    operateName = "上传删除商品";
                    break;
                case UserOperateEnum.DownloadItemList:
                    operateName = "下载商品列表";
                    break;
                case UserOperateEnum.DownloadItemDetail:
                    operateName = "下载商品详情";
                    break;
                case UserOperateEnum.DownloadOrderList:
                    operateName = "下载订单列表";
                    break;
                case UserOperateEnum.DownloadOrderDetail:
                    operateName = "下载订单详情";
                    break;
                case UserOperateEnum.SendGoods:
                    operateName = "上传发货";
                    break;
                case UserOperateEnum.GoodRate:
                    operateName = "上传好评";
                    break;
                case UserOperateEnum.UploadOrderMemo:
                    operateName = "上传订单备注";
                    break;
                case UserOperateEnum.SnatchItem:
                    operateName = "抓取商品";
                    break;
                case UserOperateEnum.ListItem:
                    operateName = "上架";
                    break;
                case UserOperateEnum.DelistItem:
                    operateName = "下架";
                    break;
                case UserOperateEnum.ImportTaobaoCsv:
                    operateName = "导入淘宝csv";
                    break;
                case UserOperateEnum.ImportTaobao5Csv:
                    operateName = "导入淘宝5csv";
                    break;
                case UserOperateEnum.ImportRalsavelCsv:
                    operateName = "导入拍拍csv";
                    break;
                case UserOperateEnum.ImportRenrafenData:
                    operateName = "导入甩手掌柜数据";
                    break;
                case UserOperateEnum.ExportTaobaoCsv:
                    operateName = "导出淘宝助理数据";
                    break;
                case UserOperateEnum.ExportTaobao5Csv:
                    operateName = "导出淘宝助理5数据";
                    break;
                case UserOperateEnum.ExportRalsavelCsv:
                    operateName = "导出拍拍助理数据";
                    break;
                case UserOperateEnum.ExportRenrafenData:
                    operateName = "导出甩手掌柜数据";
                    break;
                case UserOperateEnum.PrdComplete:
                    operateName = "商品可用性检测";
                    break;
                case UserOperateEnum.PrdPicCheck:
                    operateName = "商品图片检测";
                    break;
                case UserOperateEnum.PrdSameName:
                    operateName = "同名商品";
                    break;
                case UserOperateEnum.UserComputer:
                    operateName = "性能检测";
                    break;
                case UserOperateEnum.RenrafenPicSpace:
                    operateName = "甩手掌柜图片空间";
                    break;
                case UserOperateEnum.TaobaoPicSpace:
                    operateName = "淘宝图片空间";
                    break;
                case UserOperateEnum.RalsavelPicSpace:
                    operateName = "拍拍图片空间";
                    break;
                case UserOperateEnum.CopyTaobao2Ralsavel:
                    operateName = "复制淘宝商品至拍拍";
                    break;
                case UserOperateEnum.CopyTaobao2Amazon:
                    operateName = "复制淘宝商品至亚马逊";
                    break;
                case UserOperateEnum.CopyRalsavel2Taobao:
                    operateName = "复制拍拍商品至淘宝";
                    break;
                case UserOperateEnum.CopyRalsavel2Amazon:
                    operateName = "复制拍拍商品至亚马逊";
                    break;
                case UserOperateEnum.CopyAmazon2Taobao:
                    operateName = "复制亚马逊商品至淘宝";
                    break;
                case UserOperateEnum.CopyAmazon2Ralsavel:
                    operateName = "复制亚马逊商品至拍拍";
                    break;
                case UserOperateEnum.Copy2SameShop:
                    operateName = "复制至本店";
                    break;
                case UserOperateEnum.Copy2SameSysInfoShop:
                    operateName = "复制同一平台网店";
                    break;
                case UserOperateEnum.PrintLogistics:
                    operateName = "打印快递单";
                    break;
                case UserOperateEnum.PrintDelivery:
                    operateName = "打印发货单";
                    break;
                case UserOperateEnum.PrintLogisticsAndDelivery:
                    operateName = "套打";
                    break;
                case UserOperateEnum.UseToolBox:
                    operateName = "使用工具箱";
                    break;
                case UserOperateEnum.UseStock:
                    operateName = "使用进销存";
                    break;
                case UserOperateEnum.StockInitial:
                    operateName = "库存初始化";
                    break;
                case UserOperateEnum.StockItem:
                    operateName = "货品管理";
                    break;
                case UserOperateEnum.StockPurchase:
                    operateName = " 使用采购";
                    break;
                case UserOperateEnum.StockPurchaseCheck:
                    operateName = "使用采购入库";
                    break;
                case UserOperateEnum.StockPurchaseReturns:
                    operateName = "使用采购退货";
                    break;
                case UserOperateEnum.StockSaleCheck:
                    operateName = "使用销售出库";
                    break;
                case UserOperateEnum.StockOrderSaleCheck:
                    operateName = "直接选择订单中销售出库";
                    break;
                case UserOperateEnum.StockSaleReturns:
                    operateName = "使用销售退货";
                    break;
                case UserOperateEnum.StockOrderSaleReturns:
                    operateName = "直接选择订单退货";
                    break;
                case UserOperateEnum.StockTake:
                    operateName = "使用盘点";
                    break;
                case UserOperateEnum.StockAddjust:
                    operateName = "使用调仓";
                    break;
                case UserOperateEnum.StockView:
                    operateName = "库存查询";
                    break;
                case UserOperateEnum.StockSynch:
                    operateName = "库存同步";
                    break;
                case UserOperateEnum.ReportStockCount:
                    operateName = "库存统计";
                    break;
                case UserOperateEnum.ReportCustomerBuyerActiveCount:
                    operateName = "顾客购买活跃度";
                    break;
                case UserOperateEnum.ReportCustomerBuyerCycleCount:
                    operateName = "顾客购买周期";
                    break;
                case UserOperateEnum.ReportItemSaleBad:
                    operateName = "滞销货品";
                    break;
                case UserOperateEnum.ReportItemSaleRanking:
                    operateName = "销售排行榜";
                    break;
                case UserOperateEnum.ReportItemSaleWell:
                    operateName = "畅销货品";
                    break;
                case UserOperateEnum.ReportNotItemSale:
                    operateName = "未销售货品";
                    break;
                case UserOperateEnum.ReportStockTrackRecord:
                    operateName = "库存变动记录";
                    break;
                case UserOperateEnum.ReportItemSaleByMonthRecord:
                    operateName = "货品月销售记录";
                    break;
                case UserOperateEnum.ImportOrder:
                    operateName = "导入订单";
                    break;
                case UserOperateEnum.ExportOrder:
                    operateName = "导出订单";
                    break;
                case UserOperateEnum.ImportItem:
                    operateName = "导入商品到货品";
                    break;
            }

            return operateName;
        }

        /// <summary>
        /// The operation codes run from 0 to 68. Every other member is an alias set equal to one of
        /// them, so GetOperateName and the stored record see only the number. Because several names
        /// share one value, Enum.ToString on such a value can return any of those names. A new code
        /// needs its own case in GetOperateName, or it is recorded with empty text.
        /// </summary>
        public enum UserOperateEnum
        {
            /// <summary>
            /// None has no case in GetOperateName, so calls made with it are counted under an empty
            /// operation name.
            /// </summary>
            None = 0,
            AddItem = 1,                //上传新增商品
            /// <summary>
            /// The three aliases below AddItem equal 1, so upload tasks using any of these names
            /// add to the AddItem counter.
            /// </summary>
            增加商品 = AddItem, // 上传新增商品（上传任务的写法）
            商品添加 = AddItem, // 上传新增商品（上传任务的写法）
            上传商品添加 = AddItem, // 上传新增商品（上传任务的写法）
            EditItem = 2,               //上传编辑商品
            更新商品 = EditItem, // 上传编辑商品（上传任务的写法）
            商品修改 = EditItem, // 上传编辑商品（上传任务的写法）
            上传商品更新 = EditItem, // 上传编辑商品（上传任务的写法）
            DeleteItem = 3,             //上传删除商品
            删除商品 = DeleteItem, // 上传删除商品（上传任务的写法）
            商品删除 = DeleteItem, // 上传删除商品（上传任务的写法）
            上传商品删除 = DeleteItem, // 上传删除商品（上传任务的写法）
            ListItem=4,                 //上架
            上架商品 = ListItem, // 上架（上传任务的写法）
            商品上架 = ListItem, // 上架（上传任务的写法）
            DelistItem=5,             //下架
            下架商品 = DelistItem, // 下架（上传任务的写法）
            商品下架 = DelistItem, // 下架（上传任务的写法）
            DownloadItemList=6,         //下载商品列表
            /// <summary>
            /// Download-task aliases such as these equal 6, so they share the DownloadItemList
            /// counter.
            /// </summary>
            DownloadProduct = DownloadItemList, // 下载商品列表（下载任务的写法）
            获取发布商品 = DownloadItemList, // 下载商品列表（下载任务的写法）
            下载 = DownloadItemList, // 下载商品列表（下载任务的写法）
            DownloadItemDetail=7,       //下载商品详情
            /// <summary>
            /// Both aliases equal 7 and count as DownloadItemDetail.
            /// </summary>
            DownTaoBaoProduct = DownloadItemDetail, // 下载商品详情（下载任务的写法）
            就绪 = DownloadItemDetail, // 下载商品详情（下载任务的写法）
            DownloadOrderList=8,        //下载订单列表
            /// <summary>
            /// Each of these three aliases equals 8 and counts as DownloadOrderList.
            /// </summary>
            Taobao_DownLoad_Order = DownloadOrderList, // 下载订单列表（下载任务的写法）
            订单 = DownloadOrderList, // 下载订单列表（下载任务的写法）
            task_Follow = DownloadOrderList, // 下载订单列表（下载任务的写法）
            DownloadOrderDetail=9,      //下载订单详情
            SingleDownloadByOnLineKey = DownloadOrderDetail, // 下载订单详情（下载任务的写法）
            交易下载 = DownloadOrderDetail, // 下载订单详情（下载任务的写法）
            获取订单详情 = DownloadOrderDetail, // 下载订单详情（下载任务的写法）
            SendGoods=10,               //上传发货
            /// <summary>
            /// All three upload names for shipping equal 10, so they share one counter with
            /// SendGoods.
            /// </summary>
            UploadDeliver = SendGoods, // 上传发货（上传任务的写法）
            订单发货 = SendGoods, // 上传发货（上传任务的写法）
            提交订单的处理状态请求 = SendGoods, // 上传发货（上传任务的写法）
            GoodRate=11,                //上传好评
            AppraisebuyerOrder = GoodRate, // 上传好评（上传任务的写法）
            订单评价 = GoodRate, // 上传好评（上传任务的写法）
            UploadOrderMemo=12,          //上传订单备注
            ModifyRemarkOrder = UploadOrderMemo, // 上传订单备注（上传任务的写法）
            订单备注 = UploadOrderMemo, // 上传订单备注（上传任务的写法）
            SnatchItem=13,              //抓取商品
            /// <summary>
            /// These three aliases, including the main-window online tool, equal 13 and count as
            /// SnatchItem.
            /// </summary>
            Taobao_Api_Download_StuffDetails = SnatchItem, // 抓取商品（指定商品下载的写法）
            ByDataApi = SnatchItem, // 抓取商品（指定商品下载的写法）
            RenrafenOnlineUse = SnatchItem, // 主窗体以在线工具（RenrafenOnlineSetup.exe SNATCH）抓取商品
            ImportTaobaoCsv=14,         //导入淘宝csv
            ImportTaobao5Csv=15,        //导入淘宝5csv
            ImportRalsavelCsv=16,         //导入拍拍csv
            ImportRenrafenData=17,          //导入甩手掌柜数据
            ExportTaobaoCsv=18,         //导出淘宝助理数据
            ExportTaobao5Csv=19,        //导出淘宝助理5数据
            ExportRalsavelCsv=20,         //导出拍拍助理数据
            ExportRenrafenData=21,          //导出甩手掌柜数据
            PrdComplete=22,             //商品可用性检测
            PrdPicCheck=23,             //商品图片检测
            PrdSameName=24,             //同名商品
            UserComputer=25,            //性能检测
            RenrafenPicSpace=26,            //甩手掌柜图片空间
            TaobaoPicSpace=27,          //淘宝图片空间
            RalsavelPicSpace=28,          //拍拍图片空间
            YupooSpace=29,               //又拍图片空间
            ZenleliaSpace=30,
            CopyTaobao2Ralsavel=31,       //复制淘宝商品至拍拍
            CopyTaobao2Amazon=32,       //复制淘宝商品至亚马逊
            CopyRalsavel2Taobao=33,       //复制拍拍商品至淘宝
            CopyRalsavel2Amazon=34,       //复制拍拍商品至亚马逊
            CopyAmazon2Taobao=35,       //复制亚马逊商品至淘宝
            CopyAmazon2Ralsavel=36,       //复制亚马逊商品至拍拍
            Copy2SameShop=37,        //复制至本店
            Copy2SameSysInfoShop=38,       //复制至同一平台网店
            PrintLogistics=39,          //打印快递单
            PrintDelivery=40,           //打印发货单
            PrintLogisticsAndDelivery=41,//套打
            UseToolBox=42,              //使用工具箱
            UseStock=43,                //使用进销存
            StockInitial=44,            //库存初始化
            StockItem=45,                    //货品管理
            StockPurchase=46,                //使用采购
            StockPurchaseCheck=47,           //使用采购入库
            StockPurchaseReturns=48,         //使用采购退货
            StockSaleCheck=49,               //使用销售出库
            StockOrderSaleCheck=50,          //直接选择订单中销售出库
            StockSaleReturns=51,             //使用销售退货
            StockOrderSaleReturns=52,        //直接选择订单退货
            StockTake=53,                    //使用盘点
            StockAddjust=54,                 //使用调仓
            StockView=55,                    //库存查询
            StockSynch=56,                   //库存同步
            ReportStockCount=57,                 //库存统计
            ReportCustomerBuyerActiveCount=58,    //顾客购买活跃度
            ReportCustomerBuyerCycleCount=59,     //顾客购买周期
            ReportItemSaleBad=60,                //滞销货品
            ReportItemSaleRanking=61,            //销售排行榜
            ReportItemSaleWell=62,               //畅销货品
            ReportNotItemSale=63,                //未销售货品
            ReportStockTrackRecord=64,           //库存变动记录
            ReportItemSaleByMonthRecord=65,      //货品月销售记录
            ImportOrder=66,                      //导入订单
            ExportOrder=67,                      //导出订单
            ImportItem=68,                       //导入商品到货品
            // 各调用处的叫法（BatchCopyPrdForm、ExportCSVForm、ProductPhotoMoveForm），值同上面的记录点
            店铺商品批量复制站内复制 = Copy2SameShop,
            /// <summary>
            /// The in-shop and cross-shop batch-copy aliases resolve to 37 and 38, so they are
            /// counted with Copy2SameShop and Copy2SameSysInfoShop.
            /// </summary>
            店铺商品批量复制跨店复制 = Copy2SameSysInfoShop,
            /// <summary>
            /// Each shop-copy alias takes the value of the Copy member on its right, from 31 to 36,
            /// and is counted under that member's text.
            /// </summary>
            商品店铺复制ebay_taobao = CopyTaobao2Ralsavel,
            商品店铺复制ebay_ddk = CopyTaobao2Amazon,
            商品店铺复制taobao_ebay = CopyRalsavel2Taobao,
            商品店铺复制taobao_ddk = CopyRalsavel2Amazon,
            商品店铺复制ddk_ebay = CopyAmazon2Taobao,
            商品店铺复制ddk_taobao = CopyAmazon2Ralsavel,
            /// <summary>
            /// The export aliases are counted under whatever member they are set equal to, not
            /// under a separate name of their own.
            /// </summary>
            SZG354导出淘宝CSV = ExportTaobao5Csv,
            SZG354导出淘宝助理CSV = ExportTaobaoCsv,
            SZG354导出京东助理 = ExportRalsavelCsv,
            SZG354导出拍拍助理 = ExportRenrafenData,
            /// <summary>
            /// The picture-moving aliases equal values from 26 to 30. Those from 26 to 28 have text
            /// in GetOperateName; 29 and 30 do not.
            /// </summary>
            暂时不支持搬家 = RenrafenPicSpace,
            淘宝图片搬家 = TaobaoPicSpace,
            拍拍图片搬家 = RalsavelPicSpace,
            又拍图片搬家 = YupooSpace,
            招财猫图片搬家 = ZenleliaSpace,
            // 网店体检各项（ProgressBarUCL）
            不允许发布商品检测 = PrdComplete,
            商品描述图片检测 = PrdPicCheck,
            重复商品 = PrdSameName,
            /// <summary>
            /// This alias and 不允许发布商品检测 both equal PrdComplete (22), so the two checks add to the
            /// same counter.
            /// </summary>
            标题为空商品 = PrdComplete,
            // 订单的打印、导入界面的写法，取同一操作的值
            网店打印快递单 = PrintLogistics, 物流打印 = PrintLogistics,
            打印发货单 = PrintDelivery,
            /// <summary>
            /// Both aliases equal PrintLogisticsAndDelivery (41) and are counted together.
            /// </summary>
            PrintInvoice = PrintLogisticsAndDelivery, Over_FaHuoDanPrint = PrintLogisticsAndDelivery,
            导入订单 = ImportOrder,
        }
    }
}
