/*
 * Carries the item code and the on/off flags for what detail to return when fetching one item.
 */
namespace Open.Ralsavel.Request
{
    public class GetItemDTO
    {
        public string ItemCode { get; set; }
        public string ItemLocalCode { get; set; }
        public int? NeedParseAttr { get; set; }
        public int? NeedDetailInfo { get; set; }
        public int? NeedExtendInfo { get; set; }
    }
}
