/*
 * Reads the category properties, property values and item property data used when editing an
 * item's key properties. Every property query filters on del=0, and most fix sysId to 8. The item
 * methods first resolve a child item to its parent through parentid, because editing works on the
 * parent item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NetShop.Client.DTO;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using Renrafen.ApiClient.Service;
using Renrafen.ApiClient;


namespace NetShop.Client.Service
{
    /// <summary>
    /// 修改商品名关键词操作
    /// </summary>
    public class ObdeVioEditKeyPropertyService : ProductBase
    {
        public IList<Entity> GetBasicPropertyBySortId(int sortId)
        {
            IList<Entity> retList = new List<Entity>();
            // A non-positive id returns an empty list without querying.
            if (sortId <= 0)
            {
                return retList;
            }
            // Basic properties are the top-level ones (parentid=0) with isSellPro false, which is
            // passed as the text from bool.ToString.
            retList = new Entity("sys_sysProperty")
                   .FindByWhere("sysid={0} and isSellPro={1} and sortId={2} and del=0 and parentid=0", 8, false.ToString(), sortId);
            return retList;
        }
        public IList<Entity> GetPropertyValuesByPropertyId(int propertyId)
        {
            IList<Entity> retList = new List<Entity>();
            if (propertyId <= 0)
            {
                return retList;
            }
            retList = new Entity("Sys_sysPropertyValue")
                 .FindByWhere("propertyId={0} and del=0", propertyId);
            return retList;
        }
        public IList<Entity> GetSellPropertyBySortId(int _categoryId)
        {

            IList<Entity> retList = new List<Entity>();
            if (_categoryId <= 0)
            {
                return retList;
            }
            // Sale properties use isSellPro true and, unlike the basic query, do not filter on
            // parentid.
            retList = new Entity("Sys_sysProperty")
                 .FindByWhere("sysid={0} and isSellPro={1} and sortId={2} and del=0", 8, true.ToString(), _categoryId);

          
            return retList;

        }

        //根据父id取得子属性
        public IList<Entity> GetChildProperty(int parentPropertyId, string parentPropertyValue)
        {

            IList<Entity> retList = new List<Entity>();
            if (parentPropertyId <= 0)
            {
                return retList;
            }

            // Children must match both the parent property id and the chosen parent value.
            retList = new Entity("Sys_sysProperty")
                .FindByWhere("sysid={0} and parentId ={1} AND parentPropertyValue ={2} and del=0", 8, parentPropertyId, parentPropertyValue);


            return retList;
        }

        public Entity GetPropertyByKey(int propertyKey, int _categoryId)
        {  

           // Returns null when no property has this key in the category.
           Entity propEnt = new Entity("Sys_sysProperty")
                    .GetFirstByWhere("(sysId ={0}) AND (keys = {1}) AND (sortId = {2}) and del=0", 8, propertyKey, _categoryId);
          
            return propEnt;
        }

        public Entity GetPropertyValueByValueAndProID(int proId, int _categoryId,int propertyValuekey)
        {
            // Argument order maps propertyValuekey to value, proId to propertyId and _categoryId
            // to sortId; null when nothing matches.
            Entity propValueEnt = new Entity("Sys_sysPropertyValue")
                    .GetFirstByWhere("(sysId = {0}) AND (value ={1}) AND (propertyId ={2}) AND (sortId ={3}) and del=0", 8, propertyValuekey, proId, _categoryId);
            return propValueEnt;
        }

        public IList<EntityCustom> GetEditProByItem(int itemid)
        {
            // Returns null when the item is missing; a child item (parentid>0) is replaced by its
            // parent id before the query.
            Entity entItem = new Entity("qq_item").FindByKey(itemid);
            if (entItem != null)
            {
                    //qq网店取出真实的商品id，而不是子商品ID
                if (entItem.GetInt("parentid") > 0)
                {
                    itemid=entItem.GetInt("parentid");
                }
                    string strSql = "select a.*,b.valuetype,b.name as proName from "
                                       + "qq_itemproperty a inner join sys_sysproperty b on a.propertyid=b.id where a.itemid={0} and a.renrafenUserName={1}";
                    // The join adds the property's valuetype and name as proName, and rows are
                    // limited to the current user's.
                    return DbUtil.FindBySql(strSql, itemid, LoginUser.CurrentUser.UserName);
            }
            return null;
        }

        public IList<Entity> GetEditSellProAttr(int categoryId, int childId,out string skuSaleInfo)
        {
            skuSaleInfo = string.Empty;
            IList<Entity> selProList = new List<Entity>();
            
            // Rows come back only for a child item whose parent has a qq_sellproperty row. For any
            // other item the list is empty and skuSaleInfo stays empty.
            Entity entItem=new Entity("qq_item").FindByKey(childId);
            if(entItem!=null)
            {
                int itemId=0;
                //QQ网店取出子商品对应的主ID
                if(entItem.GetInt("parentid")>0)
                {
                    itemId=entItem.GetInt("parentid");
                    selProList = new Entity("qq_sellproperty").FindByWhere("itemid={0}", itemId);
                    if(selProList!=null && selProList.Count>0)
                    {
                     Entity selPro=selProList[0];
                     string sellProInfo = selPro.GetString("sellproinfos");
                      // sellproinfos is split on '|', and each entry on ':'. Only entries with
                      // exactly two parts contribute their first part. For example, "a:1|b:2|c"
                      // yields "a|b".
                      string[] arySel = sellProInfo.Split(new char[]{'|'},StringSplitOptions.RemoveEmptyEntries);
                      string[] aryStrInfo;
                      foreach (var str in arySel)
                      {
                          aryStrInfo = str.Split(new char[]{':'},StringSplitOptions.RemoveEmptyEntries);
                          if (aryStrInfo != null && aryStrInfo.Length == 2)
                          {
                              skuSaleInfo += aryStrInfo[0] + "|";
                          }
                      }
                      //去除最后的"|"
                      if (!string.IsNullOrEmpty(skuSaleInfo))
	                  {
                      // Removes the trailing separator left by the loop.
                      skuSaleInfo = skuSaleInfo.TrimEnd(new char[]{'|'});
		              }
              }
                }
                
            }
            return selProList;
        }
        //QQ网店编辑这边子商品不允许修改，编辑的是父商品
       public Entity GetItemEntByID(int itemid)
        {
            return new Entity("QQ_item").FindByKey(itemid, "skuid", "spuid");
        }
    }
}
