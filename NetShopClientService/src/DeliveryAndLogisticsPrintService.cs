/*
 * Supplies the data that delivery and logistics printing needs: sender or recipient addresses,
 * links between shop and system shipping companies, which product fields a ship template's labels
 * show, fixed label texts, order products and product short names. Both address lookups join
 * bill_deliveryAddress to sys_sysDistrict three times, for the province, city and district names.
 * They then hand the chosen row to one private mapper, so both queries must select the same
 * columns. Queries scoped by owner read LoginOnLine.CurLoginUser.UserName, so a user must be
 * logged in before calling GetDefaultDeliveryAddressDto, GetShortTitleByOnlineKey or
 * GetAllShortName. Most lookups return null, 0, false or an empty string when their key is 0 or
 * nothing matches.
 */
using System.Collections.Generic;
using System.Text;
using DataUtil;
using NetShop.Client.DTO;
using System.Collections;
using System.Data;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 发货物流单Serive
    /// </summary>
    public class DeliveryAndLogisticsPrintService : BaseService
    {
        /// <summary>
        ///根据地址ID，查找收件人地址
        /// </summary>
        /// <param name="deliveryaddressId"></param>
        /// <returns></returns>
        public DeliveryAddressDTO GetDeliveryAddressDto(int deliveryaddressId)
        {
            // An id of 0 counts as no address, so the query is skipped and null is returned.
            if (deliveryaddressId == 0)
            {
                return null;
            }

            // The LEFT JOINs keep the address row even when a province, city or district code has
            // no district match; p, c or d then come back null. Province is compared with
            // sys_sysDistrict.id, while city and district are compared with districtCode. Each
            // code is converted to nvarchar(50) for the comparison.
            string sql = @"SELECT distinct  addr.deliveryName,addr.custom1,addr.custom2,addr.custom3,addr.isDefault, addr.id, addr.contact, 
                        addr.streetAddress, addr.zip,addr.companyName, addr.telephone,
                        addr.mobile,sys_p.district as p,
                        sys_c.district as c,
                        sys_d.district as d FROM ((bill_deliveryAddress AS addr LEFT JOIN sys_sysDistrict AS sys_p ON CONVERT(nvarchar(50), addr.province) = sys_p.id) 
                        LEFT JOIN sys_sysDistrict AS sys_c  ON CONVERT(nvarchar(50), addr.city) = sys_c.districtCode)
                        LEFT JOIN sys_sysDistrict AS sys_d  ON CONVERT(nvarchar(50), addr.district) = sys_d.districtCode
                        where addr.id=" + deliveryaddressId;
            DataTable tableDeliveryAddress = DbUtil.FindDtBySql(sql);
            // No row for the id gives null, the same result as an id of 0.
            if (tableDeliveryAddress == null || tableDeliveryAddress.Rows.Count == 0)
            {
                return null;
            }

            // Only the first row is mapped; any further rows are ignored.
            DataRow drDeliveryAddress = tableDeliveryAddress.Rows[0];
            return GetDeliveryAddressDto(drDeliveryAddress);
        }

        /// <summary>
        /// 根据地址数据行生成收件人地址
        /// </summary>
        /// <param name="addressRow"></param>
        /// <returns></returns>
        private DeliveryAddressDTO GetDeliveryAddressDto(DataRow addressRow)
        {
            if (addressRow == null)
            {
                return null;
            }

            // Columns are read by name, so the row must carry every column that both address
            // queries select, including p, c, d and custom1 to custom3. A missing column makes the
            // DataRow indexer throw.
            DeliveryAddressDTO dto = new DeliveryAddressDTO();
            dto = new DeliveryAddressDTO();
            dto.StreetAddress = DataConvert.ToString(addressRow["streetAddress"]);
            dto.DeliveryName = DataConvert.ToString(addressRow["deliveryName"]);
            dto.Zip = DataConvert.ToString(addressRow["zip"]);
            dto.Telephone = DataConvert.ToString(addressRow["telephone"]);
            dto.Mobile = DataConvert.ToString(addressRow["mobile"]);
            dto.Contact = DataConvert.ToString(addressRow["contact"]);
            dto.CompanyName = DataConvert.ToString(addressRow["companyName"]);
            //地址显示：省 市 区
            dto.Address = DataConvert.ToString(addressRow["p"]) + "  " +
                DataConvert.ToString(addressRow["c"]) + "  " +
                DataConvert.ToString(addressRow["d"]);

            // Address joins the three names with two spaces each, so p 'A', c 'B' and d 'C' give
            // 'A  B  C'. These three fields keep the same names separately.
            dto.Province = DataConvert.ToString(addressRow["p"]);
            dto.City = DataConvert.ToString(addressRow["c"]);
            dto.District = DataConvert.ToString(addressRow["d"]);
            dto.ID = DataConvert.ToInt( addressRow["id"]);
            dto.Custom1 = DataConvert.ToString(addressRow["custom1"]);
            dto.Custom2 = DataConvert.ToString(addressRow["custom2"]);
            dto.Custom3 = DataConvert.ToString(addressRow["custom3"]);
            return dto;
        }

        /// <summary>
        /// 获取默认发货地址
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public DeliveryAddressDTO GetDefaultDeliveryAddressDto(int shopId)
        {
            // A shopId of 0 returns null without querying.
            if (shopId == 0)
            {
                return null;
            }

            //收件人地址信息
            string sql = @"SELECT distinct  addr.deliveryName,addr.custom1,addr.custom2,addr.custom3,addr.isDefault, addr.id, addr.contact, 
                        addr.streetAddress, addr.zip,addr.companyName, addr.telephone,
                        addr.mobile,sys_p.district as p,
                        sys_c.district as c,
                        sys_d.district as d  FROM ((bill_deliveryAddress AS addr LEFT JOIN sys_sysDistrict AS sys_p ON CONVERT(nvarchar(50), addr.province)= sys_p.id) 
                          LEFT JOIN sys_sysDistrict AS sys_c  ON CONVERT(nvarchar(50), addr.city)= sys_c.districtCode)
                          LEFT JOIN sys_sysDistrict AS sys_d  ON CONVERT(nvarchar(50), addr.district) = sys_d.districtCode
                          where addr.shopId={0} and addr.renrafenUserName={1}";
            // The two placeholders receive the shop id and the logged-in user's name, so only that
            // user's addresses for the shop are read.
            DataTable data = DbUtil.FindDtBySql(sql, shopId, LoginOnLine.CurLoginUser.UserName);
            if (data == null || data.Rows.Count == 0)
            {
                return null;
            }

            // A row flagged isDefault=1 is preferred, and if several are flagged the first one
            // returned wins. With none flagged, the first address of the shop is used as a
            // fallback.
            DataRow[] rows = data.Select("isDefault=1");
            if (rows != null && rows.Length > 0)
            {
                return GetDeliveryAddressDto(rows[0]);
            }

            return GetDeliveryAddressDto(data.Rows[0]);
        }

        /// <summary>
        /// 获取店铺物流公司Id
        /// </summary>
        /// <param name="sysShipCompanyId"></param>
        /// <returns></returns>
        public int GetLogisticsCompanyIdBy(int sysShipCompanyId)
        {
            // 0 means no system company and maps to 0 without querying.
            if (sysShipCompanyId == 0)
            {
                return 0;
            }

            // Finds the shop-side shipCompanyId linked to the system company through
            // sys_shipcompanyRel and skips rows whose del is set. When several links exist, top
            // (1) keeps just one.
            string sql = "select top (1) shipCompanyId from sys_shipcompanyRel where del=0 and sysShipCompanyId=" + sysShipCompanyId;
            return DbUtil.GetIntBySql(sql);
        }

        /// <summary>
        /// 获取对应的系统物流公司
        /// </summary>
        /// <param name="shipCompanyId"></param>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public Entity GetSysLogisticsCompanyBy(int shipCompanyId, int sysId)
        {
            if (shipCompanyId == 0)
            {
                return null;
            }
            // Goes the other way from GetLogisticsCompanyIdBy, from a shop company to a system
            // company. It considers only system companies whose sysId matches, so one shop company
            // can resolve differently for each sysId.
            string sql_repalce = "select top (1) r.sysShipCompanyId from sys_shipcompanyRel r inner join sys_sysShipCompany s on s.id=r.sysshipcompanyid where r.shipcompanyid="
                + shipCompanyId + " and s.sysId=" + sysId;
            int sysShipCompanyId = DbUtil.GetIntBySql(sql_repalce);

            // Loads the full sys_sysshipcompany row for the id found above.
            return new Entity(" sys_sysshipcompany").FindByKey(sysShipCompanyId);
        }

        /// <summary>
        /// 获取打印机的标签属性
        /// </summary>
        public LoginsiticsLabelShowDTO LableGetShow(int shipTemplateId)
        {
            // Each flag is read from the label row whose name is the given caption, so these names
            // must match the stored label names exactly. A missing row counts as not shown.
            return new LoginsiticsLabelShowDTO()
            {
                proCodeIsShow = LabelIsShow(shipTemplateId, "商家编码"),
                proNameIsShow = LabelIsShow(shipTemplateId, "商品名称"),
                proNumsIsShow = LabelIsShow(shipTemplateId, "数量/总计"),
                ProSellPropertyIsShow = LabelIsShow(shipTemplateId, "销售属性（仅显示值）"),
                proShortNameIsShow = LabelIsShow(shipTemplateId, "商品简称")
            };
        }

        /// <summary>
        /// Runs one query per caption, so each LableGetShow call makes five lookups. The flag comes
        /// from the show column of the first row that matches the template and the exact name.
        /// </summary>
        private bool LabelIsShow(int shipTemplateId, string name)
        {
            Entity label = new Entity("sys_shipTemplateLable").GetFirstByWhere("sys_shipTemplate_id = {0} and name = {1}"
                , new object[] { shipTemplateId, name });
            return label != null && label.GetBoolean("show");
        }

        /// <summary>
        /// 获取指定订单的商品
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public IList<Entity> GetBillOrderProducts(int orderId)
        {
            // Returns every bill_orderProduct row of the order; the id is not checked for 0 here.
            return new Entity("bill_orderProduct").FindByWhere("bill_order_id=" + orderId);
        }


        /// <summary>
        /// 获取模板中静态信息来打印
        /// </summary>
        /// <param name="shipTemplateId"></param>
        /// <returns></returns>
        public DataTable GetTemplateStaticInfos(int shipTemplateId)
        {
            // Returns every label of the template whose name starts with '直接打印', with all columns,
            // as a DataTable for the caller to print.
            string sql = "select * from sys_shipTemplateLable where name like '直接打印%' and sys_shipTemplate_id=" + shipTemplateId;
            return DbUtil.FindDtBySql(sql);
        }

        /// <summary>
        /// 获取打印标签中的商品简称
        /// </summary>
        /// <returns></returns>
        public string GetShortTitleByOnlineKey(string onlinekey)
        {
            // Short names are matched by online key and by the current login's user name, so each
            // user keeps their own short names.
            Entity en = new Entity("bill_itemShortName").GetFirstByWhere("onlineKey={0} and sszgusername={1}", new object[] { onlinekey, LoginOnLine.CurLoginUser.UserName });
            if (en != null)
            {
                return en.GetString("itemShortName");
            }
            // No stored short name gives an empty string rather than null, so a caller can print
            // the result directly.
            return string.Empty;
        }

        /// <summary>
        /// 获取所有的商品简称
        /// </summary>
        /// <returns></returns>
        public IList<Entity> GetAllShortName()
        {
            // Uses the same per-user scope as GetShortTitleByOnlineKey, for callers that resolve
            // many keys at once.
            return new Entity("bill_itemShortName").FindByWhere("sszgusername={0}", new object[] { LoginOnLine.CurLoginUser.UserName });
        }
    }
}
