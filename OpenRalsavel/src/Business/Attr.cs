/*
 * Wraps three category and attribute lookups. Each passes its request, the URL that GetUrl builds
 * from an "attr." method key, and the token to the inherited client's Execute, and returns the
 * typed response.
 */
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;

namespace Open.Ralsavel.Business
{
    public class Attr : RalsaVelBusiness
    {

        public NavigationChildListResponse GetNavigationChildList(NavigationChildListRequest request, RalsaVelToken token)
        {
            // If the request's NavigationId is null, the request sends no navigationId key at all.
            return client.Execute<NavigationChildListResponse, NavigationChildListRequest>(request, GetUrl("attr.getNavigationChildList"), token);
        }

        public AttributeListResponse GetAttributeList(AttributeListRequest request, RalsaVelToken token)
        {
            return client.Execute<AttributeListResponse, AttributeListRequest>(request, GetUrl("attr.getAttributeList"), token);
        }

        public AttributeOptionListResponse GetAttrOptionList(AttributeOptionListRequest request, RalsaVelToken token)
        {
            return client.Execute<AttributeOptionListResponse, AttributeOptionListRequest>(request, GetUrl("attr.getAttrOptionList"), token);
        }

    }
}
