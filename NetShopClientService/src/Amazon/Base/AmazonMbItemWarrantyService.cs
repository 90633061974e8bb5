/*
 * Declares an empty class with no fields, methods or behavior.
 */
namespace NetShop.Client.Service.Amazon.Base
{
    public class AmazonMbItemWarrantyService
    {
    }
}
