/*
 * Carries one shop's login and app credentials with its credit figures, an outcome flag and a
 * message.
 */
namespace NetShop.Client.DTO
{
    public class GetUserCreditDTO
    {
        public string LoginSequence { get; set; }
        public int ShopId{ get; set; }
        public int SysId { get; set; }
        public string AppKey { get; set; }
        public string AppSecret { get; set; }
        public string ShopName { get; set; }
        public string RenrafenUserName { get; set; }
        public string ShopAccount { get; set; }
        /// <summary>
        /// Score and the two counts are long, but Sp_itemCount is an int.
        /// </summary>
        public long Score { get; set; }
        public long Total_num { get; set; }
        public long Good_num { get; set; }
        public int Sp_itemCount { get; set; }
        /// <summary>
        /// Starts false, with message null, until a caller sets them.
        /// </summary>
        public bool isOk { get; set; }
        public string message { get; set; }
    }
}
