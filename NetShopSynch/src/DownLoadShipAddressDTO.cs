/*
 * Holds one shipping address string for download data.
 */
namespace NetShop.Synch
{
    public class DownLoadShipAddressDTO
    {
        public string Address{get;set;}
    }
}
