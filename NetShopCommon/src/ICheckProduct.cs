/*
 * Declares product-listing checks: one per listing field, mostly taking the raw field text, plus
 * combined checks over a whole product entity. Every member returns a string.
 */
using System;
using System.Collections.Generic;
using DataUtil;
namespace NetShop.Common
{
    public interface ICheckProduct
    {
        string Check(string result, string childResult, string chars);
        string CheckProductSortAndPro(Entity product, string result, string chars);
        string CheckSpName(string spName);
        string CheckSpNeworOld(string neworOld);
        string CheckSpPrice(string spPrice);
        string CheckSpProvice(string spProvice);
        string CheckSpCity(string spCity);
        string CheckSpValidDate(string spValidDate);
        /// <summary>
        /// Pictures are passed as a map from an integer picture index to the file's full path, the
        /// same shape used by CheckSpPhoto and CheckAll.
        /// </summary>
        string CheckSpBaseInfo(Entity entPrd, Dictionary<int, string> dicPicIndexAndFullPath, string spContent, string chars);
        string CheckSpPhoto(Dictionary<int, string> dicPicIndexAndFullPath);
        string CheckSpSellType(string spSellType);
        string CheckSpPriceRise(string spPriceRise);
        string CheckSpNums(string spNums);
        string CheckSpLimitNums(string spLimitNums);
        string CheckSpAuctionPoint(string spAuctionPoint);
        string CheckSpshipWay(string spshipWay);
        string CheckSpShipSlow(string spshipSlow);
        string CheckSpShipFast(string spshipFast);
        string CheckSpShipEMS(string spShipEMS);
        /// <summary>
        /// The three shipping costs come in EMS, fast, slow order here, the reverse of the slow,
        /// fast, EMS order in CheckSpShipWayAndCost, so callers must match each signature.
        /// </summary>
        string CheckSpRalsaVelShipWay(string spShipEMS, string spshipFast, string spshipSlow);
        string CheckSpShipWayAndCost(int shopId, string shipWay, string useShipTpl, int shipTplId, string spShipSlow, string spShipFast, string spShipEMS, string chars);
        string CheckSpOnSell(string spOnSell);
        /// <summary>
        /// The on-sale time is given as a date plus separate integer hour and minute values.
        /// </summary>
        string CheckSpOnSellTime(DateTime spOnSellDate, int spOnSellHour, int spOnSellMin);
        string CheckSpPayType(string spPayType);
        string CheckSpContent(string spContent);
        string CheckSpCode(string spCode);
        string CheckSpWeightAndSize(string spVolume, string spWeight);
        string CheckSpShipTplId(int spShipTplId, int shopId);
        string CheckAll(Entity sp_item, Dictionary<int, string> dicPicIndexAndFullPath, string spContent, string chars);
        string CheckFoodSecurity(Entity foodEnt, string chars);
    }
}
