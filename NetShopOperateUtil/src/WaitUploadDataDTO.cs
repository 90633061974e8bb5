/*
 * Property bag for one pending upload: the shop id and name, the content type and name, the
 * operation code, value and id, the uploaded entity's id, a detail URL and display names.
 */
namespace NetShop.OperateUtil
{
    public class WaitUploadDataDTO
    {
        public int ShopId { get; set; }
        public string ShopName { get; set; }
        public int ContentType { get; set; }
        public string ContentName { get; set; }
        public string DataOperateCode { get; set; }
        public int DataOperateValue { get; set; }
        public int UploadEntityId { get; set; }
        public int OperateId { get; set; }
        public string DetailUrl { get; set; }

        public string DataName { get; set; }

        public string OperateName { get; set; }

        public string DataPart { get; set; }
    }
}
