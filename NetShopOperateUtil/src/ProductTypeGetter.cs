/*
 * Turns a product type id, given as an int or a loosely typed value, into a ProductTypeEnum member
 * or that member's name, falling back to InLocal.
 */
using System;
using DataUtil;
using Renrafen.CommonUtil;
using NetShop.OperateUtil.CommonService;
namespace NetShop.OperateUtil
{
    public class ProductTypeGetter
    {
        public static ProductTypeEnum GetProductType(int typeId)
        {
            Array arr = Enum.GetValues(typeof(ProductTypeEnum));
            foreach (ProductTypeEnum enumItem in arr)
            {
                if (typeId == (int)enumItem)
                {
                    return enumItem;
                }
            }
            // Any id that matches no member maps to InLocal, including whatever DataConvert.ToInt
            // yields for an unconvertible value.
            return ProductTypeEnum.InLocal;
        }
        public static ProductTypeEnum GetProductType(object typeId)
        {
            return GetProductType(DataConvert.ToInt(typeId));
        }
        public static string GetProductTypeKey(object typeId)
        {
            // The key is the member name from ToString, so an unmatched id gives InLocal's name.
            return GetProductType(typeId).ToString();
        }
        public static string GetProductTypeKey(int typeId)
        {
            return GetProductType(typeId).ToString();
        }
    }
}
