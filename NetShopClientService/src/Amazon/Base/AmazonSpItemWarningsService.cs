/*
 * Declares an empty service class with no members or behavior.
 */
namespace NetShop.Client.Service.Amazon.Base
{
    public class AmazonSpItemWarningsService
    {
    }
}
