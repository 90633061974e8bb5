/*
 * Converts one collected sp item into a cp_item product, along with its cp_pic and cp_sellproPic
 * rows. It reads the item's properties, pictures, content and category mapping by itemId, and
 * folds the property values into the props, binds, saleProps and customerProps strings. It then
 * updates an existing cp_item with the same code, category and shop, skips the item, or inserts a
 * new product and its picture rows. It returns the product id, or 0 when the item is skipped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using Renrafen.CommonUtil;
using System.Text.RegularExpressions;
using System.Web;
using NetShopEngine;

namespace NetShop.Synch
{
    public class GenerateTmallProduct
    {
        public int GenerateTmallProductByTaobaoSpEntity(Entity entity)
        {
            int spid = DataConvert.ToInt(entity["id"]);
             IList<Entity> spPropertys= new Entity("sp_property").FindByWhere("itemId=" + spid);
            new Entity("sp_sellproperty").FindByWhere("itemId = " + spid);
            
          
            
            IList<Entity> picEntitys = new Entity("sp_pictures").FindByWhere("itemId = "+spid);
            IList<Entity> sellItemContentEntitys = new Entity("sp_itemContent").FindByWhere("itemId =" + spid);
          
            IList<Entity> sysSortMapEntintys = new Entity("sp_sysSort").FindByWhere("itemId = " + spid);
            string sysSortKey=string.Empty;
            string sysSortName=string.Empty;
            // Only the first category mapping is used; with none, the category key and name stay
            // empty strings.
            if (sysSortMapEntintys != null && sysSortMapEntintys.Count > 0)
            {
                int sysSortId = sysSortMapEntintys[0].GetInt("sysSortId");
                Entity sysSortEntity = new Entity("sys_sysSort").FindByKey(sysSortId);
                sysSortKey = sysSortEntity.GetString("keys");
                sysSortName = sysSortEntity.GetString("name");
            }

            string desc = string.Empty;

            if (sellItemContentEntitys!=null&&sellItemContentEntitys.Count>0)
            {
                desc = sellItemContentEntitys[0].GetString("content");
               
            }

            Entity cpEntity = new Entity("cp_item");
            cpEntity["name"]=entity["name"];
            cpEntity["price"] = entity["price"];
            cpEntity["shopId"] = entity["shopId"];
            cpEntity["sysId"] = entity["sysId"];
            cpEntity["createdDate"] = DateTime.Now;
            cpEntity["del"] = 0;
            cpEntity["status"] = (int)ShelvesStatus.UnShelves;
            cpEntity["state"] = (int)EntityState.New;
            cpEntity["desc"] = desc;
            // sysSortId receives the category's keys string, not the mapping's numeric id, and the
            // duplicate check below reads it back with GetInt.
            cpEntity["sysSortId"] = sysSortKey;
            cpEntity["sysSortName"] = sysSortName;
            IList<Entity> cpPics = new List<Entity>();
            //添加图片
            foreach (Entity p in picEntitys)
            {
                // A picture with index 0 becomes the main picUrl, and a later index-0 row
                // overwrites an earlier one. All other pictures become cp_pic rows, held back
                // until the product id is known.
                if (p.GetInt("picIndex") == 0)
                {
                    cpEntity["picUrl"] = p.GetString("localPath");
                }
                else
                {
                    Entity picEntity = new Entity("cp_pic");
                    picEntity["picindex"] = p.GetInt("picIndex");
                    picEntity["url"] = p.GetString("localPath");
                    picEntity["modifyDate"] = DateTime.Now;
                    cpPics.Add(picEntity);
                }
            }

            //添加宝贝属性


            string bindsKey = string.Empty;
            string proKey = string.Empty;
            string saleProKey = string.Empty;
            string code = string.Empty;
            string buildProKeys = string.Empty;
            // exitColor is set by a Property value containing ':-1' and cleared only by the
            // no-colon Property branches further down. If it is still set after the loop, no new
            // product is inserted.
            bool exitColor = false;

            // isAddNew turns false once any Property value containing ':' lacks ':-1'. After that
            // the item can still update an existing product but is never inserted.
            bool isAddNew = true;

            IList<Entity> sellPosItems = new List<Entity>();

            foreach (Entity entity1 in spPropertys)
            {
                // isSellPro 0 marks an ordinary property; any other value is a sale property,
                // handled in the else branch.
                if (entity1.GetInt("isSellPro") == 0)
                {
                    Entity taobaoPropEntity = new Entity("sys_sysProperty").FindByKey(entity1.GetInt("propertyId"));

                    // For Property-type entries, names containing 品牌 are checked first. A value
                    // with ':' goes straight into props, and a child property (parentId > 0) is
                    // appended to customerProps as ';keys:value'. Both cases skip the rest of the
                    // loop body.
                    if (taobaoPropEntity.GetInt("propertyType") == (int)TanoSysPropertyType.Property)
                    {
                        //判断是否是品牌类别的属性值
                        if (taobaoPropEntity.GetString("name").Contains("品牌") && entity1.GetString("value").Contains(":"))
                        {
                            string tt = entity1.GetString("name");
                            proKey += entity1.GetString("value") + ";";
                            continue;
                        }

                        if (taobaoPropEntity.GetString("name").Contains("品牌") && taobaoPropEntity.GetInt("parentId") > 0)
                        {
                            string tt = entity1.GetString("value");
                            buildProKeys += ";" + taobaoPropEntity.GetString("keys") + ":" + entity1.GetString("value");
                            continue;
                        }

                        // code takes the value of every remaining Property entry, so the last one
                        // processed becomes the product code used in the duplicate check.
                        code = entity1.GetString("value");
                        if (entity1.GetString("value").Contains(":"))
                        {
                            proKey += entity1.GetString("value") + ";";
                            if (entity1.GetString("value").Contains(":-1"))
                            {
                                exitColor = true;

                            }
                            else
                            {
                                isAddNew = false;
                            }
                        }
                        else
                        {
                            // Values without ':' are appended as ';keys:value', except under a
                            // parent whose name contains 品牌, where ':' joins them instead. For
                            // example, keys 20000 with value abc adds ';20000:abc'.
                            if (taobaoPropEntity.GetInt("parentId") == 0)//没有父类
                            {
                                if (exitColor)
                                {
                                    buildProKeys += ";" + taobaoPropEntity.GetString("keys") + ":" + entity1.GetString("value");
                                    exitColor = false;
                                }
                                else
                                {
                                    buildProKeys += ";" + taobaoPropEntity.GetString("keys") + ":" + entity1.GetString("value");
                                }
                            }
                            else if (taobaoPropEntity.GetString("parentName").IndexOf("品牌") >= 0)
                            {
                                if (exitColor)
                                {
                                    buildProKeys += ":" + taobaoPropEntity.GetString("keys") + ":" + entity1.GetString("value");
                                    exitColor = false;
                                }
                                else
                                {
                                    buildProKeys += ":" + taobaoPropEntity.GetString("keys") + ":" + entity1.GetString("value");
                                }
                            }
                            else
                            {
                                if (exitColor)
                                {
                                    buildProKeys += ";" + taobaoPropEntity.GetString("keys") + ":" + entity1.GetString("value");
                                    exitColor = false;
                                }
                                else
                                {
                                    buildProKeys += ";" + taobaoPropEntity.GetString("keys") + ":" + entity1.GetString("value");
                                }
                            }

                        }
                    }
                    else
                    {
                        // For non-Property types, values that already contain ':' go to binds, and
                        // bare values go to customerProps as ';keys:value'.
                        if (entity1.GetString("value").Contains(":"))
                        {
                            bindsKey += entity1.GetString("value") + ";";
                        }
                        else
                        {
                            buildProKeys += ";" + taobaoPropEntity.GetString("keys") + ":" + entity1.GetString("value");
                        }

                    }
                }
                else
                {
                    string value = entity1.GetString("value");
                    //替换本地
                    bool isFileUrl = Regex.IsMatch(HttpUtility.UrlDecode(value), @"[a-zA-Z]\:\\.*");
                    if (!isFileUrl && value.Contains(":"))
                    {
                        // The Contains test runs against the whole accumulated string, so a value
                        // already present, even inside a longer pair, is not added again.
                        if (!saleProKey.Contains(value))
                        {
                            saleProKey = saleProKey + value + ';';
                        }

                    }
                    else if (isFileUrl)
                    {
                        Entity cpSellProEntity = new Entity("cp_sellproPic");
                        Entity sysPropEntity = new Entity("sys_sysProperty").FindByKey(entity1.GetInt("propertyId"));
                        
                        cpSellProEntity["shopId"] = entity["shopId"];
                        cpSellProEntity["sysId"] = entity["sysId"];
                        cpSellProEntity["pic"] = value;
                        if (sysPropEntity != null)
                        {
                            // props is set only when the property row is found; otherwise the
                            // picture row is kept without it.
                            cpSellProEntity["props"] = sysPropEntity.GetString("parentPropertyValue");
                        }
                        sellPosItems.Add(cpSellProEntity);
                    }
                }

            }
            cpEntity["code"] = code;
            cpEntity["props"] = proKey.TrimEnd(';');
            cpEntity["binds"] = bindsKey.TrimEnd(';');
            cpEntity["saleProps"] = saleProKey.TrimEnd(';');
            // Trim(';') removes separators at both ends before Trim(':') runs. For example,
            // ';20000:abc;1627:red' becomes '20000:abc;1627:red', and a leading ':' from the
            // brand-parent case is also removed.
            cpEntity["customerProps"] = buildProKeys.Trim(';').Trim(':');

            //是否已经导入
            Entity sysEntity = new Entity("cp_item");

            // A product counts as already imported when code, sysSortId and shopId all match;
            // quotes in code are doubled for the SQL literal.
            IList<Entity> checkCheckEntitys = sysEntity.FindByWhere("code='" + (code ?? string.Empty).Replace("'", "''") + "' and sysSortId=" + cpEntity.GetInt("sysSortId")+" and shopId ="+cpEntity.GetInt("shopId"));
            if (checkCheckEntitys != null && checkCheckEntitys.Count > 0)
            {
                // An existing row in the UnOperated state is left untouched and 0 is returned. Any
                // other existing row is overwritten by key with the newly built fields and its id
                // is returned, without writing any picture rows.
                if (checkCheckEntitys[0].GetInt("state") == (int)NetShop.EntityState.UnOperated)
                {
                    return 0;
                }
                cpEntity["id"] = checkCheckEntitys[0].GetInt("id");
                cpEntity.UpdateByKey();
                return checkCheckEntitys[0].GetInt("id");
            }

            // A new insert needs isAddNew to still be true and exitColor to be cleared; otherwise
            // 0 is returned and nothing is written.
            if (!isAddNew)
            {
                return 0;
            }


            if (exitColor)
            {
                return 0;
            }

           
        

            // The id is read back after Insert. Picture and sale-picture rows are inserted only
            // when it is positive, each linked through cpitemid.
            cpEntity.Insert();
            int itemId = cpEntity.GetInt("id");
            
            if (itemId > 0)
            {
                foreach (Entity picEntity  in cpPics)
                {
                    picEntity["cpitemid"] = itemId;
                    picEntity.Insert();
                }

                foreach (Entity p in sellPosItems)
                {
                    p["cpitemid"] = itemId;
                    p.Insert();
                }
               
            }
            return cpEntity.GetInt("id");
        }

    }
}
