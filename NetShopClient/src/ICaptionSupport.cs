/*
 * Lets a view expose a read-only caption string to its host.
 */
namespace NetShop.Client
{
    public interface ICaptionSupport
    {
        string Caption { get; }
    }
}
