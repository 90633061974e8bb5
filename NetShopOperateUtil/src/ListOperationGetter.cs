/*
 * Converts list-operation ids, given as an int or as a loosely typed object, into
 * ListOperationEnum values. It maps those values to Chinese display labels and to product_
 * operation names. Unknown or empty ids fall through to None, which maps to an empty string in
 * both tables.
 */
using System;

namespace NetShop.OperateUtil
{
   public class ListOperationGetter
   {
       public static ListOperationEnum GetListOperation(int Id)
       {
           // Linear scan over the enum's declared values. An int matching no member returns None
           // rather than an undefined enum value.
           foreach (ListOperationEnum item in Enum.GetValues(typeof(ListOperationEnum)))
           {
               if (Id == (int)item)
                   return item;
           }
           return ListOperationEnum.None;
       }

       public static ListOperationEnum GetListOperation(object Id)
       {
           // null, and objects whose ToString is empty, become None before conversion. Other
           // values go through DataConvert.ToInt and then the int overload.
           if (Id == null || Id.ToString() == "")
               return ListOperationEnum.None;            
           return GetListOperation(Renrafen.CommonUtil.DataConvert.ToInt(Id));
       }

       public static string GetListOperationCode(object Id)
       {
           var listOperation = GetListOperation(Id);
           return GetListOperationCode(listOperation);
       }

       /// <summary>
       /// Labels for enlist, delist, add, update and delete. None and any unlisted member give an
       /// empty string.
       /// </summary>
       public static string GetListOperationCode(ListOperationEnum listOperation)
       {
           switch (listOperation)
           {
               case ListOperationEnum.Enlist:
                   return "上架";
               case ListOperationEnum.Delist:
                   return "下架";
               case ListOperationEnum.Add:
                   return "新增";
               case ListOperationEnum.Update:
                   return "更新";
               case ListOperationEnum.Delete:
                   return "删除";
               case ListOperationEnum.None:
               default:
                   return string.Empty;
           }
       }

       /// <summary>
       /// Same cases as GetListOperationCode, but returns the product_ operation names instead of
       /// labels.
       /// </summary>
       public static string GetListOperationNameByEnum(ListOperationEnum listOperation)
       {
           switch (listOperation)
           {
               case ListOperationEnum.Enlist:
                   return "product_enlist";
               case ListOperationEnum.Delist:
                   return "product_delist";
               case ListOperationEnum.Add:
                   return "product_add";
               case ListOperationEnum.Update:
                   return "product_update";
               case ListOperationEnum.Delete:
                   return "product_delete";
               case ListOperationEnum.None:
               default:
                   return string.Empty;
           }
       }
    }
}
