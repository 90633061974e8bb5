/*
 * Covers NetShop.Common. ExcelOperation reads order sheets from .xls files written here with NPOI,
 * and Zip packs and unpacks a folder. On the configured database, DbOpeUtil backs up and restores,
 * and the product checks come from CheckProductFactory and CheckProductOfAmazon. CommonTests needs
 * no database. CommonDbTests derives from ConfiguredDatabase and is in the "Configured database"
 * collection, so xUnit runs it serially with the other classes of that collection that use the
 * same file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using DataUtil;
using NetShop.Common;
using NetShopEngine;
using Renrafen.CommonUtil;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// NetShopCommon (NetShop.Common): Excel import, database backup and restore, product checks.
    /// </summary>
    public class CommonTests
    {
        /// <summary>
        /// Each inner array becomes one row of string cells on Sheet1, with array i as row i and
        /// element j as column j. The workbook is written to a new .xls in the temp folder and its
        /// path is returned.
        /// </summary>
        private static string WriteXls(params string[][] rows)
        {
            HSSFWorkbook wk = new HSSFWorkbook();
            ISheet sheet = wk.CreateSheet("Sheet1");
            for (int i = 0; i < rows.Length; i++)
            {
                IRow row = sheet.CreateRow(i);
                for (int j = 0; j < rows[i].Length; j++)
                {
                    row.CreateCell(j).SetCellValue(rows[i][j]);
                }
            }
            // A GUID in "N" form gives each call its own file name, so tests running at the same
            // time never share a file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            using (FileStream fs = File.Create(file))
            {
                wk.Write(fs);
            }
            return file;
        }

        [Fact]
        public void ExcelOperation_ReadsOrderSheet()
        {
            // Row 0 is the title checked against the reader's second argument and row 1 holds the
            // headers. Row 2 is one order, and row 3 is a total line with an empty order number
            // that the reader must drop, leaving one data row.
            string file = WriteXls(
                new[] { "淘宝订单" },
                new[] { "订单编号", "商品名称", "订单状态", "买家联系电话", "收货人详细地址", "收货人手机，电话" },
                new[] { "T-1", "连衣裙", "已付款", "0571-1", "杭州", "138" },
                new[] { "", "合计" });

            // The returned table's columns are named by the header texts.
            DataTable dt = ExcelOperation.ExcelToDataSet(file, "淘宝订单");

            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("T-1", dt.Rows[0]["订单编号"]);
            Assert.Equal("杭州", dt.Rows[0]["收货人详细地址"]);
        }

        [Fact]
        public void ExcelOperation_RejectsWrongTitleAndMissingColumns()
        {
            string[] data = { "T-1", "连衣裙" };
            string wrongTitle = WriteXls(new[] { "拍拍订单" }, new[] { "订单编号", "商品名称" }, data);
            // The title 拍拍订单 does not match the expected 淘宝订单. Assert.Throws needs the exact type,
            // so the reader must throw a plain Exception.
            Assert.Equal("导入文件格式不正确！", Assert.Throws<Exception>(() => ExcelOperation.ExcelToDataSet(wrongTitle, "淘宝订单")).Message);

            // The title is right but only three headers are present, so the message lists the
            // three absent required columns joined by 、.
            string missing = WriteXls(new[] { "淘宝订单" }, new[] { "订单编号", "商品名称", "订单状态" }, new[] { "T-1", "连衣裙", "已付款" });
            Assert.Equal("该Excel文件缺少以下必须列：买家联系电话、收货人详细地址、收货人手机，电话",
                Assert.Throws<Exception>(() => ExcelOperation.ExcelToDataSet(missing, "淘宝订单")).Message);
        }

        [Fact]
        public void Zip_UnpacksIntoAFolderGivenWithoutTrailingSeparator()
        {
            string work = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string src = Path.Combine(work, "src");
            Directory.CreateDirectory(Path.Combine(src, "pics"));
            File.WriteAllText(Path.Combine(src, "shop.sdf"), "db");
            File.WriteAllText(Path.Combine(src, "pics", "1.jpg"), "pic");
            // The archive is placed beside src rather than inside it.
            string zipFile = Path.Combine(work, "shop.renrafen");
            string err;
            // PackFiles reports through err, which is null on success.
            Zip.PackFiles(zipFile, src, out err);
            Assert.Null(err);

            string dest = Path.Combine(work, "out");
            IList<string> files;
            // The destination has no trailing separator, and the unpacked files must keep their
            // relative paths, including the pics subfolder.
            Assert.True(Zip.UnpackFiles(zipFile, dest, out err, out files), err);
            Assert.Equal("db", File.ReadAllText(Path.Combine(dest, "shop.sdf")));
            Assert.Equal("pic", File.ReadAllText(Path.Combine(dest, "pics", "1.jpg")));
            Directory.Delete(work, true);
        }
    }

    /// <summary>
    /// NetShopCommon on the configured database file (bin/Data/NetShop.sdf), built by DBUpdateUtil as the first start
    /// builds it; the file is put back as it was afterwards.
    /// </summary>
    [Collection("Configured database")]
    public class CommonDbTests : ConfiguredDatabase
    {
        /// <summary>
        /// Inserts an sp_item with the given name, price and quantity and returns the new row's id.
        /// </summary>
        private static int NewItem(string name, double price, int nums)
        {
            Entity item = new Entity("sp_item");
            item["name"] = name;
            item["price"] = price;
            item["nums"] = nums;
            return item.Insert().GetInt("id");
        }

        [Fact]
        public void DbOpeUtil_RestoreTakesTheDatabaseBackToTheBackup()
        {
            NewItem("before", 1, 1);
            // The backup folders that already exist are recorded, so the one made here can be
            // found as the single new folder. Single fails if there are none or several.
            string[] oldBaks = DbOpeUtil.GetAllBakDirs().Select(d => d.FullName).ToArray();

            // as the wait form drives it: backup with [includePics, maxCount], restore with [path, includePics]
            DbOpeUtil ope = new DbOpeUtil();
            ope.ExcCode = "backup";
            ope.BeginExc(new object[] { false, 100 });
            // ExcResult carries the outcome, and its exception text becomes the failure message.
            Assert.True(ope.ExcResult.ExcSuc, Convert.ToString(ope.ExcResult.Ex));
            DirectoryInfo bak = DbOpeUtil.GetAllBakDirs().Single(d => !oldBaks.Contains(d.FullName));
            try
            {
                NewItem("after", 1, 1);
                // Two undeleted items before the restore: one from before the backup and one from
                // after it.
                Assert.Equal(2, new Entity("sp_item").GetCountByWhere("del=0"));

                ope.ExcCode = "restore";
                // The restore argument order is path, then includePics, the reverse of the backup
                // argument order.
                ope.BeginExc(new object[] { bak.FullName, false });
                Assert.True(ope.ExcResult.ExcSuc, Convert.ToString(ope.ExcResult.Ex));

                IList<Entity> items = new Entity("sp_item").FindByWhere("del=0");
                // Only "before" survives, so the restore replaced the data rather than merging
                // with it.
                Assert.Equal(new[] { "before" }, items.Select(i => i.GetString("name")).ToArray());
            }
            finally
            {
                // The new backup folder is removed even when an assertion fails.
                bak.Delete(true);
            }
        }

        [Fact]
        public void CheckProduct_QuantityMustEqualTheStockConfiguration()
        {
            Entity sort = new Entity("sys_sysSort");
            // A platform sort with sysId 2 linked to the item through sp_sysSort gives the item a
            // sort for that platform, ahead of the stock checks.
            sort["id"] = 501;
            sort["name"] = "女装";
            sort["sysId"] = 2;
            sort.Insert();
            int itemId = NewItem("连衣裙", 20, 10);
            Entity link = new Entity("sp_sysSort");
            link["itemId"] = itemId;
            link["sysId"] = 2;
            link["sysSortId"] = 501;
            link.Insert();
            // Stock quantities 3 + 7 = 10 equal the item's nums of 10, so the check returns an
            // empty string.
            foreach (int nums in new[] { 3, 7 })
            {
                Entity sku = new Entity("sp_sellProperty");
                sku["itemId"] = itemId;
                sku["price"] = 20;
                sku["nums"] = nums;
                sku.Insert();
            }
            ICheckProduct check = CheckProductFactory.GetCheckProduct(SysInfoEnum.Ralsavel);

            Entity item = new Entity("sp_item").FindByKey(itemId);
            Assert.Equal("", check.CheckProductSortAndPro(item, "", ";"));

            // Only the in-memory item changes. 9 is not the stock total of 10, so the quantity
            // message is returned.
            item["nums"] = 9;
            Assert.Equal("请确保商品数量与库存配置的数量之和相等", check.CheckProductSortAndPro(item, "", ";"));
        }

        [Fact]
        public void CheckProduct_StockConfigurationPriceBelowATenthIsReported()
        {
            Entity sort = new Entity("sys_sysSort");
            sort["id"] = 501;
            sort["name"] = "女装";
            sort["sysId"] = 2;
            sort.Insert();
            int itemId = NewItem("连衣裙", 20, 10);
            Entity link = new Entity("sp_sysSort");
            link["itemId"] = itemId;
            link["sysId"] = 2;
            link["sysSortId"] = 501;
            link.Insert();
            // Each stock row has 5 units, so 5 + 5 matches nums 10 and only the price rule can
            // fire. 0.05 is below 0.1.
            foreach (double price in new[] { 0.05, 20 })
            {
                Entity sku = new Entity("sp_sellProperty");
                sku["itemId"] = itemId;
                sku["price"] = price;
                sku["nums"] = 5;
                sku.Insert();
            }
            ICheckProduct check = CheckProductFactory.GetCheckProduct(SysInfoEnum.Ralsavel);

            string caption = SysInfoGetter.GetSysNameByEnum(SysInfoEnum.Ralsavel);
            // The message begins with the platform's name from SysInfoGetter.
            Assert.Equal(caption + "库存配置中的所有配置项价格必须大于等于0.1",
                check.CheckProductSortAndPro(new Entity("sp_item").FindByKey(itemId), "", ";"));
        }

        [Fact]
        public void CheckProduct_PinjuPriceStepThatIsNoNumberGetsAMessage()
        {
            ICheckProduct check = CheckProductFactory.GetCheckProduct(SysInfoEnum.Pinju);

            // Non-numeric text gets the message, and "5" passes with an empty string.
            Assert.Equal("加价幅度必须为大于0的整数", check.CheckSpPriceRise("五元"));
            Assert.Equal("", check.CheckSpPriceRise("5"));
        }

        [Fact]
        public void AmazonCheck_ALongManufacturerWarrantyDescriptionIsReported()
        {
            Entity warranty = new Entity("amazon_sp_ItemWarranty");
            warranty["sellerWarranty"] = "一年";
            // 1001 ASCII letters take 1001 bytes in any common encoding, one over the limit.
            warranty["mfrWarrantyLabor"] = new string('a', 1001);
            string result = string.Empty;

            // Findings are appended to result by reference, so Contains is used because other
            // findings may be there too.
            new CheckProductOfAmazon().OnlyCheckBase(new Entity("sp_item"), null, warranty, null, null, "描述", ";", ref result);

            Assert.Contains("[制造商保修描述]不能超过1000个字节", result);
        }
    }
}
