// Stand-in for the vendor's client library Renrafen.ApiClient: SortMapping.SortMappingService, where
// the client reports which category of one platform a user maps to a category of another. The
// stand-in keeps the latest mapping per seller and source category in a state file.
using System.Linq;
using System.Xml.Linq;

namespace Renrafen.ApiClient.SortMapping
{
    public static class SortMappingService
    {
        public static string Domain { get; set; }

        public static void UploadUserSortRel(int sellerId, string sortId, string toSortId)
        {
            StandInStore.Update("userSortRels", root =>
            {
                XElement rel = root.Elements("rel").FirstOrDefault(r => (int)r.Attribute("sellerId") == sellerId && (string)r.Attribute("sortId") == sortId);
                if (rel == null)
                {
                    rel = new XElement("rel", new XAttribute("sellerId", sellerId), new XAttribute("sortId", sortId ?? ""));
                    root.Add(rel);
                }
                rel.SetAttributeValue("toSortId", toSortId ?? "");
            });
        }
    }
}
