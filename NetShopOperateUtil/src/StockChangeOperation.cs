/*
 * Writes one row to kc_stockChanges for each stock-affecting operation, recording which function
 * and which action within it changed which warehouse item, and by how much. Each public overload
 * takes its own operation enum and pairs it with a fixed function code and the matching name from
 * GetStockFunctionName. It then turns the enum into its int value and a display name and passes
 * everything to InsertStockChange, which writes through the caller's IDbHelper. The result is null
 * on success or the exception message on failure, so callers test for null instead of catching.
 */
using System;
using Renrafen.CommonUtil;
using DataUtil;
namespace NetShop.OperateUtil
{
    public class StockChangeOperation
    {
        /// <summary>
        /// 插入库存日志记录(库存调整)
        /// </summary>
        public static string SaveStockChange(StockAdjustItemOptEnum stockAdjustItemEnum, StockChangesDTO stockChangesDTO,IDbHelper dbhelper)
        {
            // The overloads use these function codes: 1 PurchaseCheckIn, 2 PurchaseCheckOut, 3
            // SaleCheckOut, 4 SaleCheckIn, 5 LookOrder, 6 Stocktake, 7 AdjustItem. Each code is
            // written next to its function name, so adding an overload means choosing both
            // together.
            return InsertStockChange(7, GetStockFunctionName(StockFunctionOptEnum.AdjustItem), (int) stockAdjustItemEnum, GetName(stockAdjustItemEnum), stockChangesDTO, dbhelper);
        }
        /// <summary>
        /// 插入库存日志记录(查看订单)
        /// </summary>
        public static string SaveStockChange(StockLookOrderOptEnum stockLookOrderOptEnum, StockChangesDTO stockChangesDTO,IDbHelper dbhelper)
        {
            // operateType stores the enum's underlying int value, and operateName stores the
            // display text from the matching GetName overload.
            return InsertStockChange(5, GetStockFunctionName(StockFunctionOptEnum.LookOrder), (int) stockLookOrderOptEnum, GetName(stockLookOrderOptEnum), stockChangesDTO, dbhelper);
        }
        /// <summary>
        /// 插入库存日志记录(采购入库)
        /// </summary>
        public static string SaveStockChange(StockPurchaseCheckInOptEnum stockPurchaseCheckInOptEnum, StockChangesDTO stockChangesDTO,IDbHelper dbhelper)
        {
            return InsertStockChange(1, GetStockFunctionName(StockFunctionOptEnum.PurchaseCheckIn), (int) stockPurchaseCheckInOptEnum, GetName(stockPurchaseCheckInOptEnum), stockChangesDTO, dbhelper);
        }
        /// <summary>
        /// 插入库存日志记录(采购出库)
        /// </summary>
        public static string SaveStockChange(StockPurchaseCheckOutOptEnum stockPurchaseCheckOutOptEnum, StockChangesDTO stockChangesDTO,IDbHelper dbhelper)
        {
            return InsertStockChange(2, GetStockFunctionName(StockFunctionOptEnum.PurchaseCheckOut), (int) stockPurchaseCheckOutOptEnum, GetName(stockPurchaseCheckOutOptEnum), stockChangesDTO, dbhelper);
        }
        /// <summary>
        /// 插入库存日志记录(销退入库)
        /// </summary>
        public static string SaveStockChange(StockSaleCheckInOptEnum stockSaleCheckInOptEnum, StockChangesDTO stockChangesDTO,IDbHelper dbhelper)
        {
            return InsertStockChange(4, GetStockFunctionName(StockFunctionOptEnum.SaleCheckIn), (int) stockSaleCheckInOptEnum, GetName(stockSaleCheckInOptEnum), stockChangesDTO, dbhelper);
        }
        /// <summary>
        /// 插入库存日志记录(销售出库)
        /// </summary>
        public static string SaveStockChange(StockSaleCheckOutOptEnum stockSaleCheckOutOptEnum, StockChangesDTO stockChangesDTO,IDbHelper dbhelper)
        {
            return InsertStockChange(3, GetStockFunctionName(StockFunctionOptEnum.SaleCheckOut), (int) stockSaleCheckOutOptEnum, GetName(stockSaleCheckOutOptEnum), stockChangesDTO, dbhelper);
        }
        /// <summary>
        /// 插入库存日志记录(库存盘点)
        /// </summary>
        public static string SaveStockChange(StockStocktakeOptEnum stockStocktakeOptEnum, StockChangesDTO stockChangesDTO,IDbHelper dbhelper)
        {
            return InsertStockChange(6, GetStockFunctionName(StockFunctionOptEnum.Stocktake), (int) stockStocktakeOptEnum, GetName(stockStocktakeOptEnum), stockChangesDTO, dbhelper);
        }
        ///<summary>
        /// 获取库位盘点操作名称
        /// </summary>
        private static string GetName(StockStocktakeOptEnum stockStocktakeOptEnum)
        {
            // Only StocktakeCheck has a name here. Any other member yields null, which
            // InsertStockChange stores as operateName unchanged.
            switch (stockStocktakeOptEnum)
            {
                case StockStocktakeOptEnum.StocktakeCheck:
                    return "审核";
                default:
                    return null;
            }
        }

        ///<summary>
        /// 获取销售出库单操作名称
        /// </summary>
        private static string GetName(StockSaleCheckOutOptEnum stockSaleCheckOutOptEnum)
        {
            // Sales check-out is the only function with add and delete actions named. Every other
            // member gives null.
            switch (stockSaleCheckOutOptEnum)
            {
                case StockSaleCheckOutOptEnum.saleCheckOutAdd:
                    return "新增";
                case StockSaleCheckOutOptEnum.saleCheckOutCancel:
                    return "作废";
                case StockSaleCheckOutOptEnum.saleCheckOutCancelCheck:
                    return "反审核";
                case StockSaleCheckOutOptEnum.saleCheckOutCheck:
                    return "审核";
                case StockSaleCheckOutOptEnum.saleCheckOutDel:
                    return "删除";
                default:
                    return null;
            }
        }
        ///<summary>
        /// 获取销退入库操作名称
        /// </summary>
        private static string GetName(StockSaleCheckInOptEnum stockSaleCheckInOptEnum)
        {
            // Returns name three actions: check, void and reverse check. Any other member gives
            // null.
            switch (stockSaleCheckInOptEnum)
            {
                case StockSaleCheckInOptEnum.saleCheckInCheck:
                    return "审核";
                case StockSaleCheckInOptEnum.saleCheckInCancel:
                    return "作废";
                case StockSaleCheckInOptEnum.saleCheckInCancelCheck:
                    return "反审核";
                default:
                    return null;
            }
        }

        ///<summary>
        /// 获取采购出库单操作名称
        /// </summary>
        private static string GetName(StockPurchaseCheckOutOptEnum stockPurchaseCheckOutOptEnum)
        {
            // The same three actions as returns, listed in a different order. The order has no
            // effect because each case returns directly.
            switch (stockPurchaseCheckOutOptEnum)
            {
                case StockPurchaseCheckOutOptEnum.purchaseCheckOutCheck:
                    return "审核";
                case StockPurchaseCheckOutOptEnum.purchaseCheckOutCancelCheck:
                    return "反审核";
                case StockPurchaseCheckOutOptEnum.purchaseCheckOutCancel:
                    return "作废";
                default:
                    return null;
            }
        }
        ///<summary>
        /// 获取采购入库单操作名称
        /// </summary>
        private static string GetName(StockPurchaseCheckInOptEnum stockPurchaseCheckInOptEnum)
        {
            switch (stockPurchaseCheckInOptEnum)
            {
                case StockPurchaseCheckInOptEnum.purchaseCheckInCheck:
                    return "审核";
                case StockPurchaseCheckInOptEnum.purchaseCheckInCancelCheck:
                    return "反审核";
                case StockPurchaseCheckInOptEnum.purchaseCheckInCancel:
                    return "作废";
                default:
                    return null;
            }
        }
        /// <summary>
        /// 获取查看订单操作名称
        /// </summary>
        private static string GetName(StockLookOrderOptEnum stockLookOrderOptEnum)
        {
            // These names describe order events that adjust stock, such as reducing it on ordering
            // and restoring it on cancel or a warehouse change. Any other member returns null.
            switch (stockLookOrderOptEnum)
            {
                case StockLookOrderOptEnum.LookOrderDownOrder:
                    return "下单自动减库存";
                case StockLookOrderOptEnum.CancelOrder:
                    return "取消订单恢复库存";
                case StockLookOrderOptEnum.WarehouseChangeed:
                    return "从新的仓库发货，还原原仓库可用数";
                default:
                    return null;
            }
        }
        /// <summary>
        /// 获取货品移仓操作名称
        /// </summary>
        private static string GetName(StockAdjustItemOptEnum stockAdjustItemEnum)
        {
            // A move is logged as two directions, in and out, each with its own name.
            switch (stockAdjustItemEnum)
            {
                case StockAdjustItemOptEnum.AdjustItemIn:
                    return "移仓入库";
                case StockAdjustItemOptEnum.AdjustItemOut:
                    return "移仓出库";
                default:
                    return null;
            }
        }
        /// <summary>
        /// 获取库存功能名称
        /// </summary>
        public static string GetStockFunctionName(StockFunctionOptEnum stockFunctionEnum)
        {
            // Public so other code can show the same function names. A member not listed returns
            // null.
            switch (stockFunctionEnum)
            {
                case StockFunctionOptEnum.AdjustItem:
                    return "货品移仓";
                case StockFunctionOptEnum.PurchaseCheckIn:
                    return "采购入库单";
                case StockFunctionOptEnum.PurchaseCheckOut:
                    return "采购出库单";
                case StockFunctionOptEnum.SaleCheckIn:
                    return "退货入库";
                case StockFunctionOptEnum.SaleCheckOut:
                    return "销售出库单";
                case StockFunctionOptEnum.Stocktake:
                    return "库位盘点";
                case StockFunctionOptEnum.LookOrder:
                    return "查看订单";
                default:
                    return null;
            }
        }
        ///<summary>
        ///插入库存记录
        /// </summary>
        private static string InsertStockChange(int functionType, string functionName, int operateType, string operateName, StockChangesDTO stockChangesDTO, IDbHelper dbhelper)
        {
            // Any exception while building or inserting the row is logged, and its message is
            // returned instead of thrown. This includes reading the logged-in user.
            try
            {
                // Bound to the caller's dbhelper rather than a default connection, so the row is
                // written through that helper.
                Entity entity = new Entity("kc_stockChanges", dbhelper);
                entity["functionType"] = functionType ;
                entity["functionName"] = functionName;
                entity["operateType"] = operateType;
                entity["operateName"] = operateName;
                // The quantity fields are copied as given. Nothing here checks that before plus
                // alter equals after, for either the total or the available counts.
                entity["sourceCode"] = stockChangesDTO.SourceCode;
                entity["warehouseId"] = stockChangesDTO.WarehouseId;
                entity["warehouseName"] = stockChangesDTO.WarehouseName;
                entity["itemId"] = stockChangesDTO.ItemId;
                entity["itemSkuId"] = stockChangesDTO.ItemSkuId;
                entity["alterNums"] = stockChangesDTO.AlterNums;
                entity["afterNums"] = stockChangesDTO.AfterNums;
                entity["beforeNums"] = stockChangesDTO.BeforeNums;
                entity["alterAvailableNums"] = stockChangesDTO.AlterAvailableNums;
                entity["afterAvailableNums"] = stockChangesDTO.AfterAvailableNums;
                entity["beforeAvailableNums"] = stockChangesDTO.BeforeAvailableNums;
                // The operator id is always 0, and both the operator name and the user-name column
                // come from the current login.
                entity["manipulaterId"] = 0;
                entity["manipulater"] = LoginOnLine.CurLoginUser.UserName;
                entity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                // remark is always empty, and modifyTime is the local clock at insert time.
                entity["remark"] = "";
                entity["modifyTime"] = System.DateTime.Now;
                entity.Insert();
            }
            catch (Exception exp)
            {
                Log.WriteLog(exp.Message);
                return exp.Message;
            }
            // Null signals success. Any non-null string is an error message.
            return null;
        }
    }
}
