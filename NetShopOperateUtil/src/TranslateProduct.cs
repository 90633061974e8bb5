/*
 * Converts a product gathered from another platform into rows for the current platform.
 * TransProductBasicInfo builds and inserts the sp_item row, and the target item id is what
 * TranslateProductProperty and CreateOperation take as toProductId. Enum-coded fields are mapped
 * through sys_enumItemRel: a source value leads to a shared enumItemId, and that id leads to the
 * target platform's value. Shipping and location fields come from the shop's sys_shopDefaultValue
 * row. Inserts go through the caller's IDbHelper, but the defaults read and the enum table load do
 * not use it.
 */
using System;
using System.Text;
using DataUtil;
using System.Data;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 将其他平台的宝贝转换为当前平台的宝贝
    /// </summary>
    public class TranslateProduct
    {
        /// <summary>
        /// 转换基本信息
        /// </summary>
        /// <param name="cusEntity">原来平台的宝贝信息</param>
        /// <param name="fromSysId">原来平台的SysId</param>
        /// <param name="toSysId">当前平台SysId</param>
        /// <returns>当前平台的宝贝</returns>
        public Entity TransProductBasicInfo(IDbHelper dbHelper, int shopId, EntityCustom cusEntity,
                                            int fromSysId, int toSysId)
        {
            // A shop with no defaults row gives null, and every shipping and location field below
            // is then left unset.
            Entity dvEntity = GetDefaultValue(shopId);

            Entity newEntity = new Entity("sp_item",dbHelper);
 
            newEntity["name"] = cusEntity.GetString("sp_item:name");
            // An empty name means the gather did not finish, so nothing is inserted.
            if (String.IsNullOrEmpty(newEntity.GetString("name")))
            {
                //名称为空，则系统判断网络异常，导致宝贝抓取不完整
                throw new Exception("抓取商品失败，请在网络良好时单击“重新下载”，以再次抓取该商品");
            }
            newEntity["sysId"] = toSysId;
            newEntity["shopId"] = shopId;
            // Unmapped values come back as an empty string, so the source value is not kept when
            // no relation exists.
            newEntity["newOrOld"] = TranslateSysEnumItem(fromSysId, "xjcd", cusEntity.GetString("sp_item:newOrOld"), toSysId);
            newEntity["photo"] = cusEntity.GetString("sp_item:photo");
            newEntity["sellType"] = TranslateSysEnumItem(fromSysId, "cslx", cusEntity.GetString("sp_item:sellType"), toSysId);
            // Price fields are set only when the source has them, so an empty string never reaches
            // the column.
            if (!string.IsNullOrEmpty(cusEntity.GetString("sp_item:price")))
            {
                newEntity["price"] = cusEntity.GetString("sp_item:price");
            }
            if (!string.IsNullOrEmpty(cusEntity.GetString("sp_item:pricerise")))
            {
                newEntity["priceRise"] = cusEntity.GetString("sp_item:pricerise");
            }

            newEntity["nums"] = cusEntity.GetInt("sp_item:nums");
            newEntity["isTicket"] = TranslateSysEnumItem(fromSysId, "ywfp", cusEntity.GetString("sp_item:isTicket"), toSysId);
            newEntity["isRepair"] = TranslateSysEnumItem(fromSysId, "ywbx", cusEntity.GetString("sp_item:isRepair"), toSysId);
            newEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            // Every converted item starts as Unpublished and not deleted.
            newEntity["state"] = (int)ProductStateEnum.Unpublished;
            newEntity["photoModified"] = 1;
            newEntity["crtDate"] = DateTime.Now;
            newEntity["modifyDate"] = DateTime.Now;
            newEntity["synchState"] = 1;
            newEntity["del"] = 0;
            if (dvEntity != null)
            {
                newEntity["shipWay"] = dvEntity.GetString("shipWay");
                newEntity["province"] = dvEntity.GetString("province");
                newEntity["city"] = dvEntity.GetString("city");
                if (!string.IsNullOrEmpty(dvEntity.GetString("shipSlow")))
                {
                    newEntity["shipSlow"] = dvEntity.GetString("shipSlow");
                }
                if (!string.IsNullOrEmpty(dvEntity.GetString("shipFast")))
                {
                    newEntity["shipFast"] = dvEntity.GetString("shipFast");
                }
                if (!string.IsNullOrEmpty(dvEntity.GetString("shipEMS")))
                {
                    newEntity["shipEMS"] = dvEntity.GetString("shipEMS");
                }
                // shipTplId and the names below are copied even when empty, unlike the three fee
                // fields above.
                newEntity["shipTplId"] = dvEntity.GetInt("shipTplId");
                newEntity["useShipTpl"] = dvEntity.GetString("useShipTpl");
                newEntity["provinceName"] = dvEntity.GetString("provinceName");
                newEntity["cityName"] = dvEntity.GetString("cityName");
                newEntity["shipWayName"] = dvEntity.GetString("shipWayName");
            }


            // The insert uses the caller's dbHelper, so it joins whatever transaction the caller
            // has open.
            newEntity.Insert();

            return newEntity;
        }

        /// <summary>
        /// 转换宝贝属性
        /// </summary>
        /// <param name="product">原来系统的宝贝实例</param>
        /// <param name="toProductId">要转换到的宝贝Id</param>
        /// <param name="fromSysId">原来系统的Id</param>
        /// <param name="toSysId">要转换系统的Id</param>
        public void TranslateProductProperty(IDbHelper dbHelper, Entity product, int toProductId, int toShopId,
                                             int fromSysId, int toSysId)
        {
            // The source property's name is the value text that gets matched against the target
            // platform's values below.
            int sysPropertyId = product.GetInt("propertyId");
            string sysPropertyValue = product.GetString("name");

            // A source property linked to several prdProId groups uses only the first one the
            // query returns.
            string sql = "select * from  sys_prdPropertyRel r where prdProId in " +
                "(select top(1) prdProId from sys_prdPropertyRel where sysProId = " + sysPropertyId + ")";

            //查找接入类目分类下，属性对应的产品类目属性ID
            DataTable dtPrdPros = DbUtil.FindDtBySql(dbHelper,sql);

            //找到指定系统(toSysId)的产品类目属性ID
            DataRow[] drs = dtPrdPros.Select(string.Format("sysId = {0} and del =0", toSysId));

            // Without a live target property for this platform, no sp_property row is written.
            if (drs.Length == 0)
                return;
            // When several rows match, the first one is used.
            int prdProId = Convert.ToInt32(drs[0]["sysProId"]);

            //由产品类目属性ID 找到 对应的属性值列表
            string sql2 = "select * from sys_sysPropertyValue  where propertyId = " + prdProId;
            DataTable dtPrdSysProValue = DbUtil.FindDtBySql(dbHelper, sql2);
            DataRow dr = null;
            DataRow drPartial = null;
            string strTmpValue;

            // An exact trimmed match stops the loop at once; otherwise the first containment match
            // is remembered. For source "Red" and values "Dark Red" then "Red", "Dark Red" is kept
            // as partial, "Red" matches exactly and wins; with only "Dark Red" the partial match
            // is used.
            foreach (DataRow drTmp in dtPrdSysProValue.Rows)
            {
                // Reset on each pass so that dr is non-null after the loop only when the
                // exact-match break was taken.
                dr = null;
                strTmpValue = drTmp["name"].ToString();

                //取有包含关系的值，优先完整匹配
                if (sysPropertyValue.Trim() == strTmpValue.Trim())
                {
                    dr = drTmp;
                    break;
                }
                // An empty source name is contained in every value, so the first row always
                // matches.
                if (drPartial == null && (sysPropertyValue.IndexOf(strTmpValue) >= 0 || strTmpValue.IndexOf(sysPropertyValue) >= 0))
                {
                    drPartial = drTmp;
                }
            }
            if (dr == null)
            {
                dr = drPartial;
            }
            // Neither an exact nor a partial match leaves the item without this property.
            if (dr == null)
            {
                return;
            }

            {

                Entity entityPrd = new Entity("sp_property",dbHelper);

                entityPrd["shopId"] = toShopId;
                entityPrd["itemId"] = toProductId;
                entityPrd["sysId"] = toSysId;
                // The stored propertyId is the target platform's property id, not the source's.
                entityPrd["propertyId"] = prdProId;
                entityPrd["name"] = dr["name"].ToString();
                // Both name and value come from the target platform's value row.
                entityPrd["value"] = dr["value"].ToString();


                entityPrd.Insert();
            }
        }

        /// <summary>
        /// 创建创建宝贝时的序列列表
        /// </summary>
        /// <param name="toProductId">要转换到的宝贝Id</param>
        public void CreateOperation(IDbHelper dbHelper,int toProductId, int toShopId)
        {
            // Each call adds a new DownloadListGathering row for the item, with isUpload at 0.
            Entity entity = new Entity("sp_listOperation",dbHelper);

            entity["shopId"] = toShopId;
            entity["itemId"] = toProductId;
            entity["operationType"] = (int)OpeTypeEnum.DownloadListGathering;
            entity["isUpload"] = 0;

            entity.Insert();

        }

        /// <summary>
        /// 获取宝贝初始参数，地址，运费等
        /// </summary>
        /// <param name="shopId"></param>
        private Entity GetDefaultValue(int shopId)
        {
            // This Entity is built without the caller's dbHelper and returns the shop's first
            // defaults row, or null.
            Entity dvEntity = new Entity("sys_shopDefaultValue")
                   .GetFirstByWhere("shopId=" + shopId);

            return dvEntity;
        }

        /// <summary>
        /// Filled on first use and kept for the life of this instance, so enum relation changes
        /// made later aren't seen.
        /// </summary>
        DataTable dtEnumItems = new DataTable();

        DataTable dtSysAddress = new DataTable();

        /// <summary>
        /// 将原枚举值转换为目的平台的枚举值
        /// </summary>
        private string TranslateSysEnumItem(int fromSysId, string enumTypeCode, string fromValue, int toSysId)
        {
            // Every miss below returns this empty string.
            string toValue = string.Empty;

            //若枚举表信息还没有初始化，以下进行初始化工作

            string sql;
            // An empty relation table is queried again on every call.
            if (dtEnumItems.Rows.Count == 0)
            {
                // Loads all non-deleted relations joined to their platform values; with the left
                // join, a relation lacking its value row has null columns and never matches the
                // filters below.
                sql = string.Format(@"select r.enumItemId,r.sysEnumItemId,ss.enumTypeCode,ss.sysid,ss.value 
                        from sys_enumItemRel r left join  sys_sysEnumItem ss on r.sysEnumItemId = ss.id where r.del = 0"
                    );

                dtEnumItems = DbUtil.FindDtBySql(sql);
            }

            // fromValue goes into the filter unescaped, so a value holding a quote breaks the
            // Select expression.
            DataRow[] drFroms = dtEnumItems.Select(string.Format(
                "enumTypeCode = '{0}' and sysId = {1} and value = '{2}'", enumTypeCode, fromSysId, fromValue));

            // The first step finds the source row only to learn its shared enumItemId; for
            // example, fromSysId 1 and value "a" giving enumItemId 7.
            if (drFroms.Length == 0)
                return toValue;

            int enumItemId = DataConvert.ToInt(drFroms[0]["enumItemId"]);

            // The second step looks up enumItemId 7 within the same enum type for toSysId, for
            // example sysId 2, to get the target value.
            DataRow[] drTo = dtEnumItems.Select(string.Format(
                "enumTypeCode = '{0}' and enumItemId = {1} and sysId = {2}", enumTypeCode, enumItemId, toSysId));

            if (drTo.Length == 0)
                return toValue;

            // If several target rows match, the first one's value is returned.
            toValue = drTo[0]["value"].ToString();

            return toValue;
        }
    }
}
