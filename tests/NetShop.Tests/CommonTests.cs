using System;
using System.Data;
using System.IO;
using NetShop.Common;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// Part 008 (NetShop.Common): Excel import, database backup and restore, product checks.
    /// </summary>
    public class CommonTests
    {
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
            string file = WriteXls(
                new[] { "淘宝订单" },
                new[] { "订单编号", "商品名称", "订单状态", "买家联系电话", "收货人详细地址", "收货人手机，电话" },
                new[] { "T-1", "连衣裙", "已付款", "0571-1", "杭州", "138" },
                new[] { "", "合计" });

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
            Assert.Equal("导入文件格式不正确！", Assert.Throws<Exception>(() => ExcelOperation.ExcelToDataSet(wrongTitle, "淘宝订单")).Message);

            string missing = WriteXls(new[] { "淘宝订单" }, new[] { "订单编号", "商品名称", "订单状态" }, new[] { "T-1", "连衣裙", "已付款" });
            Assert.Equal("该Excel文件缺少以下必须列：买家联系电话、收货人详细地址、收货人手机，电话",
                Assert.Throws<Exception>(() => ExcelOperation.ExcelToDataSet(missing, "淘宝订单")).Message);
        }
    }
}
