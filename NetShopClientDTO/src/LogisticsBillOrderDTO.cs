/*
 * Plain record of four integers, including logistics bill and order ids.
 */
namespace NetShop.Client.DTO {
    public class LogisticsBillOrderDTO {
        public int id { get; set; }

        public int billLogisticsId { get; set; }

        public int billOrderId { get; set; }

        public int remark { get; set; }
    }
}
