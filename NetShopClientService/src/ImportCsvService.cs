/*
 * Writes uploaded product data into the local sp_* item tables and answers lookups against the
 * sys_* sort, property, enum, address and shop tables by system, sort key or id. Most write
 * methods take a caller-supplied IDbHelper and insert one Entity each. Most of them log exceptions
 * through ExceptionLog and swallow them, while the DeleteOldShopData overloads log and rethrow.
 * Both AddNewSort overloads first record the item's main sort, then resolve the matching prdsortId
 * through sys_prdSortRel, and then hand both ids to the shared property downloader. String
 * arguments placed inside quoted SQL literals pass through EscapeSql, and string ids pass through
 * ToSqlId.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DataUtil;
using System.Collections;
using Renrafen.CommonUtil;
using NetShopEngine;
using System.IO;
using System.Data.Odbc;
using System.IO.IsolatedStorage;
namespace NetShop.Client.Service
{
    //搜易通上传数据时，对属性的下载。当上传的数据中含有未下载的属性数据时，便有该类完成。

    public class ImportCsvService:BaseService
    {
        private const string RENRAFEN_DATA_PWD = "";
        /// <summary>
        /// The AddNewSort overloads share this single downloader instance to fetch property info
        /// and relations for a matched sort.
        /// </summary>
        NetShop.OperateUtil.PropertyAndValueDownload prodpertyDownloader = new NetShop.OperateUtil.PropertyAndValueDownload();
        public DataTable dtPropertyValue = new DataTable();
        public DataTable dtProperty = new DataTable();
        //以键取类目ID。
        private DataTable tbSysSort = null;

        /// <summary>
        /// Doubles every single quote so the text can sit inside a '...' literal, both in SQL and
        /// in DataTable.Select filters. For example, O'Neil becomes O''Neil. A null value is
        /// returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses a string id to long with the invariant culture before it is spliced into SQL
        /// unquoted. Leading and trailing whitespace and a sign are accepted, so " 42" gives 42.
        /// Text such as "1.5" or "abc" throws, and the calling methods catch, log and return their
        /// default.
        /// </summary>
        private static long ToSqlId(string value)
        {
            return long.Parse(value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Looks up the sort row whose keys match, inserts an sp_sysSort row for the item, and
        /// triggers the property download for that sort. It returns the sort id as a string, or ""
        /// when no row matches or any step throws.
        /// </summary>
        public string AddNewSort(IDbHelper helper, int sysId, int productId, int shopId, string keys)
        {
            try
            {
                // The sys_sysSort table is loaded once per instance with the sysId of the first
                // call. Later calls reuse that cached table whatever sysId they pass.
                if (tbSysSort == null)
                {
                    tbSysSort = DbUtil.FindDtBySql("select id,name,path,keys from sys_sysSort where del=0 and sysId=" + sysId);
                }
                // When several rows share the same keys, only drs[0] is used below.
                DataRow[] drs = tbSysSort.Select("keys='" + EscapeSql(keys) + "'");
                if (drs.Length == 0) return "";


                // The sort name and path are copied from the cached row, and modifyTime is set to
                // the local current time.
                Entity en = new Entity("sp_sysSort", helper);
                en["itemId"] = productId;
                en["shopId"] = shopId;
                en["sysId"] = sysId;
                en["sysSortId"] = drs[0]["id"].ToString();
                en["sysSortName"] = drs[0]["name"].ToString();
                en["sysSortPath"] = drs[0]["path"].ToString();
                en["modifyTime"] = DateTime.Now;
                en.Insert();

                //取得漠河类目
                string sqlprodctsort = "select top (1) prdsortId from sys_prdSortRel where sysId= " + sysId + " and prdSysSortid=" + drs[0]["id"].ToString() + " and del=0";
                // Maps the system sort id to its prdsortId through sys_prdSortRel, taking the
                // first non-deleted relation, before the property download needs it.
                int prdsortId = DbUtil.GetIntBySql(sqlprodctsort);
                #region 属性下载。
                new NetShop.OperateUtil.PropertyAndValueDownload();
                // The download runs after the sp_sysSort insert. An exception here is caught
                // below, so "" is returned even though the insert already ran.
                prodpertyDownloader.DonloadPropertyInfoAndRelationBySortId(Renrafen.CommonUtil.DataConvert.ToInt(drs[0]["id"]), prdsortId);
                #endregion
                return drs[0]["id"].ToString();
            }
            catch (Exception ex) 
            {
                // The failure is logged and not rethrown. Callers must treat "" as both "no
                // matching sort" and "error".
                ExceptionLog.WriteLog(ex);
                return "";
            }
        }

        /// <summary>
        /// Parses a ';'-separated list of name:value pairs and inserts one sp_foodSecurity row for
        /// the item. Null or empty input inserts nothing, and errors are logged and swallowed.
        /// </summary>
        public void AddFoodSecurity(IDbHelper helper, int p, int productId, int p_4, string foodSecurity)
        {
            try
            {
                if (!string.IsNullOrEmpty(foodSecurity))
                {
                    //联系人：admin:丢食品；design_code:设计编号；factory:厂名；factory_site:厂址
                    //食品添加剂：无信息；mix:合料；period:产期；plan_storage:流水号
                    // prd_license_no:许可证编号；product_date_end:生产日期止；
                    // product_date_start:生产日期起；stock_date_end:安全保质期止日；
                    // stock_date_start:安全保质期起始日；supplier:供货商联系电话
                    // admin:{contact};design_code:{design_code};factory:{factory};factory_site:{factory_site};
                    // food_additive:{food_additive};mix:{mix};period:{period};plan_storage=:{plan_storage};
                    // prd_license_no:{prd_license_no};product_date_end:{product_date_end};
                    // product_date_start:{product_date_start};stock_date_end:{stock_date_end};
                    // stock_date_start:{stock_date_start};supplier:{supplier};
                    string[] strarrOs = foodSecurity.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    Entity en = new Entity("sp_foodSecurity", helper);
                    en["itemId"] = productId;
                    string attName,attValue;
                    // Pieces without a ':' are skipped. Each remaining piece uses only the text
                    // before the first ':' and the text between the first and second ':'. For
                    // example, "factory:A;period:12:30" sets factory=A and period=12.
                    foreach (var str in strarrOs)
                    {
                        if (!string.IsNullOrEmpty(str) && str.IndexOf(':') > -1)
                        {
                            attName = str.Split(new char[] { ':' })[0];
                            attValue = str.Split(new char[] { ':' })[1];
                            // Names are matched exactly, including case, and any name not listed
                            // is ignored.
                            switch (attName)
                            {
                                case "contact":
                                    en["contact"] = attValue;
                                    break;
                                case "design_code":
                                    en["designCode"] = attValue;
                                    break;
                                case "factory":
                                    en["factory"] = attValue;
                                    break;
                                case "factory_site":
                                    en["factorySite"] = attValue;
                                    break;
                                case "food_additive":
                                    en["foodAdditive"] = attValue;
                                    break;
                                case "mix":
                                    en["mix"] = attValue;
                                    break;
                                case "period":
                                    en["period"] = attValue;
                                    break;
                                case "plan_storage":
                                    en["planStorage"] = attValue;
                                    break;
                                case "prd_license_no":
                                    en["prdLicenseNo"] = attValue;
                                    break;
                                case "product_date_end":
                                    // The four date fields go through DataConvert.ToDateTime, and
                                    // the other fields are stored as the raw text.
                                    en["productDateEnd"] = DataConvert.ToDateTime(attValue);
                                    break;
                                case "product_date_start":
                                    en["productDateStart"] = DataConvert.ToDateTime(attValue);
                                    break;
                                case "stock_date_end":
                                    en["stockDateEnd"] = DataConvert.ToDateTime(attValue);
                                    break;
                                case "stock_date_start":
                                    en["stockDateStart"] = DataConvert.ToDateTime(attValue);
                                    break;
                                case "supplier":
                                    en["supplier"] = attValue;
                                    break;
                            }
                        }
                    }
                    // The row is inserted even when no piece matched a known name, and in that
                    // case only itemId is set.
                    en.Insert();
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
        }

        /// <summary>
        /// 根据上传的JSON，添加商品主类目
        /// </summary>
        /// <param name="productSysSortDTO"></param>
        public void AddNewSort(IDbHelper helper,DTO.ProductSysSortDTO productSysSortDTO)
        {
            try
            {
                // Same flow as the keys-based overload, except the sort id, name and path come
                // ready-made from the DTO, so no sys_sysSort lookup or cache is involved and
                // nothing is returned.
                Entity en = new Entity("sp_sysSort", helper);
                en["itemId"] = productSysSortDTO.itemId;
                en["shopId"] = productSysSortDTO.shopId;
                en["sysId"] = productSysSortDTO.sysId;
                en["sysSortId"] = productSysSortDTO.sysSortId;
                en["sysSortName"] = productSysSortDTO.sysSortName;
                en["sysSortPath"] = productSysSortDTO.sysSortPath;
                en["modifyTime"] = DateTime.Now;
                en.Insert();

                //取得漠河类目Id
                string sqlprodctsort = string.Format("select top (1) prdsortId from sys_prdSortRel where sysId={0} and prdSysSortId={1} and del=0", productSysSortDTO.sysId, productSysSortDTO.sysSortId);
                // sysSortId is used directly both in this SQL and in the download call. Failures
                // in either step are only logged.
                int prdsortId = DbUtil.GetIntBySql(sqlprodctsort);
                #region 属性下载。
                new NetShop.OperateUtil.PropertyAndValueDownload();
                prodpertyDownloader.DonloadPropertyInfoAndRelationBySortId(productSysSortDTO.sysSortId, prdsortId);
                #endregion
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
        }

        public void SaveProductProperties(IDbHelper helper, DTO.ProductPropertyDTO productPropertyDTO)
        {
            try
            {
                // Inserts one sp_property row through the caller's helper. A failed insert is
                // logged and swallowed, so the caller cannot tell that it failed.
                Entity en = new Entity("sp_property", helper);
                en["itemId"] = productPropertyDTO.itemId;
                en["sysId"] = productPropertyDTO.sysId;
                en["shopId"] = productPropertyDTO.shopId;
                en["propertyId"] = productPropertyDTO.propertyId;
                en["name"] = productPropertyDTO.name;
                en["value"] = productPropertyDTO.value;
                en["issellpro"] = productPropertyDTO.isSellPro;
                en.Insert();
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
        }


        public void SaveProductSellProperties(IDbHelper helper, DTO.ProductSellPropertyDTO productSellPropertyDTO)
        {
            try
            {
                // Inserts one sp_sellProperty row with the local current time as modifyTime.
                // Errors are logged, not rethrown.
                Entity en = new Entity("sp_sellProperty", helper);
                en["itemId"] = productSellPropertyDTO.itemId;
                en["sysId"] = productSellPropertyDTO.sysId;
                en["shopId"] = productSellPropertyDTO.shopId;
                en["sellProInfos"] = productSellPropertyDTO.sellProInfos;
                en["price"] = productSellPropertyDTO.price;
                en["nums"] = productSellPropertyDTO.nums;
                en["code"] = productSellPropertyDTO.code;
                en["remark"] = productSellPropertyDTO.remark;
                en["modifyTime"] = DateTime.Now;
                en.Insert();
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
        }

        public void UploadItemTotalNums(IDbHelper helper, int productId, decimal totalNums)
        {
            try
            {
                // Loads the first sp_item row whose id matches, overwrites only its nums column,
                // and writes it back by key. Errors are logged, not rethrown.
                Entity en = new Entity("sp_item", helper);
                Entity uen = en.GetFirstByWhere("id=" + productId);
                uen["nums"] = totalNums;
                uen.UpdateByKey();
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
        }

        public void SaveProductCustomProperties(DTO.ProductCustomPropertyDTO cpDTO, DTO.ProductCustomPropertyValueDTO cpValueDTO, out int newPropId, out int newPropValueId)
        {
            // Opens its own helper and transaction, so both inserts commit or roll back together,
            // independently of any caller transaction. Both out values start at 0.
            IDbHelper helper = null;
            newPropId = 0;
            newPropValueId = 0;
            try
            {
                helper = DbHelperFactory.GetDbHelper();
                helper.BeginTransaction();
                Entity en = new Entity("sp_customProperty", helper);
                en["itemId"] = cpDTO.itemId;
                en["sysId"] = cpDTO.sysId;
                en["customPropertyName"] = cpDTO.customPropertyName;
                // The property row must be inserted first, because its generated id is what links
                // the value row below.
                int newId = en.Insert().GetInt("id");
                newPropId = newId;

                Entity valueEntity = new Entity("sp_customPropertyValue", helper);
                valueEntity["itemId"] = cpValueDTO.itemId;
                valueEntity["sysId"] = cpValueDTO.sysId;
                // The link uses the id just generated, not any id carried in cpValueDTO.
                valueEntity["customPropertyId"] = newId;
                valueEntity["customPropertyName"] = cpValueDTO.customPropertyName;
                valueEntity["customPropertyValue"] = cpValueDTO.customPropertyValue;
                newPropValueId = valueEntity.Insert().GetInt("id");

                helper.Commit();
            }
            catch (Exception ex)
            {
                // On failure both inserts are rolled back, newPropId is reset to 0, and the error
                // is logged without being rethrown.
                helper.Rollback();
                newPropId = 0;
                ExceptionLog.WriteLog(ex);
            }
        }

        /// <summary>
        /// Adds only a value row under an existing propertyId. It uses Entity's default connection
        /// with no helper or transaction, and newPropId is never set to anything but 0.
        /// </summary>
        public void SaveProductCustomProperties(int propertyId, DTO.ProductCustomPropertyValueDTO cpValueDTO, out int newPropId, out int newPropValueId)
        {
            newPropId = 0;
            newPropValueId = 0;
            try
            {
                Entity valueEntity = new Entity("sp_customPropertyValue");
                valueEntity["itemId"] = cpValueDTO.itemId;
                valueEntity["sysId"] = cpValueDTO.sysId;
                valueEntity["customPropertyId"] = propertyId;
                valueEntity["customPropertyName"] = cpValueDTO.customPropertyName;
                valueEntity["customPropertyValue"] = cpValueDTO.customPropertyValue;
                newPropValueId = valueEntity.Insert().GetInt("id");
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
        }

        public void SaveProductAllProperties(IDbHelper helper, DTO.ProductPropertyDTO propertyDTO, DTO.ProductSellPropertyDTO productSellPropertyDTO, DTO.ProductCustomPropertyDTO cpDTO, DTO.ProductCustomPropertyValueDTO cpValueDTO)
        {
        }

        /// <summary>
        /// 取得系统所有类目下的属性
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <returns>属性</returns>
        public DataTable GetPropertyBySortKey(int sysId)
        {
            try
            {
                // Returns every property of the system whose sortId matches a sys_sysSort row. It
                // returns null on any failure, so callers must check for null.
                return DbUtil.FindDtBySql(
                string.Format(@"select ssp.id, ssp.keys, ssp.valueType, ssp.parentPropertyValue, ssp.sortId, ssp.name, ssp.parentId,ssp.isSellPro from sys_sysProperty ssp, sys_sysSort sss where ssp.sortId=sss.id and ssp.sysId={0}", sysId)
                );
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                return null;
            }
        }

        public DataTable GetPropertyBySortKey(string sortKeys, int sysId)
        {
            try
            {
                // The same columns as the overload above, narrowed to the one sort whose keys
                // equal sortKeys.
                return DbUtil.FindDtBySql(
                    string.Format(@"select ssp.id, ssp.keys, ssp.valueType, ssp.parentPropertyValue, ssp.sortId, ssp.name, ssp.parentId,ssp.isSellPro from sys_sysProperty ssp, sys_sysSort sss where ssp.sortId=sss.id and ssp.sysId={0} and sss.keys='{1}'", sysId, EscapeSql(sortKeys))
                    );
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                return null;
            }
        }

        public DataTable GetPropertyBySortId(string sortId, int sysId)
        {
            try
            {
                // Reads sys_sysProperty alone, without joining sys_sysSort, and also returns
                // parentName. A sortId that is not an integer makes ToSqlId throw, which is logged
                // and gives null.
                return DbUtil.FindDtBySql(
                    string.Format(@"select id, keys, valueType, parentPropertyValue, sortId, name, parentId, parentName,isSellPro from sys_sysProperty where sysId={0} and sortId={1}", sysId, ToSqlId(sortId))
                );
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                return null;
            }
        }

        public DataTable GetPropertyAndValueBySortId(string sortId)
        {
            try
            {
                // Returns one row per property-value pair for the sort, across all systems.
                // Properties with no sys_sysPropertyValue row do not appear.
                return DbUtil.FindDtBySql(
                    string.Format(@"select p.id, p.keys, p.valueType, p.parentPropertyValue, p.sortId, p.name, p.parentId,p.isSellPro, v.value from sys_sysProperty p, sys_sysPropertyValue v where v.propertyId=p.id and p.sortId={0}", ToSqlId(sortId))
                );
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                return null;
            }
        }

        public string GetSortIdByKey(int sysId, string key)
        {
            // This lookup has no try/catch, so query errors reach the caller.
            return DbUtil.GetStringBySql(string.Format("select id from sys_sysSort where sysId={0} and keys='{1}'", sysId, EscapeSql(key)));
        }

        public Entity GetSortEntityByKey(int sysId, string key)
        {
            return new Entity("sys_sysSort").GetFirstByWhere(string.Format("sysId={0} and keys='{1}'", sysId, EscapeSql(key)));
        }

        /// <summary>
        /// 取得系统所有的属性和属性值
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <returns></returns>
        public DataTable GetPropertyValueBySortKey(int sysId)
        {
            try
            {
                // Returns every value row of the system joined to its sort, so each value carries
                // its sort's keys. Null is returned on failure.
                return DbUtil.FindDtBySql(
                    string.Format(@"select sss.keys, spv.id, spv.name, spv.propertyId, spv.value from sys_sysSort sss,sys_sysPropertyValue spv where sss.id=spv.sortId and spv.sysId ={0}", sysId)
                );
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                return null;
            }
        }

        /// <summary>
        /// 取得系统的某个子类目的属性和属性值
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <returns></returns>
        public DataTable GetPropertyValueBySortKey(string sortkeys, int sysId)
        {
            try
            {
                // Adds the owning property's id (as pid), its issellpro flag and hasChildProperty,
                // restricted to the sort whose keys equal sortkeys.
                return DbUtil.FindDtBySql(
                    string.Format(@"select sss.keys,spv.id, spv.name, spv.propertyId, spv.value, spv.hasChildProperty,ssp.id as pid,ssp.issellpro from sys_sysSort sss,sys_sysProperty ssp,sys_sysPropertyValue spv where spv.propertyId=ssp.id and sss.id=spv.sortId and spv.sysId ={0} and sss.keys='{1}'", sysId, EscapeSql(sortkeys))
                );
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                return null;
            }
        }

        public Entity GetShopSortIdByKey(string key, int shopId)
        {
            // Returns the first sys_shopSort entity whose keyInShop matches for the shop, not just
            // its id.
            Entity en = new Entity("sys_shopSort").GetFirstByWhere(string.Format("shopId={0} and keyInShop='{1}'", shopId, EscapeSql(key)));
            return en;
        }

        public DataTable GetAllShopSortByShopId(int shopId)
        {
            DataTable dt = DbUtil.FindDtBySql("select * from sys_shopsort where shopId=" + shopId);
            return dt;
        }
        /// <summary>
        /// 判断该属性是否子属性
        /// </summary>
        /// <param name="propertyId">属性Id</param>
        /// <returns></returns>
        public bool PropertyHasChildProperty(string propertyId)
        {
            bool isChild = false;
            try
            {
                // The result is true whenever the stored parentId text is anything other than "0".
                // For example, parentId 15 gives true and 0 gives false. A bad id or a query
                // failure is logged and leaves the result false.
                isChild = DbUtil.GetStringBySql("select parentId from sys_sysProperty where id=" + ToSqlId(propertyId)) != "0";
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
            return isChild;
        }

        public string GetPropertyFinalValue(int sysId, string sortId, string value)
        {
            string str = string.Empty;
            try
            {
                // Finds the first property in the system and sort that owns a value whose text
                // exactly equals value. It returns the property id as a string, or string.Empty
                // when an exception is logged.
                str = DbUtil.GetStringBySql("select top(1) ssp.id from sys_sysProperty ssp ,sys_sysPropertyValue sspv where ssp.sysId=" + sysId + " and sspv.propertyId=ssp.id and sspv.value='" + EscapeSql(value) + "' and ssp.sortId=" + ToSqlId(sortId));
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
            return str;
        }

        public string GetPropertyFinalValue(int sysId, string sortId, string value,string keys)
        {
            string str = string.Empty;
            string filter;
            try
            {
                // Same as the three-argument lookup, but the property's keys must also match.
                filter = "select top(1) ssp.id from sys_sysProperty ssp ,sys_sysPropertyValue sspv where ssp.sysId=" + sysId + " and sspv.propertyId=ssp.id and sspv.value='" + EscapeSql(value) + "' and ssp.sortId=" + ToSqlId(sortId)+" and ssp.keys='"+EscapeSql(keys)+"'";
                str = DbUtil.GetStringBySql(filter);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
            return str;
        }

        public string GetPropertyFinalValueByParentValue(int sysId, string sortId, string value, string keys,string parentPropertValue)
        {
            string str = string.Empty;
            string filter;
            try
            {
                // Further narrows the match to properties whose parentPropertyValue equals the
                // given parent value.
                filter = "select top(1) ssp.id from sys_sysProperty ssp ,sys_sysPropertyValue sspv where ssp.sysId=" + sysId + " and sspv.propertyId=ssp.id and sspv.value='" + EscapeSql(value) + "' and ssp.sortId=" + ToSqlId(sortId) + " and ssp.keys='" + EscapeSql(keys) + "' and parentPropertyValue='" + EscapeSql(parentPropertValue) + "'";
                str = DbUtil.GetStringBySql(filter);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
            return str;
        }

        /// <summary>
        /// 以自定义属性属性名取自定义属性Id
        /// </summary>
        /// <param name="cusPropName">自定义属性属性名</param>
        /// <returns>自定义属性Id</returns>
        public int GetPropertyId(string cusPropName,int productId)
        {
            int ret = 0;
            try
            {
                Entity en = new Entity("sp_customProperty");
                // Returns the first matching sp_customProperty id for the item, or 0 when the
                // lookup throws.
                ret = en.FindFirstIdByWhere("customPropertyName='" + EscapeSql(cusPropName) + "' and itemId=" + productId);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
            return ret;
        }

        public int GetPropertyValueId(string cusPropName, string cusPropValue, int productId)
        {
            int ret = 0;
            try
            {
                Entity en = new Entity("sp_customPropertyValue");
                // Both the name and the value must match exactly for the item. The method returns
                // 0 on a logged failure.
                ret = en.FindFirstIdByWhere(string.Format("customPropertyName='{0}' and customPropertyValue='{1}' and itemId={2}", EscapeSql(cusPropName), EscapeSql(cusPropValue), productId));
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
            return ret;
        }

        public int GetShopId(int itemId)
        {
            // Returns 0 when no sp_item row has this key.
            Entity en = new Entity("sp_item").FindByKey(itemId);
            if (en == null) return 0;
            return en.GetInt("shopId");
        }

        public IList<int> FindShopsInSDFFile(string dbFileName)
        {
            // Fails fast with an exception when the file is absent. Nothing in this method catches
            // errors, so file, password or query failures reach the caller.
            if (!File.Exists(dbFileName)) throw new Exception("甩手掌柜数据文件丢失");
            string pwd = string.Empty;
            // The password is obtained by reading the constant as Base64 and then decoding the
            // bytes as UTF-8 text.
            pwd = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(RENRAFEN_DATA_PWD));

            IList<int> shopIdList = new List<int>();
            // The file is opened as a SQL Server Compact database, with size and buffer limits set
            // in the connection string.
            string connStr = string.Format("Temp File Max Size = 1024;Data Source={0};Password={1};Max Database Size = 1024; Max Buffer Size = 1024", dbFileName, pwd);
            IDbHelper cehelper = DbHelperFactory.GetDbHelper(DbTypeEnum.SqlServerCe, connStr);
            // Returns the distinct sysId values stored in the file's sp_item table, in the order
            // the query yields them.
            IList<EntityCustom> shopIdEnList = DbUtil.FindBySql(cehelper, "SELECT DISTINCT sysId FROM [sp_item]");
            for (int i = 0; i < shopIdEnList.Count; i++) shopIdList.Add(shopIdEnList[i].GetInt("sysId"));
            return shopIdList;
        }


        public void DeleteOldShopData(IDbHelper helper, int itemId)
        {
            try
            {
                string sql = string.Empty;
                // The item row is deleted first, then its rows in the six dependent tables keyed
                // by itemId. All statements run through the caller's helper.
                sql = "delete from sp_item where id=" + itemId;
                helper.ExecuteNonQuery(sql);
                string[] tbNames = new string[] { "sp_itemContent", "sp_sysSort", "sp_property", "sp_sellProperty", "sp_customProperty", "sp_customPropertyValue" };
                foreach (string tbName in tbNames)
                {
                    sql = "delete from " + tbName + " where itemId=" + itemId;
                    helper.ExecuteNonQuery(sql);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown, so the caller sees the failure and can react
                // to a partial delete.
                ExceptionLog.WriteLog(ex);
                throw;
            }
        }

        public void DeleteOldShopData(int itemId)
        {
            try
            {
                Entity en = null;
                // Same deletes as the helper overload, but each one goes through a new Entity on
                // the default connection.
                en = new Entity("sp_item");
                en.DeleteByWhere("id=" + itemId);
                string[] tbNames = new string[] { "sp_itemContent", "sp_sysSort", "sp_property", "sp_sellProperty", "sp_customProperty", "sp_customPropertyValue" };
                foreach (string tbName in tbNames)
                {
                    en = new Entity(tbName);
                    en.DeleteByWhere("itemId=" + itemId);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                throw;
            }
        }
        /// <summary>
        ///根据隔离码和名称获取norms的value 
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="code"></param>
        /// <param name="enumName"></param>
        /// <returns></returns>
        public string GetSysValueByCodeAndValue(int sysId, string code, string enumName)
        {
            // enumName is matched as a substring through LIKE '%...%'. Only quotes are escaped, so
            // % or _ inside enumName still act as wildcards.
            string value = DbUtil.GetStringBySql(string.Format("select value from sys_sysenumitem where sysId={0} and enumtypecode='{1}' and enumItemName like '%{2}%'", sysId, EscapeSql(code), EscapeSql(enumName)));
            return value;
        }
       
         /// <summary>
        ///根据地址代码获取地址名称 
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="address">地址代码</param>
        /// <returns></returns>
        public string GetAddressByAddrCode(int sysId, string address)
        {
            string value = DbUtil.GetStringBySql(string.Format("select address from sys_sysAddress where sysId={0} and addrCode='{1}'", sysId,EscapeSql(address)));
            return value;
        }
          /// <summary>
        ///根据地址名称获取地址代码
        /// </summary>
        /// <param name="sysId">系统Id</param>
        /// <param name="addrCode">地址名称或可匹配名称</param>
        /// <param name="isProvince">是否为省份</param>
        /// <returns></returns>
        public string GetAddressCodeByAddressName(int sysId, string addrCode, bool isProvince)
        {
            // The clause added below contains no placeholders, so string.Format fills {0} and {1}
            // in the combined text. For example, sysId 3, "Zhe" and isProvince true give "...
            // sysId=3 and address like '%Zhe%' and parentId=0".
            string filter = "select addrCode from sys_sysAddress where sysId={0} and address like '%{1}%'";
            // Top-level (province) rows are those with parentId 0, and all other addresses have a
            // non-zero parentId.
            if (isProvince)
            {
                filter += " and parentId=0";
            }
            else
            {
                filter += " and parentId<>0";
            }
            string value = DbUtil.GetStringBySql(string.Format(filter, sysId,EscapeSql(addrCode)));
            return value;
        }
        /// <summary>
        /// 根据卖家模板key查询模板Id
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public string GetShipTplIdByKey(int shopid,string key)
        {
            // The key is matched exactly within the shop, and the id comes back as a string.
            string value = DbUtil.GetStringBySql(string.Format("select id from sys_shopShip where keys='{0}' and shopid={1}",  EscapeSql(key), shopid));
            return value; 
        }

        public void DeletePicturesByItemid(IDbHelper dbhelper, int productid)
        {
            string sql = "delete from sp_pictures where itemid={0}";
            // The item id fills the {0} slot, and the statement runs on the caller's helper rather
            // than a new connection. The same pattern is used by the four delete methods below.
            DbUtil.GetIntBySql(dbhelper,sql,productid);     
        }

        public void DeletePropertyByItemid(IDbHelper dbhelper, int productid)
        {
            string sql = "delete from sp_property where itemid={0}";
            DbUtil.GetIntBySql(dbhelper, sql, productid);  
        }

        public void DeleteSellPropertyByItemid(IDbHelper dbhelper, int productid)
        {
            string sql = "delete from sp_sellproperty where itemid={0}";
            DbUtil.GetIntBySql(dbhelper, sql, productid);  
        }

        public void DeleteCustomPropertyValueByItemid(IDbHelper dbhelper, int productid)
        {
            string sql = "delete from sp_custompropertyvalue where itemid={0}";
            DbUtil.GetIntBySql(dbhelper,sql,productid);  
        }
        public void DeletecCustomPropertyByItemid(IDbHelper dbhelper, int productid)
        {
            string sql = "delete from sp_customproperty where itemid={0}";
            DbUtil.GetIntBySql(dbhelper,sql,productid);  
        }
   
    }
}
