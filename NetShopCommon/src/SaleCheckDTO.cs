/*
 * Carries the header fields of a sales check document between layers. Most people fields come in
 * pairs: an integer id plus a display-name string.
 */
using System;

namespace NetShop.Common
{
    public class SaleCheckDTO
    {
        public int Id { get; set; }
        public int CheckType { get; set; }
        public string Code { get; set; }
        public DateTime CreateTime { get; set; }
        public string SourceCode { get; set; }
        public string SourceIds { get; set; }
        public string BillNo { get; set; }
        public int SysInfoId { get; set; }
        /// <summary>
        /// SysInfoId, ShopId, CustomerId and the other ids below each sit next to a string holding
        /// the matching name.
        /// </summary>
        public string SysInfo { get; set; }
        public int ShopId { get; set; }
        public string ShopName { get; set; }
        public string OrderNo { get; set; }
        public int CustomerId { get; set; }
        public string Customer { get; set; }
        public decimal PostFee { get; set; }
        public int FunctionaryId { get; set; }
        public string Functionary { get; set; }
        public int ManipulaterId { get; set; }
        public string Manipulater { get; set; }
        public double ItemNums { get; set; }
        public double Nums { get; set; }
        public decimal Amount { get; set; }
        public decimal DiscountAount { get; set; }
        /// <summary>
        /// State, Printed and CheckType are plain ints, so their allowed values are not enforced by
        /// this type.
        /// </summary>
        public int State { get; set; }
        public int CheckPersonId { get; set; }
        public string CheckPerson { get; set; }
        /// <summary>
        /// CheckDate, UndoDate, CancelDate and PrintedDate are non-nullable, so an unset date reads
        /// as DateTime.MinValue.
        /// </summary>
        public DateTime CheckDate { get; set; }
        public int UndoPersonId { get; set; }
        public string UndoPerson { get; set; }
        public DateTime UndoDate { get; set; }
        public int CancelPersonId { get; set; }
        public string CancelPerson { get; set; }
        public DateTime CancelDate { get; set; }
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
        public int ShipCompanyId { get; set; }
        public string ShipCompany { get; set; }
        public string LogisticsNo { get; set; }
        public int Printed { get; set; }
        public int PrintedPersonId { get; set; }
        public string PrintedPerson { get; set; }
        public DateTime PrintedDate { get; set; }
        public string RenrafenUserName { get; set; }
        public string Remark { get; set; }
        public DateTime ModifyTime { get; set; }
        //供销存业务单的整单费用 的总额
        public decimal OtherCharge { get; set; }
        public decimal TotalAmount { get; set; }
        //供销存业务单的 规则日期模式
        public DateTime BeginTime { get; set; }
        /// <summary>
        /// EndTime has the same non-nullable rule, so an unset value is DateTime.MinValue, not
        /// null.
        /// </summary>
        public DateTime EndTime { get; set; }
        public string CmbAudit { get; set; }
    }
}
