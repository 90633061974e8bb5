using System.Xml.Linq;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The worker's Taobao product tasks (009's TaoBaoApiDownloadOfProduct and its detail) on the stand-in's store.
    /// </summary>
    public partial class SynchTests
    {
        [Fact]
        public void ProductDownloadOfADistributedShop_BringsTheSellersItemIntoSpItem()
        {
            int shopId = NewTaobaoShop(nick % 1000000000, new XElement("items", new XElement("item",
                new XElement("num_iid", 1001), new XElement("title", "西湖龙井"), new XElement("cid", 50010850),
                new XElement("approve_status", "onsale"), new XElement("num", 5), new XElement("price", "88.00"),
                new XElement("outer_id", "LJ-1"), new XElement("desc", "明前茶"))));
            int taskId = NewOrderDownload(shopId, null, ContentTypeEnum.Product);

            Entity task = RunTask(shopId, taskId);

            Assert.Equal((int)DownloadStateEnum.Completed, task.GetInt("downloadState"));
            Entity item = new Entity("sp_item").GetFirstByWhere("shopId={0} and onlineKey={1}", shopId, "1001");
            Assert.NotNull(item);
            Assert.Equal("西湖龙井", item.GetString("name"));
            Assert.Equal(5, item.GetInt("nums"));
            Assert.Equal("明前茶", new Entity("sp_itemContent").GetFirstByWhere("itemId={0}", item.GetInt("id")).GetString("content"));
        }
    }
}
