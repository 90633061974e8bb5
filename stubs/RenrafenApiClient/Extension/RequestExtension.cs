// Stand-in for the vendor's client library Renrafen.ApiClient: sends a request and gives its answer.
// The product default values are those of the base data shipped with the vendor's web-service
// stand-in (VendorStandIn\BaseData\sys_productDefaultValue.txt: first line the field names, then one
// row a line, fields separated by '|'); the answer tells whether the category has any and when the
// data was last updated.
using System;
using System.IO;
using System.Linq;
using Renrafen.ApiClient.Request.Sort.Property;
using Renrafen.ApiClient.Response.Sort.Property;

namespace Renrafen.ApiClient.Extension
{
    public static class RequestExtension
    {
        public static GetProdcutDefaultValueListBySysSortIdResponse GetResponse(this ProductDefaultValueGetBySysSortIdRequest request)
        {
            GetProdcutDefaultValueListBySysSortIdResponse response = new GetProdcutDefaultValueListBySysSortIdResponse();
            string path = Path.Combine(Path.Combine(StandInStore.ShippedFolder, "BaseData"), "sys_productDefaultValue.txt");
            string[] lines = File.Exists(path) ? File.ReadAllLines(path).Where(l => l.Trim().Length > 0).ToArray() : new string[0];
            int sortField = lines.Length == 0 ? -1 : Array.FindIndex(lines[0].Split('|'), f => f.Equals("sortId", StringComparison.OrdinalIgnoreCase));
            if (sortField < 0 || !lines.Skip(1).Any(l => l.Split('|').ElementAtOrDefault(sortField) == request.SortId.ToString()))
            {
                return response.Fail<GetProdcutDefaultValueListBySysSortIdResponse>("1004", "类目[" + request.SortId + "]没有属性默认值数据");
            }
            response.LastUpdateTime = File.GetLastWriteTime(path).ToString("yyyy-MM-dd HH:mm:ss");
            return response;
        }
    }
}
