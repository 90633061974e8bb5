/*
 * Serves delivery-slip printing. GetLogisticsTemplate loads a carrier's ship template, preferring
 * a user copy over the base one, and returns it in a DataSet together with its labels.
 * EditLogisticsBill writes carrier, tracking number and sender details back onto an order.
 * ReadPrintCnt and WritePrintCnt read and write the slip's print settings as "Logistics" keys
 * through one shared BaseService instance, so the two key lists must stay in step. The remaining
 * methods look up sender addresses with place names, map an order's carrier to the template
 * carrier id, and read a template's fixed-text labels by the same sys_shipTemplate_id key used for
 * the label table.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Data.SqlServerCe;
using System.Linq;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.OperateUtil;
using DataConvert = Renrafen.CommonUtil.DataConvert;

using NetShop.Client.DTO;
namespace NetShop.Client.Service
{
    public class LogisiticsBillPrintService:BaseService
    {
        /// <summary>
        /// ReadPrintCnt and WritePrintCnt both go through this field rather than the inherited
        /// members; a new instance is created with each service object.
        /// </summary>
        BaseService baseService = new BaseService();
        /// <summary>
        /// 获取物流模板
        /// </summary>
        /// <returns></returns>
        public DataSet GetLogisticsTemplate(string shipCompanyTempleteName)
        {
            // Stays empty until a template row is found, which lets callers test for "no template"
            // by its table count.
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("dtTmpInfor");
            DataTable dtUserTemplates = null;
            // Both queries below replace this table, so the "dtTmpInfor" name set here does not
            // reach the DataSet either.
            dt.TableName = "dtTmpInfor";
            int cnt = 0;
            // Single quotes are doubled because the name is placed inside quoted SQL literals
            // below.
            string safeCompanyName = (shipCompanyTempleteName ?? "").Replace("'", "''");

            // A user template (isBase=0) for this company takes priority; the base template is the
            // fallback.
            dtUserTemplates = DbUtil.FindDtBySql("select id from sys_shipTemplate where shipCompanyName='" + safeCompanyName + "' and isBase=0");
            // The count only chooses which query runs next; the ids in this table are not used
            // again.
            cnt = dtUserTemplates.Rows.Count;
            // For example, a company with one user template and one base template gives cnt = 1,
            // so the user query runs and the base template is ignored.
            if (cnt ==0)
            {
                // The left join keeps the template even when no sys_shipCompany row matches its
                // shipCompanyId; url and companyName are then null.
                dt = DbUtil.FindDtBySql("select t.*,c.url,c.name as companyName from sys_shipTemplate t left join sys_shipCompany c on t.shipCompanyId=c.id where shipCompanyName='" + safeCompanyName + "' and isBase=1");//base
            }
            else
            {
                // Same columns as the base query, so callers read either result the same way.
                dt = DbUtil.FindDtBySql("select t.*,c.url,c.name as companyName from sys_shipTemplate t left join sys_shipCompany c on t.shipCompanyId=c.id where shipCompanyName='" + safeCompanyName + "' and isBase=0");//user
            }
            // When no template of either kind exists for the company, a DataSet with no tables is
            // returned; the callers then keep the template they have.
            if (dt.Rows.Count == 0)
            {
                return ds;
            }
            // With several matching templates only the first row is used; neither query has an
            // order by, so which row comes first is not set by this code.
            string shipTemplateId = dt.Rows[0]["id"].ToString();
            DataTable dtLabels = new DataTable("dtLabel");
            dtLabels.TableName = "dtLabel";
            // This assignment replaces the table built above, so the "dtLabel" name set on it does
            // not reach the DataSet.
            dtLabels = new Entity("sys_shipTemplateLable").FindDtByWhere("sys_shipTemplate_id=" + shipTemplateId);
            // The caller gets the template as the first table and its labels as the second.
            ds.Tables.Add(dt);
            ds.Tables.Add(dtLabels);
            // Callers that read Tables[0] and Tables[1] rely on this order.
            return ds;
        }      

        /// <summary>
        /// 编辑发货单
        /// </summary>
        /// <param name="billDetailDTO"></param>
        public void EditLogisticsBill(LogisiticsBillDetailDTO billDetailDTO)
        {
            // Each field is set only when the DTO has a value, so empty fields keep their stored
            // values; logisticsNo is the exception and is cleared when empty.
            Entity ent = new Entity("bill_order");
            if (billDetailDTO.shipCompanyId > 0)
            {
                // The DTO's ship fields map to the order's logistics columns: shipCompanyId goes
                // to logisticsCompanyId and shipCompanyName to logisticsCompany.
                ent["logisticsCompanyId"] = billDetailDTO.shipCompanyId;
            }
            // Id and name are checked separately, so a DTO may carry one without the other and
            // only that column is changed.
            if (!string.IsNullOrEmpty(billDetailDTO.shipCompanyName))
            {
                ent["logisticsCompany"] = billDetailDTO.shipCompanyName;
            }
            if (!string.IsNullOrEmpty(billDetailDTO.logisticsNo))
            {
                ent["logisticsNo"] = billDetailDTO.logisticsNo;
            }else
            {
                ent["logisticsNo"] = "";
            }
            if (billDetailDTO.deliveryAddressId > 0)
            {
                // The address id and the address text are stored in separate columns;
                // senderAddress is the text written to deliveryaddress.
                ent["deliveryaddressid"] = billDetailDTO.deliveryAddressId;
            }
            if (!string.IsNullOrEmpty(billDetailDTO.senderAddress))
            {
                ent["deliveryaddress"] = billDetailDTO.senderAddress;
            }
            if (!string.IsNullOrEmpty(billDetailDTO.sendDate))
            {
                // sendDate arrives as text, and DataConvert.ToDateTime decides what an unparsable
                // value turns into.
                ent["deliveryTime"] = DataConvert.ToDateTime(billDetailDTO.sendDate);
            }
            ent["modifyTime"] = DateTime.Now;
            // The row is picked by billDetailDTO.id; modifyTime is always updated.
            ent.UpdateByKey(billDetailDTO.id);
        }

        /// <summary>
        /// Every setting falls back to the default given here when nothing is stored; the boolean
        /// ones throw in Convert.ToBoolean if the stored text is not "True" or "False".
        /// </summary>
        public LogisiticsBillPrintSettingDTO ReadPrintCnt()
        {
            // Sizes, copy counts, paper size and offsets stay strings here, and parsing them is
            // left to the caller. The first group of flags uses Convert.ToBoolean and the later
            // ones DataConvert.ToBoolean, so a stored value that one accepts may not suit the
            // other.
            return new LogisiticsBillPrintSettingDTO()
            {
                showTitle = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowTitle", "true")),
                titlecCntent = this.baseService.GetUserConfig("AppConfig", "Logistics", "Title", "发货单"),
                showPage = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowPage", "true")),
                showTradeCode = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowTradeCode", "true")),
                showSendTime = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowSendTime", "true")),
                showBuyerName = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowBuyerName", "true")),
                showBuyerAccount = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowBuyerAccount", "true")),
                showBuyerMobile = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowBuyerMobile", "true")),
                showBuyerPhone = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowBuyerPhone", "true")),
                showBuyerAddress = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowBuyerAddress", "true")),
                showBuyerMessage = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowBuyerMessage", "true")),
                showSellerName = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowSellerName", "true")),
                showSellerAccount = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowSellerAccount", "true")),
                showSellerMobile = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowSellerMobile", "true")),
                showSellerPhone = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowSellerPhone", "true")),
                showSellerShop = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowShopName", "true")),
                showSellerMessage = Convert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowSellerMessage", "true")),
                titleSize = this.baseService.GetUserConfig("AppConfig", "Logistics", "TitleSize", "18"),
                contentSize = this.baseService.GetUserConfig("AppConfig", "Logistics", "ContentSize", "10"),
                showSalerAddress = DataConvert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowSalerAddress", "true")),
                showShipCompany = DataConvert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowShipCompany", "true")),
                showLogisticsNo = DataConvert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowLogisticsNo", "true")),
                showMemo = DataConvert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowMemo", "true")),
                memo = this.baseService.GetUserConfig("AppConfig", "Logistics", "Memo", "感谢您的惠顾，如果您满意，请告诉您的朋友，小店将更加竭诚为您提供服务！"),
                paperSize = this.baseService.GetUserConfig("AppConfig", "Logistics", "PaperSize", "A4"),
                copiesPerPerper = this.baseService.GetUserConfig("AppConfig", "Logistics", "CopiesPerPerper", "1"),
                printCopies = this.baseService.GetUserConfig("AppConfig", "Logistics", "PrintCopies", "1"),
                showCopyTitle = DataConvert.ToBoolean(this.baseService.GetUserConfig("AppConfig", "Logistics", "ShowCopyTitle", "true")),
                copyTitle1 = this.baseService.GetUserConfig("AppConfig", "Logistics", "CopyTitle1", "第1联"),
                copyTitle2 = this.baseService.GetUserConfig("AppConfig", "Logistics", "CopyTitle2", "第2联"),
                copyTitle3 = this.baseService.GetUserConfig("AppConfig", "Logistics", "CopyTitle3", "第3联"),
                copyTitle4 = this.baseService.GetUserConfig("AppConfig", "Logistics", "CopyTitle4", "第4联"),
                paperWidth = this.baseService.GetUserConfig("AppConfig", "Logistics", "PaperWidth", "210"),
                paperHigh = this.baseService.GetUserConfig("AppConfig", "Logistics", "PaperHigh", "99"),
                printOffsetL = this.baseService.GetUserConfig("AppConfig", "Logistics", "PrintOffsetL", "4.0"),
                printOffsetR = this.baseService.GetUserConfig("AppConfig", "Logistics", "PrintOffsetR", "5.0"),
                printOffsetT = this.baseService.GetUserConfig("AppConfig", "Logistics", "PrintOffsetT", "5.0"),
                printOffsetB = this.baseService.GetUserConfig("AppConfig", "Logistics", "PrintOffsetB", "4.0")
            };
        }

        /// <summary>
        /// Key names must match ReadPrintCnt exactly, including ShowShopName for showSellerShop, or
        /// saved values are not read back.
        /// </summary>
        public void WritePrintCnt(LogisiticsBillPrintSettingDTO dto)
        {
            // bool.ToString writes "True"/"False", which Convert.ToBoolean in ReadPrintCnt reads
            // back.
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowTitle", dto.showTitle.ToString());
            // ToString on the title throws when it is null, as Memo does below; the paper,
            // copy-title and offset fields further down are passed without ToString.
            this.baseService.SetUserConfig("AppConfig", "Logistics", "Title", dto.titlecCntent.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowPage", dto.showPage.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowTradeCode", dto.showTradeCode.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowSendTime", dto.showSendTime.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowBuyerName", dto.showBuyerName.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowBuyerAccount", dto.showBuyerAccount.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowBuyerMobile", dto.showBuyerMobile.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowBuyerPhone", dto.showBuyerPhone.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowBuyerAddress", dto.showBuyerAddress.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowBuyerMessage", dto.showBuyerMessage.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowSellerName", dto.showSellerName.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowSellerAccount", dto.showSellerAccount.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowSellerMobile", dto.showSellerMobile.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowSellerPhone", dto.showSellerPhone.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowShopName", dto.showSellerShop.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowSellerMessage", dto.showSellerMessage.ToString());
            // TitleSize and ContentSize are read back by ReadPrintCnt as raw strings, so whatever
            // text ToString gives here is what callers get.
            this.baseService.SetUserConfig("AppConfig", "Logistics", "TitleSize", dto.titleSize.ToString());
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ContentSize", dto.contentSize.ToString());
            // These flags are written with DataConvert.ToString and read back with
            // DataConvert.ToBoolean, so those two helpers must agree on the text form of a
            // boolean.
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowSalerAddress", Renrafen.CommonUtil.DataConvert.ToString(dto.showSalerAddress));
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowShipCompany", Renrafen.CommonUtil.DataConvert.ToString(dto.showShipCompany));
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowLogisticsNo", Renrafen.CommonUtil.DataConvert.ToString(dto.showLogisticsNo));
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowMemo", Renrafen.CommonUtil.DataConvert.ToString(dto.showMemo));
            // Throws when memo is null, because ToString is called on it.
            this.baseService.SetUserConfig("AppConfig", "Logistics", "Memo", dto.memo.ToString());
            // Passed straight through, so a null here is handed to SetUserConfig as it is.
            this.baseService.SetUserConfig("AppConfig", "Logistics", "PaperSize", dto.paperSize);
            this.baseService.SetUserConfig("AppConfig", "Logistics", "CopiesPerPerper", dto.copiesPerPerper);
            this.baseService.SetUserConfig("AppConfig", "Logistics", "PrintCopies", dto.printCopies);
            this.baseService.SetUserConfig("AppConfig", "Logistics", "ShowCopyTitle", Renrafen.CommonUtil.DataConvert.ToString(dto.showCopyTitle));
            this.baseService.SetUserConfig("AppConfig", "Logistics", "CopyTitle1", dto.copyTitle1);
            this.baseService.SetUserConfig("AppConfig", "Logistics", "CopyTitle2", dto.copyTitle2);
            this.baseService.SetUserConfig("AppConfig", "Logistics", "CopyTitle3", dto.copyTitle3);
            this.baseService.SetUserConfig("AppConfig", "Logistics", "CopyTitle4", dto.copyTitle4);
            this.baseService.SetUserConfig("AppConfig", "Logistics", "PaperWidth", dto.paperWidth);
            this.baseService.SetUserConfig("AppConfig", "Logistics", "PaperHigh", dto.paperHigh);
            this.baseService.SetUserConfig("AppConfig", "Logistics", "PrintOffsetL", dto.printOffsetL);
            this.baseService.SetUserConfig("AppConfig", "Logistics", "PrintOffsetR", dto.printOffsetR);
            this.baseService.SetUserConfig("AppConfig", "Logistics", "PrintOffsetT", dto.printOffsetT);
            // The four offsets pair with PrintOffsetL/R/T/B in ReadPrintCnt; a key renamed in only
            // one method silently falls back to the default.
            this.baseService.SetUserConfig("AppConfig", "Logistics", "PrintOffsetB", dto.printOffsetB);
        }

        /// <summary>
        /// 获取默认发货地址
        /// </summary>
        /// <param name="deliveryAddressId">发货地址id</param>
        /// <returns></returns>
        public DataTable GetDeliveryAddress(string deliveryAddressId, string shopId)
        {
            DataTable dt = null;
            Entity ent = new Entity("bill_deliveryAddress");
            // The place names come back as the columns p, c and d, for province, city and
            // district, next to the address fields. distinct drops rows repeated by the joins.
            string sql = " SELECT distinct  addr.deliveryName,addr.custom1,addr.custom2,addr.custom3,addr.isDefault, addr.id, addr.contact, \r\n" +
                "                                addr.streetAddress, addr.zip,addr.companyName, addr.telephone,\r\n" +
                "                                addr.mobile,sys_p.district as p,\r\n" +
                "                                sys_c.district as c,\r\n" +
                "                                sys_d.district as d";
            // A positive address id looks up that one address; otherwise every address of the shop
            // is returned.
            if (Renrafen.CommonUtil.DataConvert.ToInt(deliveryAddressId) > 0)
            {
                // province joins on sys_sysDistrict.id while city and district join on
                // districtCode; changing either join key breaks the place names.
                sql += " FROM ((bill_deliveryAddress AS addr LEFT JOIN sys_sysDistrict AS sys_p ON CONVERT(nvarchar(50), addr.province) = sys_p.id) \r\n" +
                             "                          LEFT JOIN sys_sysDistrict AS sys_c  ON CONVERT(nvarchar(50), addr.city) = sys_c.districtCode)\r\n" +
                             "                          LEFT JOIN sys_sysDistrict AS sys_d  ON CONVERT(nvarchar(50), addr.district) = sys_d.districtCode\r\n" +
                             "                          where addr.id=" + int.Parse(deliveryAddressId) + " and addr.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "'";
            }
            else
            {
                // Without a positive address id, every address of the shop that belongs to the
                // current login user is listed. int.Parse throws when shopId is not an integer,
                // for example null or empty.
                sql += " FROM ((bill_deliveryAddress AS addr LEFT JOIN sys_sysDistrict AS sys_p ON CONVERT(nvarchar(50), addr.province)= sys_p.id) \r\n" +
                             "                          LEFT JOIN sys_sysDistrict AS sys_c  ON CONVERT(nvarchar(50), addr.city)= sys_c.districtCode)\r\n" +
                             "                          LEFT JOIN sys_sysDistrict AS sys_d  ON CONVERT(nvarchar(50), addr.district) = sys_d.districtCode\r\n" +
                             "                          where addr.shopId=" + int.Parse(shopId) + " and addr.renrafenUserName='" + LoginOnLine.CurLoginUser.UserName.Trim().Replace("'", "''") + "'";
            }
            // Both branches limit rows to the logged-in user's name with quotes doubled. For
            // example, deliveryAddressId "12" fetches only address 12 of that user, and "0" lists
            // the shop's addresses.
            dt = new EntityCustom().FindDtBySql(sql);
            return dt;
        }
        /// <summary>
        /// The same flags as DeliveryAndLogisticsPrintService reads; a label that the template does
        /// not have counts as not shown.
        /// </summary>
        public LoginsiticsLabelShowDTO LableGetShow(int shipTemplateId)
        {
            // A new DeliveryAndLogisticsPrintService is made on each call and holds no state from
            // this one.
            return new DeliveryAndLogisticsPrintService().LableGetShow(shipTemplateId);
        }

        /// <summary>
        /// 根据订单id得到系统快递公司Id
        /// </summary>
        /// <param name="orderId">订单id</param>
        /// <returns></returns>
        public int GetShipCompanyIdByOrderId(int orderId)
        {
            // top (1) takes a single carrier id even if the where clause matched more than one
            // row.
            string sql = "select top (1) logisticsCompanyId from bill_order where id=" + orderId;
            int systemSynCompanyId =DbUtil.GetIntBySql(sql);
            // An order with no carrier gives 0, and so does a carrier with no active mapping in
            // sys_shipcompanyRel.
            if (systemSynCompanyId == 0)
            {
                return 0;
            }
            // Maps the order's carrier id to the carrier id used by the template tables.
            sql = "select top (1) shipCompanyId from sys_shipcompanyRel where del=0 and sysShipCompanyId=" + systemSynCompanyId;
            // For example, order 100 with logisticsCompanyId 7 finds the sys_shipcompanyRel row
            // with sysShipCompanyId = 7 and del = 0 and returns its shipCompanyId. Relation rows
            // with del other than 0 are ignored.
            return DbUtil.GetIntBySql(sql);
        }

        /// <summary>
        /// 得到快递单自定义静态信息
        /// </summary>
        /// <param name="shipTemplateId"></param>
        /// <returns></returns>
        public DataTable GetTemplateStaticInfos(int shipTemplateId)
        {
            // Labels whose name starts with 直接打印 are the fixed text printed on the slip.
            string strSql = "select * from sys_shipTemplateLable where name like '直接打印%' and sys_shipTemplate_id=" + shipTemplateId;
            // All label columns are returned. Other labels of the template are read through
            // GetLogisticsTemplate or LableGetShow.
            return DbUtil.FindDtBySql(strSql);
        }

    }
}
