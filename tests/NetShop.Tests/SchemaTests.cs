using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Xml;
using DataUtil;
using NetShop.Common;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The client's start on a new install: DBUpdateUtil.ExcDbUpdateSql on the configured database file,
    /// empty as it ships (bin/Data/NetShop.sdf). The file is put back as it was afterwards.
    /// </summary>
    [Collection("Configured database")]
    public class SchemaTests : ConfiguredDatabase
    {
        // the test builds the empty file itself, as the first start does
        public SchemaTests() : base(false)
        {
        }

        [Fact]
        public void FirstStartBuildsEveryTableAndLaterStartsKeepTheData()
        {
            DBUpdateUtil.ExcDbUpdateSql();

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(UpdateSql.UPDATE_SQL);
            SqlServerCeHelper helper = new SqlServerCeHelper();
            Assert.Equal(doc.SelectNodes("root/version/sql").Count, helper.GetDBTables().Count);
            Assert.True(helper.IfExistField("sys_sysEnumItem", "enumTypeCode"));
            Assert.True(helper.IfExistField("sys_uploadTaskDetail", "uploadState"));
            Assert.Equal("bill_order", helper.GetForeignKeys("bill_orderProduct")[0].ParentTableName, true);

            Entity order = new Entity("bill_order", helper);
            order["orderCode"] = "T-1";
            order["payment"] = 12.5;
            order["tradeTime"] = DateTime.Now;
            int orderId = order.Insert().GetInt("id");
            Entity product = new Entity("bill_orderProduct", helper);
            product["bill_order_id"] = orderId;
            product["productName"] = "p";
            product.Insert();
            // rows saved without the flag are found by the code's "del=0" filters
            Entity item = new Entity("sp_item", helper);
            item["name"] = "n";
            item["shopId"] = 3;
            item.Insert();
            Assert.Equal(1, new Entity("sp_item", helper).GetCountByWhere("del=0 and shopId={0}", 3));
            // base data keeps the server's ids, which other base rows refer to
            Entity sort = new Entity("sys_sysSort", helper);
            sort["id"] = 500;
            sort["name"] = "s";
            Assert.Equal(500, sort.Insert().GetInt("id"));
            Assert.NotNull(new Entity("sys_sysSort", helper).FindByKey(500));

            DBUpdateUtil.ExcDbUpdateSql();

            Assert.Equal(1, new Entity("bill_orderProduct", helper).GetCountByWhere("bill_order_id={0}", orderId));
            Assert.Equal(12.5, new Entity("bill_order", helper).FindByKey(orderId).GetDouble("payment"));
        }

        [Fact]
        public void StartWithoutTheDatabaseFileStops()
        {
            File.Delete(named);
            Assert.Throws<Exception>(() => DBUpdateUtil.ExcDbUpdateSql());
        }
    }

    /// <summary>Tests on the database file the settings name run alone.</summary>
    [CollectionDefinition("Configured database", DisableParallelization = true)]
    public class ConfiguredDatabaseCollection
    {
    }
}
