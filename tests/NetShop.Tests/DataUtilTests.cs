/*
 * Each test gets its own temporary database file, opened through SqlServerCeHelper with an empty
 * password, and the constructor creates three tables chained by foreign keys: order, order product
 * and refund. xUnit builds a new instance for every test, so no rows carry over between tests. The
 * tests drive Entity against that helper. They check that values bound to {0}-style placeholders
 * are matched as literal text, quotes included, and that deleting an order together with its
 * children walks both foreign keys. Dispose releases the helper and every pooled connection before
 * deleting the file, so no connection is left open on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DataUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// DataUtil's Entity and DbUtil through SqlServerCeHelper on a database file made here (an empty file,
    /// as the client ships it), with tables created in SQL CE's dialect.
    /// </summary>
    public class DataUtilTests : IDisposable
    {
        /// <summary>
        /// Path.GetTempFileName both picks a unique name and creates the file, so every test
        /// instance opens a database of its own.
        /// </summary>
        private readonly string file = Path.GetTempFileName();
        private readonly SqlServerCeHelper helper;

        public DataUtilTests()
        {
            // Every Entity in these tests is built on this one helper rather than on the program's
            // configured database.
            helper = new SqlServerCeHelper("Data Source=" + file + ";Password=");
            helper.ExecuteNonQuery("CREATE TABLE [bill_order] ([id] int IDENTITY(1,1) PRIMARY KEY, [orderCode] nvarchar(50), [buyerNick] nvarchar(50), [payment] money, [crtDate] datetime)");
            helper.ExecuteNonQuery("CREATE TABLE [bill_orderProduct] ([id] int IDENTITY(1,1) PRIMARY KEY, [bill_order_id] int FOREIGN KEY REFERENCES bill_order(id), [productName] nvarchar(100))");
            // The refund table declares its foreign key as a named table constraint, while the
            // product table declares its key inline; the cascade test needs
            // DeleteByKeyContainChild to follow both forms.
            helper.ExecuteNonQuery("CREATE TABLE [bill_refundment] ([id] int IDENTITY(1,1) PRIMARY KEY, [bill_orderProduct_id] int, CONSTRAINT FK_refund FOREIGN KEY (bill_orderProduct_id) REFERENCES bill_orderProduct(id))");
        }

        public void Dispose()
        {
            helper.Dispose();
            // The pool is closed after the helper is disposed, so that File.Delete runs with no
            // connection left open on the file.
            SqlCeConnectionPool.CloseAllConnection();
            File.Delete(file);
        }

        private int NewOrder(string code, string nick)
        {
            Entity order = new Entity("bill_order", helper);
            order["orderCode"] = code;
            // "BuyerNick" differs in case from the column buyerNick, and "ID" is read the same way
            // further down; both must resolve, so field names are matched without regard to case.
            order["BuyerNick"] = nick;
            order["payment"] = "12.50";
            order["crtDate"] = DateTime.Now.AddDays(-3);
            // Insert hands back an entity whose "id" holds the identity value the database
            // assigned; the first order is expected to get an id above 0 and the second a larger
            // one.
            return order.Insert().GetInt("id");
        }

        [Fact]
        public void EntityInsertFindUpdateDeleteBindsQuotedValues()
        {
            // The apostrophe in this name must be bound as data; pasted into the SQL text it would
            // end the string literal early.
            int first = NewOrder("A-1", "O'Brien");
            // If this value were pasted into the statement, the delete further down would match
            // every row and the count after it would be 0 instead of 1.
            int second = NewOrder("A-2", "x' or '1'='1");
            Assert.True(second > first && first > 0);

            // one string after a where-string with {0} is a value, not a field list; text compares without case
            Entity found = new Entity("bill_order", helper).GetFirstByWhere("buyerNick = {0}", "o'brien");
            // The stored value is matched with the lower-case "o'brien", which is why the comment
            // above notes that text compares without case.
            Assert.Equal(first, found.GetInt("ID"));
            Assert.Equal(12.5, found.GetDouble("payment"));
            // The id matches the first order but "x" matches no buyer, so an empty result shows
            // that both placeholders are applied together.
            Assert.Empty(new Entity("bill_order", helper).FindByWhere("buyerNick = {0} and id = {1}", "x", first));

            found["orderCode"] = "B-1";
            // UpdateByKey writes the changed field back to the row whose id the found entity
            // carries.
            found.UpdateByKey();
            Assert.Equal("B-1", new Entity("bill_order", helper).FindByKey(first).GetString("orderCode"));

            // The delete is expected to report exactly one affected row, which is only the second
            // order.
            Assert.Equal(1, new Entity("bill_order", helper).DeleteByWhere("buyerNick={0}", "x' or '1'='1"));
            // An empty where-string counts every row of the table, so exactly the first order is
            // left.
            Assert.Equal(1, new Entity("bill_order", helper).GetCountByWhere(""));
            Assert.Null(new Entity("bill_order", helper).FindByKey(second));
        }

        [Fact]
        public void DeleteByKeyContainChildFollowsForeignKeys()
        {
            int order = NewOrder("C-1", "a");
            int other = NewOrder("C-2", "b");
            // The first order appears twice in the array, so it gets two products and the other
            // order gets one; each product gets one refund, which gives three products and three
            // refunds.
            foreach (int id in new[] { order, order, other })
            {
                Entity product = new Entity("bill_orderProduct", helper);
                product["bill_order_id"] = id;
                int productId = product.Insert().GetInt("id");
                Entity refund = new Entity("bill_refundment", helper);
                refund["bill_orderProduct_id"] = productId;
                refund.Insert();
            }

            // After the delete, only the second order, its one product and that product's refund
            // may remain, so the counts below are 1, 1 and 1.
            new Entity("bill_order", helper).DeleteByKeyContainChild(order);

            // A null where-string counts every row, just as the empty string does.
            Assert.Equal(1, new Entity("bill_order", helper).GetCountByWhere(null));
            Assert.Equal(other, new Entity("bill_orderProduct", helper).GetFirstByWhere("").GetInt("bill_order_id"));
            Assert.Equal(1, new Entity("bill_refundment", helper).GetCountByWhere(null));
        }

    }
}
