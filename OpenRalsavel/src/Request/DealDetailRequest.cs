/*
 * Parameters for reading one order's details. The seller number and order code are always added;
 * the list value is added only when present.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    public class DealDetailRequest : RalsaVelRequest
    {

        //卖家编号
        public long SellerUin { get; set; }

        //订单Id
        public string DealCode { get; set; }

        //列表值
        public long? ListItem { get; set; }

        /// <summary>
        /// All three values must be given here, because there is no other constructor.
        /// </summary>
        public DealDetailRequest(long uin ,string DealCode ,long? ListItem):base()
        {
            this.SellerUin = uin;
            this.DealCode= DealCode ;
            this.ListItem =ListItem ;
        }
        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> dic = base.GetParameters();
            // SellerUin is a non-nullable long, so it is always sent, as "0" if the caller passed
            // 0.
            dic.Add("sellerUin", SellerUin.ToString());
            dic.Add("dealCode", DealCode);
            // A null ListItem leaves out the listItem key entirely instead of sending an empty
            // value.
            if (ListItem.HasValue)
            {
                dic.Add("listItem", ListItem.Value.ToString());
            }
            return dic;
        }
    }
}
