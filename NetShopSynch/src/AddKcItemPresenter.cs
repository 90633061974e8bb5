/*
 * Imports a marketplace product (an sp_item entity with its properties and sell variants) into the
 * current user's inventory tables. AddKcItem finds or creates the kc_item2 row by product code
 * and, only when creating it, attaches a brand resolved by GetBrand. It then creates or updates
 * one kc_itemSku per sell variant through GetItemSku, or writes a single default variant when
 * there are none. The remaining helpers build kc_sku specification records, with their properties
 * and values, for 淘宝, 拍拍 and 亚马逊 products. The sysId of the source entity chooses which
 * marketplace columns and source tables are used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Common;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Holds no fields, so each call works only on its arguments, the helper passed along and
    /// LoginOnLine.CurLoginUser, and one instance can serve repeated imports.
    /// </summary>
    public class AddKcItemPresenter
    {
        public void AddKcItem(Entity productEnt, IList<Entity> productProperties, IList<Entity> productSellProperties)
        {
            // Writes nothing unless the entity comes from the sp_item table; the table name is
            // compared after upper-casing, so any letter case matches.
            if (productEnt == null || productEnt.TableName.ToUpper() != "SP_ITEM")
            {             
                return;
            }
            if (productProperties == null)
            {
                productProperties = new List<Entity>();
            }
            if (productSellProperties == null)
            {
                productSellProperties = new List<Entity>();
            }
            // One helper is taken here and passed to GetBrand and GetItemSku, so their reads and
            // writes go through the same helper that Rollback is later called on.
            IDbHelper dbhelper = DbHelperFactory.GetDbHelper();
            string productCode=productEnt.GetString("code");
            string onlineKey=productEnt.GetString("onlineKey");            
            if (string.IsNullOrEmpty(productCode))
            {
                return;
            }
            // sysId decides which listing-code column (taobaoCode, ralsavelCode or amazonCode) gets
            // the online key; any other marketplace stores no listing code.
            int sysId=productEnt.GetInt("sysId");
            //判断kc_item表中 productCode的商品是否存在
            string itemWhereSql = "del=0 and code={0} and renrafenUserName={1}";
            // Looks for a live (del=0) item with this code owned by the current user. A match
            // means the product was imported before, and the item is only updated.
            Entity kcItemEnt = new Entity("kc_item2",dbhelper).GetFirstByWhere(itemWhereSql, productCode, LoginOnLine.CurLoginUser.UserName);
            int kcItemId = 0;
            // The inventory item code is always the marketplace product code, so importing the
            // same product again finds the same kc_item2 row.
            string kcItemCode = productCode;
            // Never changes from 0 and is passed to GetItemSku, so every variant created by this
            // method gets skuId 0.
            int skuId = 0;
            if (kcItemEnt == null)
            {
                // The brand is resolved only for a new item; an existing item keeps its stored
                // brand fields.
                Entity brandEnt = GetBrand(productProperties,dbhelper);
                kcItemEnt=new Entity("kc_item2",dbhelper);
                kcItemEnt["code"]=kcItemCode;
                kcItemEnt["name"] = productEnt.GetString("name");
                kcItemEnt["pyszm"] = Hz2Py.GetShouZhiMu(productEnt.GetString("name"));
                // For 亚马逊, amazonCode receives the product code itself rather than onlineKey; the
                // update branch below makes the same choice.
                if(sysId== (int)SysInfoEnum.淘宝)
                {
                    kcItemEnt["taobaoCode"] = onlineKey;
                }
                else if(sysId == (int)SysInfoEnum.拍拍)
                {
                    kcItemEnt["ralsavelCode"] = onlineKey;
                }
                else if (sysId == (int)SysInfoEnum.亚马逊)
                {
                    kcItemEnt["amazonCode"] = productCode;
                }
                if (brandEnt != null)
                {
                    kcItemEnt["brandId"] = brandEnt.GetInt("id");
                    kcItemEnt["brandName"] = brandEnt.GetString("name");
                }
                // The imported quantity and price become the item's virtual stock and standard
                // sale price. Fixed stock bounds of 1 to 10000 are set, the same bounds used for
                // new variants.
                kcItemEnt["virtureNums"] = productEnt.GetDouble("nums");
                kcItemEnt["highestNums"] = 10000;
                kcItemEnt["lowestNums"] = 1;
                kcItemEnt["skuId"] = 0; ;
                kcItemEnt["standardSalePrice"] = productEnt.GetDouble("price");
                kcItemEnt["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                kcItemEnt["valid"] = true;
                kcItemEnt["remark3"] = "网店商品导入";
                kcItemEnt["modifytime"] = DateTime.Now;
                kcItemEnt["del"] = 0;
                kcItemEnt["lastSynchStockTime"] = DateTime.Now;
                kcItemEnt.Insert();                
            }
            else
            {
                // An existing item only has its marketplace code column refreshed; its name, price
                // and quantity stay as stored.
                if (sysId == (int)SysInfoEnum.淘宝)
                {
                    kcItemEnt["taobaoCode"] = onlineKey;
                }
                else if (sysId == (int)SysInfoEnum.拍拍)
                {
                    kcItemEnt["ralsavelCode"] = onlineKey;
                }
                else if (sysId == (int)SysInfoEnum.亚马逊)
                {
                    kcItemEnt["amazonCode"] = productCode;
                }
                kcItemEnt.UpdateByKey();
            }
            // Read after the insert or update; the variant rows below link to the item through
            // this id.
            kcItemId = kcItemEnt.GetInt("id");            
            if(productSellProperties!=null && productSellProperties.Count>0)
            {
                // Counts only variants for which GetItemSku returned a row, whether it inserted or
                // updated it. A variant with an empty code, or whose code is already taken by
                // another variant, is not counted.
                int inportCount = 0;
                foreach(Entity sellPropertyEnt in productSellProperties)
                {
                    string sellProductCode = sellPropertyEnt.GetString("code");
                    if(!string.IsNullOrEmpty(sellProductCode))
                    {
                        Entity sellPrd=GetItemSku(dbhelper, sysId, kcItemId, kcItemCode, skuId, sellPropertyEnt);                        
                        if (sellPrd != null)
                        {
                            inportCount++;
                        }
                    }
                }
                if(inportCount==0)//如果没一个 规格导入则 删除之前的item
                {
                    // When not a single variant was imported, the helper's Rollback is called and
                    // the method returns without writing a default variant.
                    dbhelper.Rollback();
                    return;
                }
            }
            else
            {
                // With no sell properties, the item gets one default variant with skuId 0. It is
                // looked up first, so a repeated import updates it instead of adding a second one.
                Entity kcItemSkuEnt = new Entity("kc_itemSku",dbhelper);
                string skuWhereSql = "del=0 and skuId=0 and itemId={0}";
                Entity kcSkuEnt = kcItemSkuEnt.GetFirstByWhere(skuWhereSql, kcItemEnt["id"]);
                if (kcSkuEnt==null)
                {
                    kcSkuEnt=new Entity("kc_itemSku",dbhelper);
                }
                kcSkuEnt["itemId"]=kcItemEnt["id"];
                // Codes, barcode, stock and prices are copied from the item entity as it stands in
                // memory after the insert or update above.
                kcSkuEnt["code"]=kcItemEnt["code"];
                kcSkuEnt["amazonCode"] = kcItemEnt["amazonCode"];
                kcSkuEnt["ralsavelCode"]=kcItemEnt["ralsavelCode"];
                kcSkuEnt["taobaoCode"]=kcItemEnt["taobaoCode"];
                kcSkuEnt["skuId"] = 0;
                kcSkuEnt["skuInfoName"] = "默认规格";
                kcSkuEnt["barCode"] = kcItemEnt["barCode"];
                // The default variant's virtual stock is taken from the item's virtureNums, which
                // is the imported quantity on a new item.
                kcSkuEnt["virtureNums"] = kcItemEnt["virtureNums"];
                kcSkuEnt["highestNums"] = 10000;
                kcSkuEnt["lowestNums"] = 1;
                kcSkuEnt["nums"] = kcItemEnt["nums"];
                kcSkuEnt["availabeNums"] = kcItemEnt["availabeNums"];
                kcSkuEnt["standardPurchasePrice"] = kcItemEnt["standardPurchasePrice"];
                kcSkuEnt["standardSalePrice"] = kcItemEnt["standardSalePrice"];
                kcSkuEnt["costPrice"] = kcItemEnt["costPrice"];
                kcSkuEnt["staffPrice"] = kcItemEnt["staffPrice"];
                kcSkuEnt["lastPurchasePrice"] = kcItemEnt["lastPurchasePrice"];
                kcSkuEnt["remark"] = "";
                kcSkuEnt["modifyTime"] = DateTime.Now;
                kcSkuEnt["del"] = 0;
                kcSkuEnt["lastSynchStockTime"] = DateTime.Now;
                kcSkuEnt.InsertOrUpdateByKey();
            }
        }

        //获得品牌
        private Entity GetBrand(IList<Entity> productProperties, IDbHelper dbhelper)
        {
            // Scans the properties for one whose system property name contains 品牌, and takes its
            // name, or its value when the name is empty. The scan stops at the first such brand
            // other than 其他; when only 其他 is found, 其他 is kept. For example, properties [其他, Acme]
            // give Acme and [其他] gives 其他.
            string brandName = string.Empty;
            if (productProperties != null)
            {
                foreach (Entity pro in productProperties)
                {
                    int proId = pro.GetInt("propertyId");
                    // Each property costs one sys_sysProperty lookup by its propertyId.
                    Entity proEnt = new Entity("sys_sysProperty",dbhelper).FindByKey(proId);
                    if (proEnt != null && proEnt.GetString("name").Contains("品牌"))
                    {
                        brandName = pro.GetString("name");
                        if (string.IsNullOrEmpty(brandName))
                        {
                            brandName = pro.GetString("value");
                        }
                        if(brandName!="其他")
                        {
                            break;
                        }                        
                    }
                }
            }
            // Stays null when no brand property was found. Otherwise it becomes the user's
            // kc_brand with that name, inserted first if it does not exist yet.
            Entity brandEnt = null;
            if (!string.IsNullOrEmpty(brandName))
            {
                brandEnt=new Entity("kc_brand",dbhelper).GetFirstByWhere("name={0} and renrafenUserName={1}", brandName, LoginOnLine.CurLoginUser.UserName);
                if(brandEnt==null)
                {
                    brandEnt=new Entity("kc_brand",dbhelper);
                    brandEnt["name"]=brandName;
                    brandEnt["pyszm"]=NetShop.Common.Hz2Py.GetShouZhiMu(brandName);
                    brandEnt["code"] = NetShop.Common.CodeGenerator.GetNextCode(NetShop.Common.CodeRuleEnum.Brand);
                    // The new brand's order is the value GetBrandMaxOrder returns, which is the
                    // current maximum and not one past it.
                    brandEnt["order"] = GetBrandMaxOrder(dbhelper);
                    brandEnt["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                    brandEnt["remark"] = "商品自动导入";
                    brandEnt["modifyTime"] = DateTime.Now;
                    brandEnt.Insert();
                }
            }
            return brandEnt;
        }
        //获得品牌最大的排序
        private int GetBrandMaxOrder(IDbHelper dbhelper)
        {
            // Takes the largest [order] among the current user's brands; the column is bracketed
            // because ORDER is a SQL keyword.
            string sql = "select max([order]) from kc_brand where renrafenUserName={0} ";
            int maxNum = DbUtil.GetIntBySql(dbhelper, sql, LoginOnLine.CurLoginUser.UserName);
            return maxNum;
        }
        //获得商品的规格
        private Entity GetItemSku(IDbHelper dbhelper, int sysId, int kcItemId, string kcItemCode, int skuId, Entity sellPropertyEnt)
        {
            // Returns null for a variant with an empty code, so the caller's import count leaves
            // it out.
            if (string.IsNullOrEmpty(sellPropertyEnt.GetString("code")))
            {
                return null;
            }
            string sellProductCode = sellPropertyEnt.GetString("code");
            string sellProductOnlineKey = sellPropertyEnt.GetString("skuOnlineKey");
            string skuWhere =string.Empty;
            Entity skuEnt=null;            
            // How an existing variant is found depends on the marketplace. 淘宝 and 拍拍 match the
            // code within this item only, and 亚马逊 matches it across live variants of any item. Any
            // other sysId skips the lookup and goes straight to creation.
            if (sysId == (int)SysInfoEnum.淘宝)
            {
                
//淘宝转过来的 规格  必须都是以这个 code判断 不然  两种规格 同时存在就会出错  改do+subCode 不行也会覆盖掉已存的
               skuWhere = " del=0 and itemid={0}  and code={1}   ";
               skuEnt=new Entity("kc_itemSku", dbhelper).GetFirstByWhere(skuWhere, kcItemId, sellProductCode);
            }
            else if (sysId == (int)SysInfoEnum.拍拍)
            {
                //拍拍转过来的 规格  必须都是以这个 code判断 不然  两种规格 同时存在就会出错  改do+subCode 不行也会覆盖掉已存的
                skuWhere = " del=0 and itemid={0} and code={1}";
                skuEnt = new Entity("kc_itemSku", dbhelper).GetFirstByWhere(skuWhere, kcItemId, sellProductCode);
            }
            else if (sysId == (int)SysInfoEnum.亚马逊)
            {
                //亚马逊转过来的 规格  必须都是以这个 code判断 不然  两种规格 同时存在就会出错  改do+subCode 不行也会覆盖掉已存的
                skuWhere = " del=0 and  code={0} ";
                skuEnt = new Entity("kc_itemSku", dbhelper).GetFirstByWhere(skuWhere, sellProductCode);
            }
            if (skuEnt==null)
            {
                //判断 眼中kc_itemSku表种 code（sku编码）是否被u用  
                if(HasKcItemSkuCodeUsed(sellProductCode,dbhelper))
                {
                    // A code already used by a live variant of the user's items is not reused.
                    // Returning null leaves this variant out of the caller's count.
                    return null;
                }
                skuEnt=new Entity("kc_itemSku",dbhelper);
                skuEnt["itemId"]=kcItemId;
                skuEnt["code"]=sellProductCode;
                // Only the current marketplace's column receives skuOnlineKey; unlike the item
                // row, 亚马逊 variants store the online key here.
                if(sysId == (int)SysInfoEnum.淘宝)
                {
                    skuEnt["taobaoCode"]=sellPropertyEnt["skuOnlineKey"];
                }
                else if(sysId == (int)SysInfoEnum.拍拍)
                {
                    skuEnt["ralsavelCode"] = sellPropertyEnt["skuOnlineKey"];
                }
                else if (sysId == (int)SysInfoEnum.亚马逊)
                {
                    skuEnt["amazonCode"] = sellPropertyEnt["skuOnlineKey"];
                }
                skuEnt["skuId"] = skuId;
                skuEnt["skuInfoName"]=sellPropertyEnt["skuName"];
                // A new variant's virtual stock, sale price and display name come from the variant
                // entity's own nums, price and skuName.
                skuEnt["virtureNums"] = sellPropertyEnt.GetDouble("nums");
                skuEnt["highestNums"] = 10000;
                skuEnt["lowestNums"] = 1;
                skuEnt["standardSalePrice"] = sellPropertyEnt.GetDouble("price");
                skuEnt["remark"] = "网店商品导入";
                skuEnt["modifytime"] = DateTime.Now;
                skuEnt["del"] = 0;
                skuEnt["lastSynchStockTime"] = DateTime.Now;
                skuEnt.Insert();
            }
            else
            {
                // An existing variant only gets its marketplace code refreshed; its stock and
                // price are not overwritten.
                if (sysId == (int)SysInfoEnum.淘宝)
                {
                    skuEnt["taobaoCode"] = sellPropertyEnt["skuOnlineKey"];
                }
                else if (sysId == (int)SysInfoEnum.拍拍)
                {
                    skuEnt["ralsavelCode"] = sellPropertyEnt["skuOnlineKey"];
                }
                else if (sysId == (int)SysInfoEnum.亚马逊)
                {
                    skuEnt["amazonCode"] = sellPropertyEnt["skuOnlineKey"];
                }
                skuEnt.UpdateByKey();
            }
            return skuEnt;
        }
        //判断kc_item的code是否被使用
        private bool HasKcItemCodeUsed(string code, IDbHelper dbhelper)
        {
            // An empty code counts as used, so it is treated as unavailable. Otherwise the code is
            // used when any live kc_item2 row of the current user carries it.
            if (string.IsNullOrEmpty(code))
            {
                return true;
            }
            string sql = "select count(*) from kc_item2 where del=0 and renrafenUserName={0} and code={1}";
            int iCount=DbUtil.GetIntBySql(dbhelper, sql, LoginOnLine.CurLoginUser.UserName, code);
            if (iCount > 0)
            {
                return true;
            }
            return false;
        }
        //判断kc_itemSku的code是否被使用
        private bool HasKcItemSkuCodeUsed(string code, IDbHelper dbhelper)
        {
            // Follows the same rule as HasKcItemCodeUsed, but for variants: an empty code counts
            // as used. Ownership is checked on the item row each variant is joined to.
            if (string.IsNullOrEmpty(code))
            {
                return true;
            }
            string sql = "select count(1) from kc_itemsku kis inner join kc_item2 ki on kis.itemId=ki.id where kis.del=0  and kis.code={0} and ki.renrafenUserName={1}";
            int iCount = DbUtil.GetIntBySql(dbhelper, sql, code, LoginOnLine.CurLoginUser.UserName);
            if (iCount > 0)
            {
                return true;
            }
            return false;
        }
        //获得商品卖的的规格
        private Entity GetSku(IDbHelper dbhelper,int kcItemId,Entity spItemEnt)
        {
            // With no source item, an empty, unsaved kc_sku entity is returned rather than null.
            // The same happens at the end for a marketplace without its own branch.
            if (spItemEnt == null)
            {
                return new Entity("kc_sku", dbhelper);
            }
            int sysId = spItemEnt.GetInt("sysId");
            // Only the first category row of the source item is used. Its sysSortId selects the
            // system category whose sell properties define the specification.
            string sql = "select top (1) sysSortId from sp_sysSort where itemId=" + spItemEnt.GetInt("id");
            int sysSortId = DbUtil.GetIntBySql(dbhelper, sql);
            if (sysId == (int)SysInfoEnum.淘宝)
            {
                return GetTaobaoSku(dbhelper,kcItemId,sysSortId);
            }
            else if (sysId == (int)SysInfoEnum.拍拍)
            {
                return GetRalsavelSku(dbhelper,kcItemId, sysSortId,spItemEnt.GetInt("id"));
            }
            else if (sysId == (int)SysInfoEnum.亚马逊)
            {
                return GetAmazonSku(dbhelper, kcItemId, sysSortId, spItemEnt.GetInt("id"));
            }
            return new Entity("kc_sku", dbhelper);
        }
        //淘宝转过来的sku
        private Entity GetTaobaoSku(IDbHelper dbhelper,int kcItemId,int sysSortId)
        {
            //判断商品是否存在
            Entity skuEnt=new Entity("kc_sku",dbhelper).GetFirstByWhere("itemId="+kcItemId);
            //淘宝商品 如果属性与商品属性不符则添加规格
            if (skuEnt==null)
            {
                // An existing kc_sku for the item is returned unchanged. Only an item without one
                // gets a new specification, built from its category's level-1 sell properties.
                Entity sortEnt=new Entity("sys_sysSort",dbhelper).GetFirstByWhere("id={0}",sysSortId);
                string sql = "select id,name from sys_sysProperty where isSellPro=1 and levels=1 and sortId={0}  ";
                DataTable sellPropertyDt=DbUtil.FindDtBySql(dbhelper,sql, sysSortId);
                // When the category has no such properties, nothing is written and null is
                // returned.
                if (sellPropertyDt != null && sellPropertyDt.Rows.Count > 0)
                {
                    // The name joins the category path and name with >>. For example, path A>>B
                    // and name C give A>>B>>C, while an empty path gives just C.
                    string skuName = sortEnt.GetString("path");
                    if (string.IsNullOrEmpty(skuName))
                    {
                        skuName = sortEnt.GetString("name");
                    }
                    else
                    {
                        skuName = skuName  + ">>"+ sortEnt.GetString("name");
                    }              
                    skuEnt=new Entity("kc_sku",dbhelper);
                    skuEnt["itemId"]=kcItemId;
                    skuEnt["sysSortId"]=sysSortId;
                    skuEnt["name"]=skuName;
                    skuEnt["pyszm"]=NetShop.Common.Hz2Py.GetShouZhiMu(skuName);
                    skuEnt["renrafenUserName"]=LoginOnLine.CurLoginUser.UserName;
                    skuEnt["remark"]="网店商品导入";
                    skuEnt["modifytime"]=DateTime.Now;
                    // The specification is inserted first so that its id exists for the property
                    // and value rows. It is then updated with the joined property names as info.
                    skuEnt.Insert();
                    string skuInfo=AddSkuPropertyAndValue(dbhelper,skuEnt.GetInt("id"),sellPropertyDt);
                    skuEnt.DbHelper=dbhelper;
                    skuEnt["info"] = skuInfo;
                    skuEnt.UpdateByKey();                 
                }
            }
            return skuEnt;
        }
        //添加 淘宝商品的  属性规格值
        private string AddSkuPropertyAndValue(IDbHelper dbhelper,int skuId,DataTable sellPropertyDt)
        {
            // Copies each sell property row into kc_skuProperty under the given specification. All
            // of that property's system values go into kc_skuPropertyValue, linked through the new
            // property's id. Returns the property names joined by +, so Color and Size give
            // Color+Size; an empty table gives an empty string.
            string skuInfo=string.Empty;
            foreach (DataRow sellPropertyRow in sellPropertyDt.Rows)
            {
                Entity skuPropertyEnt = new Entity("kc_skuProperty", dbhelper);
                skuPropertyEnt["skuId"] = skuId;
                string sellPropertyName = DataConvert.ToString(sellPropertyRow["name"]);
                skuPropertyEnt["name"] = sellPropertyName;
                skuPropertyEnt["pyszm"] = NetShop.Common.Hz2Py.GetShouZhiMu(sellPropertyName);
                skuPropertyEnt["remark"] = "网店商品导入";
                skuPropertyEnt["modifytime"] =DateTime.Now;
                skuPropertyEnt.Insert();
                skuInfo = skuInfo + sellPropertyName + "+";
                //保存属性值
                string sql = "select id,name,value from sys_sysPropertyValue where  propertyId={0}";
                DataTable sellPropertyValueDt = DbUtil.FindDtBySql(dbhelper,sql, sellPropertyRow["id"]) ;
                
                if (sellPropertyValueDt != null)
                {
                    foreach (DataRow sellPropertyValueRow in sellPropertyValueDt.Rows)
                    {
                        Entity skuPropertyValueEnt = new Entity("kc_skuPropertyValue",dbhelper);
                        skuPropertyValueEnt["skuId"] = skuId;
                        skuPropertyValueEnt["skuPropertyId"] = skuPropertyEnt["id"];
                        string sellPropertyValueName = DataConvert.ToString(sellPropertyValueRow["name"]);
                        skuPropertyValueEnt["name"]=sellPropertyValueName;
                        skuPropertyValueEnt["pyszm"]=NetShop.Common.Hz2Py.GetShouZhiMu(sellPropertyValueName);
                        skuPropertyValueEnt["remark"] = "网店商品导入";
                        skuPropertyValueEnt["modifytime"] =DateTime.Now;
                        skuPropertyValueEnt.Insert();
                    }
                }
            }
            if (!string.IsNullOrEmpty(skuInfo))
            {
                skuInfo = skuInfo.Substring(0, skuInfo.Length - 1);//去掉 +
            }
            return skuInfo;
        }
        //拍拍转过来的sku
        private Entity GetRalsavelSku(IDbHelper dbhelper, int kcItemId, int sysSortId,int spItemId)
        {
           
                // Builds the info string the same way InportRalsavelSku stores it, with the custom
                // property names joined by +. This lets an earlier import of the same property set
                // be found and reused.
                string sql = "select p.id,p.customPropertyName from sp_customProperty p where  p.itemId={0}";
                DataTable customPropertyDt=DbUtil.FindDtBySql(dbhelper,sql, spItemId);
                string skuInfoName=string.Empty;
                if (customPropertyDt != null)
                {
                    foreach (DataRow customPropertyRow in customPropertyDt.Rows)
                    {
                        skuInfoName = skuInfoName + customPropertyRow["customPropertyName"].ToString()+"+";
                    }
                }
                if (skuInfoName.Length > 0)
                {
                    skuInfoName = skuInfoName.Substring(0, skuInfoName.Length - 1);
                }
                // The match is on user, item and info; any other set of property names leads to a
                // fresh import.
                Entity skuEnt=new Entity("kc_sku",dbhelper).GetFirstByWhere(" renrafenUserName={0} and itemId={1} and info={2}",LoginOnLine.CurLoginUser.UserName,kcItemId,skuInfoName);
                if (skuEnt == null)
                {
                    skuEnt = InportRalsavelSku(dbhelper,kcItemId,sysSortId,spItemId);                    
                }
                return skuEnt;
           
        }
        //导入拍拍规格数据
        private Entity InportRalsavelSku(IDbHelper dbhelper,int kcItemId,int sysSortId,int spItemId)
        {
            Entity skuEnt = null;
            // Returns null when the source item has no custom properties. Otherwise it creates one
            // kc_sku, with one kc_skuProperty per custom property and one kc_skuPropertyValue per
            // stored value.
            Entity sortEnt = new Entity("sys_sysSort", dbhelper).GetFirstByWhere("id={0}", sysSortId);
            string sql = "select p.id,p.customPropertyName from sp_customProperty p where  p.itemId={0}";
            DataTable customPropertyDt = DbUtil.FindDtBySql(dbhelper,sql, spItemId);
            if (customPropertyDt != null && customPropertyDt.Rows.Count>0)
            {
                //将商品属性插入到 kc_sku中 先判断 该 根目录分类下是否相同的spu
                sql = "select count(*) from kc_sku where renrafenUserName={0} and sysSortId={1}";
                // Counts the user's specifications already in this category to keep names
                // distinct. With 2 already present the new name ends in _3; with none it gets no
                // suffix.
                int skuNum= DbUtil.GetIntBySql(dbhelper, sql, LoginOnLine.CurLoginUser.UserName, sysSortId);
                string skuName = sortEnt.GetString("path");
                if (string.IsNullOrEmpty(skuName))
                {
                    skuName = sortEnt.GetString("name");
                }
                else
                {
                    skuName = skuName +">>"+ sortEnt.GetString("name");
                }
                if (skuNum > 0)
                {
                    skuName = skuName + "_" + (skuNum + 1);
                }
                skuEnt=new Entity("kc_sku",dbhelper);
                skuEnt["itemId"]=kcItemId;
                skuEnt["sysSortId"]=sysSortId;
                skuEnt["name"]=skuName;
                skuEnt["pyszm"]=NetShop.Common.Hz2Py.GetShouZhiMu(skuName);
                skuEnt["renrafenUserName"]=LoginOnLine.CurLoginUser.UserName;
                skuEnt["remark"]="网店商品导入";
                skuEnt["modifytime"]=DateTime.Now;
                skuEnt.Insert();
                string skuInfoName=string.Empty;
                foreach (DataRow customPropertyRow in customPropertyDt.Rows)
                {
                    Entity skuPropertyEnt=new Entity("kc_skuProperty",dbhelper);
                    skuPropertyEnt["skuId"] = skuEnt["id"];
                    string skuPropertyName = Renrafen.CommonUtil.DataConvert.ToString(customPropertyRow["customPropertyName"]);
                    skuPropertyEnt["name"] = skuPropertyName;
                    skuPropertyEnt["pyszm"] = NetShop.Common.Hz2Py.GetShouZhiMu(skuPropertyName);
                    skuPropertyEnt["remark"] = "网店商品导入";
                    skuPropertyEnt["modifytime"] =DateTime.Now;
                    skuPropertyEnt.Insert();
                    skuInfoName = skuInfoName + skuPropertyName + "+";
                    //保存属性值
                    sql = "select id,customPropertyValue from sp_customPropertyValue where  customPropertyId={0}";
                    DataTable customPropertyValueDt =DbUtil.FindDtBySql(dbhelper,sql, customPropertyRow["id"]) ; 
                    if (customPropertyValueDt != null)
                    {
                        foreach (DataRow customPropertyValueRow in customPropertyValueDt.Rows)
                        {
                            Entity skuPropertyValueEnt=new Entity("kc_skuPropertyValue",dbhelper);
                            skuPropertyValueEnt["skuId"] = skuEnt["id"];
                            skuPropertyValueEnt["skuPropertyId"] = skuPropertyEnt["id"];
                            string skuPropertyValueName = Renrafen.CommonUtil.DataConvert.ToString(customPropertyValueRow["customPropertyValue"]);
                            skuPropertyValueEnt["name"]=skuPropertyValueName;
                            skuPropertyValueEnt["pyszm"]=NetShop.Common.Hz2Py.GetShouZhiMu(skuPropertyValueName);
                            skuPropertyValueEnt["remark"] = "网店商品导入";
                            skuPropertyValueEnt["modifytime"] =DateTime.Now;
                            skuPropertyValueEnt.Insert();
                        }
                    }
                }
                // info is written only when at least one property name was collected. It holds the
                // names joined by +, the string GetRalsavelSku matches on.
                if (!string.IsNullOrEmpty(skuInfoName))
                {
                    skuInfoName = skuInfoName.Substring(0, skuInfoName.Length - 1);
                    skuEnt.DbHelper = dbhelper;
                    skuEnt["info"] = skuInfoName;
                    skuEnt.UpdateByKey();
                }
            }
            return skuEnt;
        }
        //亚马逊转过来的sku
        private Entity GetAmazonSku(IDbHelper dbhelper, int kcItemId, int sysSortId, int spItemId)
        {
            //判断商品是否存在
            Entity skuEnt = new Entity("kc_sku", dbhelper).GetFirstByWhere("itemId=" + kcItemId);
            //亚马逊商品 如果属性与商品属性不符则添加规格
            if (skuEnt == null)
            {
                // Each missing piece below makes the method return null without writing anything:
                // the category, a level-1 sell property of it, the item's value for that property,
                // or child properties under that value.
                Entity sortEnt = new Entity("sys_sysSort", dbhelper).GetFirstByWhere("id={0}", sysSortId);
                if (sortEnt == null)
                {
                    return skuEnt;
                }
                // Only the first level-1 sell property of the category is considered, and an id of
                // 0 is taken to mean that none exists.
                string sql = "select top(1) id from sys_sysProperty where levels=1 and isSellPro=1 and sortId=" + sysSortId;
                int sellPropertyId = DbUtil.GetIntBySql(dbhelper, sql);
                if (sellPropertyId == 0)
                {
                    return skuEnt;
                }
                Entity itemPropertyEnt = new Entity("sp_property").GetFirstByWhere("itemId=" + spItemId + " and propertyId=" + sellPropertyId);
                if (itemPropertyEnt == null)
                {
                    return skuEnt;
                }
                // The specification's properties are the system properties nested under that sell
                // property whose parentPropertyValue equals the value the source item stored for
                // it.
                sql = "select id,name from sys_sysProperty where  parentPropertyValue={0} and parentId={1}";
                DataTable sellPropertyDt = DbUtil.FindDtBySql(dbhelper, sql, itemPropertyEnt["value"], sellPropertyId);
               
                if (sellPropertyDt == null || sellPropertyDt.Rows.Count<=0)
                {
                    return skuEnt;
                }
                string skuName = sortEnt.GetString("path");
                if (string.IsNullOrEmpty(skuName))
                {
                    skuName = sortEnt.GetString("name");
                }
                else
                {
                    skuName = skuName + ">>" + sortEnt.GetString("name");
                }              
                skuEnt = new Entity("kc_sku",dbhelper);
                skuEnt["itemId"] = kcItemId;
                skuEnt["sysSortId"] = sysSortId;
                skuEnt["name"] = skuName;
                skuEnt["pyszm"] = NetShop.Common.Hz2Py.GetShouZhiMu(skuName);
                skuEnt["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                skuEnt["remark"] = "网店商品导入";
                skuEnt["modifytime"] = DateTime.Now;
                skuEnt.Insert();
                // As for 淘宝, the row is inserted before its properties so that their skuId can be
                // set, and is then updated with info.
                string skuInfo = AddSkuPropertyAndValue(dbhelper, skuEnt.GetInt("id"), sellPropertyDt);
                skuEnt["info"] = skuInfo;
                skuEnt.UpdateByKey();
            }
            return skuEnt;
        }
        //判断SKu的属性 是否存在 没有就添加 （通过sku属性保存的值 来 添加sku） 
        private void CheckSkuPropertyAndValue(int skuId, string propertyName, string propertyValue, IDbHelper dbhelper)
        {
            // Ensures a property with this name, and a value with this name under it, exist for
            // the specification, adding whichever is missing. At most five properties are kept.
            // When five exist and the name is new, the method returns without adding the property
            // or its value.
            Entity skuPropertyEnt = new Entity("kc_skuProperty",dbhelper).GetFirstByWhere("skuId={0} and name={1}", skuId, propertyName);
            if (skuPropertyEnt == null)
            {
                //添加sku的属性 暂时no能超过五个sku属性
                string sql = "select count(*) from kc_skuProperty where skuId=" + skuId;
                int iNum= DbUtil.GetIntBySql(dbhelper,sql);
                if (iNum >= 5)
                {
                    return;
                }
                skuPropertyEnt = new Entity("kc_skuProperty",dbhelper);
                skuPropertyEnt["skuId"] = skuId;
                skuPropertyEnt["name"] = propertyName;
                skuPropertyEnt["pyszm"] = NetShop.Common.Hz2Py.GetShouZhiMu(propertyName);
                skuPropertyEnt["remark"] = "网店商品导入";
                skuPropertyEnt["modifytime"] = DateTime.Now;
                skuPropertyEnt.Insert();
            }
            // The value is matched within the found or newly added property, so the same value
            // name can exist under different properties.
            Entity skuPropertyValueEnt = new Entity("kc_skuPropertyValue",dbhelper).GetFirstByWhere("skuPropertyId={0} and name={1}", skuPropertyEnt["id"], propertyValue);
            if (skuPropertyValueEnt == null)
            {
                skuPropertyValueEnt = new Entity("kc_skuPropertyValue",dbhelper);
                skuPropertyValueEnt["skuId"] = skuId;
                skuPropertyValueEnt["skuPropertyId"] = skuPropertyEnt["id"];
                skuPropertyValueEnt["name"] = propertyValue;
                skuPropertyValueEnt["pyszm"] = NetShop.Common.Hz2Py.GetShouZhiMu(propertyValue);
                skuPropertyValueEnt["remark"] = "网店商品导入";
                skuPropertyValueEnt["modifytime"] = DateTime.Now;
                skuPropertyValueEnt.Insert();
            }
        }
    }
}
