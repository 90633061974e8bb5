/*
 * Loads, saves and translates the basic properties of a product item. The values live in a
 * ProBrowserUC control, and every read and write of them goes through `ctr`. Writing values into
 * the control is put off until the control reports that it has finished loading. Until then the
 * values wait as a pending list, which is applied when the control raises InitBasicPro. Saving
 * replaces the item's rows in one of two property tables. Values from an operation with a
 * different sysId are mapped through the product-property relation table and matching value names.
 */
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Common;
using NetShopEngine;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Text.RegularExpressions;
using System.IO;


namespace NetShop.Client
{
    /// <summary>
    /// Base class for each system's property handling; subclasses supply Check and may override the
    /// virtual steps.
    /// </summary>
    public abstract class BaseProOperation
    {
        /// <summary>
        /// Control that shows the properties and holds their current values; reading, validating
        /// and initializing all go through it.
        /// </summary>
        protected ProBrowserUC ctr;
        /// <summary>
        /// This operation's system id, used to filter saved rows and as the target system when
        /// translating.
        /// </summary>
        protected int sysId;
        /// <summary>
        /// Pending list waiting for the control to load; non-null only between
        /// InitializeBasicProSync and the list being applied.
        /// </summary>
        private List<ProductProItem> lstInitializingBasicPro;

        public int SysId
        {
            get { return sysId; }
        }
        /// <summary>
        /// Returns null when nothing is pending, so callers fall back to the control's current
        /// values.
        /// </summary>
        public List<ProductProItem> GetInitializingBasicPro()
        {
            return lstInitializingBasicPro;
        }
        public abstract string Check(string splitChar, decimal price, string isCheckNew);
        /// <summary>
        /// Keeps the list as pending and subscribes a handler that applies it when the control
        /// raises InitBasicPro; each call adds one more handler.
        /// </summary>
        public virtual void InitializeBasicProSync(List<ProductProItem> list)
        {
            lstInitializingBasicPro = list;
            ctr.InitBasicPro += delegate()
            {
                InitializeBasicPro(list);

            };
        }
        /// <summary>
        /// Clearing the pending list after applying it makes GetInitializingBasicPro return null
        /// from then on.
        /// </summary>
        protected virtual void InitializeBasicPro(List<ProductProItem> list)
        {
            ctr.IntialBasicProperty(list);
            lstInitializingBasicPro = null;
        }
        /// <summary>
        /// By default only basic properties are saved; overrides can save more through the same
        /// helper.
        /// </summary>
        public virtual void SaveProperties(IDbHelper dbHelper, bool isTmp, int shopId, int itemId)
        {
            SaveBasicProperties(dbHelper, isTmp, shopId, itemId);
        }
        /// <summary>
        /// Queries the keys of each item's property in turn and returns the URL-decoded value of
        /// the first one whose keys equal "Brand"; null if the list is null or nothing matches.
        /// </summary>
        public string GetBrand()
        {
            List<ProductProItem> lstProductPro = GetBasicProperties();
            if (lstProductPro == null)
            {
                return null;
            }
            string keys, brand;
            foreach (ProductProItem item in lstProductPro)
            {
                keys = DbUtil.GetStringBySql("select keys from sys_sysProperty where id={0}", item.PropertyId);
                if (keys == "Brand")
                {
                    brand = HttpUtility.UrlDecode(item.Value);
                    return brand;
                }
            }
            return null;
        }
        public virtual List<ProductProItem> GetBasicProperties()
        {
            return ctr.GetBasicProperties();
        }
        public virtual void Request(string url)
        {
            ctr.Request(url);
        }
        protected virtual string ValidateProperties()
        {
            return ctr.ValidateProperties();
        }
        /// <summary>
        /// Chooses mb_property when isTmp is true and sp_property otherwise, deletes the item's old
        /// rows for this system, then inserts one row per property.
        /// </summary>
        protected void SaveBasicProperties(IDbHelper dbHelper, bool isTmp, int shopId, int itemId)
        {
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_property";
            }
            else
            {
                tableName = "sp_property";
            }
            List<ProductProItem> lstPro = GetBasicProperties();
            // Rows with isSellPro = 1 survive the delete; only rows with other or null isSellPro
            // values are replaced.
            string strWhere = string.Format("itemId={0} and sysId={1} and (isSellPro<>1 or isSellPro is null)", itemId, sysId);
            Entity en = new Entity(tableName, dbHelper);
            en.DeleteByWhere(strWhere);
            // The delete has already run, so a null list leaves the item with no basic property
            // rows in this system.
            if (lstPro == null)
            {
                return;

            }

            string keys = string.Empty;
            string propertyVal;
            string relPath;
            bool isImgUrl;
            string targetDirectory;
            foreach (ProductProItem item in lstPro)
            {
                //价格及目录信息不用保存
                if (item.Name == "*价格*")
                {
                    // Price and catalog entries are skipped only when their PropertyId is 0; with
                    // a real id they are saved like any other.
                    if (item.PropertyId == 0)
                    {
                        continue;
                    }
                }
                if (item.Name == "*目录*")
                {
                    if (item.PropertyId == 0)
                    {
                        continue;
                    }
                }
                propertyVal = HttpUtility.UrlDecode(item.Value);
                relPath = "";
                // The pattern is not anchored, so any text containing a drive letter, colon and
                // backslash, such as C:\pics\a.jpg, counts as a local path if it is also an image.
                isImgUrl = Regex.IsMatch(propertyVal, @"[a-zA-Z]\:\\.*") && FileUtil.IsImage(propertyVal);
                if (isImgUrl && FileUtil.IsImage(propertyVal))
                {
                    string basedir = AppConfig.CurrentDomainDirectory;
                    // Copies go under pic\yyyy\MM\dd\ below the application directory, using
                    // today's date; the folder is created first.
                    string relDir = @"pic\" + DateTime.Today.ToString("yyyy") + @"\" + DateTime.Today.ToString("MM") + @"\" + DateTime.Today.ToString("dd") + @"\";
                    FileUtil.CreatDir(basedir + relDir); 
                    // Gives the copy a new file name but keeps the original extension, for example
                    // pic\yyyy\MM\dd\<new name>.jpg.
                    relDir = relDir + FileUtil.GetNewFileName() + "." + FileUtil.GetFileExt(propertyVal);
                    targetDirectory = basedir + relDir;
                    relPath = relDir;
                    // The copy happens before the insert, so if File.Copy throws, no row is
                    // written for this item and the loop ends.
                    File.Copy(propertyVal,targetDirectory);
                }
                // The looked-up keys are stored with the row as propertyKeys.
                keys = DbUtil.GetStringBySql("select keys from sys_sysProperty where id={0}", item.PropertyId);
                en = new Entity(tableName, dbHelper);
                en["itemId"] = itemId;
                en["shopId"] = shopId;
                en["propertyId"] = item.PropertyId;
                // For a local image path, both name and value hold the relative path of the copy instead
                // of the decoded text.
                en["name"] = isImgUrl ? relPath : HttpUtility.UrlDecode(item.Name);
                en["sysId"] = sysId;
                en["value"] = isImgUrl ? relPath : HttpUtility.UrlDecode(item.Value);
                en["propertyKeys"] = keys;
                en["modifyTime"] = DateTime.Now;
                en.Insert();


            }
        }
        /// <summary>
        /// Groups values by PropertyId as a string key, keeping duplicates in order;
        /// (5,"a"),(5,"b"),(7,"c") gives {"5":["a","b"],"7":["c"]}. Returns an empty dictionary
        /// when there are no properties.
        /// </summary>
        public virtual Dictionary<string, List<string>> GetValuedProperty()
        {
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
            List<ProductProItem> lstProductPro = GetBasicProperties();
            if (lstProductPro != null)
            {
                foreach (ProductProItem item in lstProductPro)
                {
                    if (dic.ContainsKey(item.PropertyId.ToString()))
                    {
                        dic[item.PropertyId.ToString()].Add(item.Value);
                    }
                    else
                    {
                        dic[item.PropertyId.ToString()] = new List<string>();
                        dic[item.PropertyId.ToString()].Add(item.Value);
                    }
                }
            }
            return dic;
        }
        /// <summary>
        /// With the same sysId, values are copied as they are; otherwise they are mapped through
        /// TranSysProperty. The two sort ids only feed IN clauses there, so their order does not
        /// matter.
        /// </summary>
        public virtual void TranslatePropertyFromOther(BaseProOperation other, int sourceSortId, int targetSortId)
        {
            if (this.sysId == other.SysId)
            {
                string valuedStr = "";
                // The other operation's pending list comes first, since its control may not have
                // loaded its values yet.
                List<ProductProItem> lstProductPro = other.GetInitializingBasicPro();
                if (lstProductPro == null)
                {
                    lstProductPro = other.GetBasicProperties();
                }
                if (lstProductPro == null)
                {
                    return;
                }
                foreach (ProductProItem item in lstProductPro)
                {
                    valuedStr += item.PropertyId.ToString().Replace("_" + item.Value, "") + "|";
                }
                // If this control has not finished loading, applying now would be lost, so the
                // list is deferred to the InitBasicPro event.
                if (ctr.ReadyState != IfacesEnumsStructsClasses.tagREADYSTATE.READYSTATE_COMPLETE)
                {
                    InitializeBasicProSync(lstProductPro);
                }
                else
                {
                    InitializeBasicPro(lstProductPro);
                }

            }
            else
            {
                Dictionary<string, List<string>> dic = TranSysProperty(null, other.GetValuedProperty(), other.sysId, targetSortId, sourceSortId);
                InitializeBasicPro(dic);
            }

        }
        /// <summary>
        /// Flattens a translated dictionary into items, then applies them now or defers them,
        /// depending on the control's ready state.
        /// </summary>
        public void InitializeBasicPro(Dictionary<string, List<string>> transDictionary)
        {
            List<ProductProItem> lstPro = TransDictionaryToProItemList(transDictionary);
            if (ctr.ReadyState != IfacesEnumsStructsClasses.tagREADYSTATE.READYSTATE_COMPLETE)
            {
                InitializeBasicProSync(lstPro);
            }
            else
            {
                InitializeBasicPro(lstPro);
            }
        }
        /// <summary>
        /// Each value becomes its own item; {"5":["a","b"]} gives two items with PropertyId 5.
        /// int.Parse throws on a key that is not a number.
        /// </summary>
        private List<ProductProItem> TransDictionaryToProItemList(Dictionary<string, List<string>> dic)
        {
            List<ProductProItem> lst = new List<ProductProItem>();
            ProductProItem proItem;
            foreach (KeyValuePair<string, List<string>> item in dic)
            {
                foreach (string value in item.Value)
                {
                    proItem = new ProductProItem();
                    proItem.PropertyId = int.Parse(item.Key);
                    proItem.Value = value;
                    lst.Add(proItem);
                }
            }
            return lst;
        }
        /// <summary>
        /// For each source property, follows a relation row to its product property, then finds the
        /// relation row for this.sysId to get the target property. Each selected value is matched
        /// to its name, and every target value whose name contains that name, or is contained by
        /// it, is collected. For example, source value "3" named "Red" maps to target values named
        /// "Red" and "Dark Red" under one key.
        /// </summary>
        public Dictionary<string, List<string>> TranSysProperty(IDbHelper dbHelper, Dictionary<string, List<string>> sourceProDic, int sourceSysId, int desSysSortId, int sourceSysSortId)
        {
            string sysProId = "0";
            string name = null;
            string value = null;
            string prdProId = "0";
            string aimSysProId = "0";
            string aimTempName = null;
            string aimTemValue = null;
            string sql = null;
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
            // Relation and value rows are loaded once for both sort ids, and the loop filters them
            // in memory with DataTable.Select.
            sql = string.Format("select prdProId, sysProId,sysId from sys_prdPropertyRel where del=0 and sysSortId  in({0},{1})", desSysSortId, sourceSysSortId);
            DataTable dtRel = DbUtil.FindDtBySql(dbHelper, sql);

            DataRow[] drRels = null;
            DataRow[] drTarRel = null;
            sql = string.Format("select sysId,propertyId,name,value from sys_sysPropertyValue where del=0 and sortId in({0},{1})", desSysSortId, sourceSysSortId);
            DataTable dtValue = DbUtil.FindDtBySql(dbHelper, sql);
            DataRow[] drSources = null;
            foreach (KeyValuePair<string, List<string>> item in sourceProDic)
            {
                sysProId = item.Key;
                if (string.IsNullOrEmpty(sysProId))
                {
                    continue;
                }
                // sysProId 系统属性Id
                // item.Value   选定的属性值
                drRels = dtRel.Select("sysProId=" + sysProId);
                if (drRels.Length > 0)
                {
                    foreach (DataRow dr in drRels)
                    {
                        prdProId = dr["prdProId"].ToString();
                        // this.sysId is the destination system; a product property with no
                        // relation row for it is not carried over.
                        drTarRel = dtRel.Select("prdProId=" + prdProId + " and sysId=" + sysId);
                        if (drTarRel.Length > 0)
                        {
                            aimSysProId = drTarRel[0]["sysProId"].ToString();
                            foreach (string value1 in item.Value)
                            {
                                // Doubling single quotes lets the value sit inside the quoted
                                // literal of the Select filter.
                                value = value1.Replace("'", "''");
                                // A selected value with no row in the source property's value list
                                // is dropped.
                                drSources = dtValue.Select("propertyId=" + sysProId + " and value='" + value + "'");
                                if (drSources.Length > 0)
                                {
                                    name = drSources[0]["name"].ToString().Trim();
                                    drSources = dtValue.Select("propertyId=" + aimSysProId);
                                    foreach (DataRow drSource in drSources)
                                    {
                                        aimTempName = drSource["name"].ToString().Trim();
                                        // String.IndexOf with an empty string returns 0, so an
                                        // empty name on either side matches every target value.
                                        if (aimTempName.IndexOf(name) >= 0 || name.IndexOf(aimTempName) >= 0)
                                        {
                                            aimTemValue = drSource["value"].ToString();
                                            // Values are not de-duplicated, so one target value
                                            // can be added more than once.
                                            if (dic.ContainsKey(aimSysProId))
                                            {
                                                dic[aimSysProId].Add(aimTemValue);
                                            }
                                            else
                                            {
                                                dic.Add(aimSysProId, new List<string>());
                                                dic[aimSysProId].Add(aimTemValue);
                                            }
                                        }
                                    }

                                }

                            }
                            // Only the first relation that has a counterpart in this system is
                            // used, even when none of its values matched.
                            break;
                        }
                    }
                }
            }
            return dic;


        }


    }
}
