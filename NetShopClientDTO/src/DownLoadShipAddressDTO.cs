namespace NetShop.Client.DTO
{
    /// <summary>
    /// 下载发货地址传输对象
    /// </summary>
    public class DownLoadShipAddressDTO
    {
        /// <summary>
        /// 发货地址
        /// </summary>
        public string Address { get; set; }
    }
}
