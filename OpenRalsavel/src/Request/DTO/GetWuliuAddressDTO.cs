/*
 * Holds one address record's id, postcode, phone numbers and detail text.
 */
namespace Open.Ralsavel.Request.DTO
{
    public class GetWuliuAddressDTO
    {
        public long AddressId { get; set; }
        public string Postcode { get; set; }
        public string Telephone { get; set; }
        public string Mobile { get; set; }
        public string DetailAddress { get; set; }
    }
}
