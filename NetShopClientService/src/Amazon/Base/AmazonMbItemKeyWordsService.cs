/*
 * Declares an empty public class that has no members and no behavior.
 */
namespace NetShop.Client.Service.Amazon.Base
{
    public class AmazonMbItemKeyWordsService
    {

    }
}
