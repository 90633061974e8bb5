/*
 * Reads the first sheet of an .xls workbook with NPOI into a DataTable whose column names come
 * from the sheet's second row. Row 0 acts as a signature: its first cell must equal the caller's
 * expected text. Data rows start at row 2 and are kept only when their first cell is non-empty.
 * Unless the expected text contains "库存", the header must also hold a fixed set of order columns,
 * or an exception lists the missing ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Renrafen.CommonUtil;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System.IO;
using System.Data;
using System.Data.OleDb;
namespace NetShop.Common
{
    /// <summary>
    /// Excel 操作类
    /// </summary>
    public class ExcelOperation
    {
        /// <summary>
        /// 导入excel数据表
        /// </summary>
        /// <param name="filename">文件名路径</param>
        /// <param name="firstcellString">开始列信息(如 订单编号)</param>
        public static DataTable ExcelToDataSet(string filename, string firstcellString)
        {
            HSSFWorkbook wk;
            // The workbook is fully loaded in the constructor, so the stream can be closed before
            // any sheet is read.
            using (FileStream fs = File.Open(filename, FileMode.Open))
            {
                wk = new HSSFWorkbook(fs);
            }
            StringBuilder sb = new StringBuilder();

            ISheet sheet = wk.GetSheetAt(0);
            // LastRowNum is zero-based, so a value below 2 means fewer than three rows: the
            // signature row, the header and at least one data row.
            if (sheet.LastRowNum < 2)
            {
                throw new Exception("导入文件没有数据！");
            }

            // The header row's cell count bounds every column loop below, including those for data
            // rows.
            int cellcount = sheet.GetRow(1).LastCellNum;
            if (cellcount <= 0)
            {
                return null;
            }

            //填充列
            IList<string> colnames = new List<string>();
            IRow row = null;
            if (sheet.GetRow(0).GetCell(0).ToString() != firstcellString)
            {
                throw new Exception("导入文件格式不正确！");
            }
            row = sheet.GetRow(1);  
            DataTable dt = new DataTable();

            //填充内容
            for (int i = 1; i <= sheet.LastRowNum; i++)
            {
                row = sheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                //第1行列名
                if (i == 1)
                {
                    for (int j = row.FirstCellNum; j < cellcount; j++)
                    {
                        colnames.Add(DataConvert.ToString(row.GetCell(j)));
                        // DataTable column names must be unique, so a repeated header text makes
                        // this Add throw.
                        dt.Columns.Add(DataConvert.ToString(row.GetCell(j)));
                    }
                }
                else
                {
                    // Rows with an empty first cell are skipped.
                    if (!string.IsNullOrEmpty(DataConvert.ToString(row.GetCell(0))))
                    {
                        DataRow dr = dt.Rows.Add();
                        for (int j = row.FirstCellNum; j < cellcount; j++)
                        {
                            dr[colnames[j]] = DataConvert.ToString(row.GetCell(j));
                        }
                    }
                }
                //跳过无单号行
            }

            // Stock sheets skip the order-column checks.
            if (firstcellString.IndexOf("库存") < 0)
            {
                if (!colnames.Contains("商品名称") || !colnames.Contains("订单编号"))
                {
                    throw new Exception("选择的Excel文件与平台不一致！");
                }

                string notincols = string.Empty;
                if (!colnames.Contains("订单状态"))
                {
                    notincols += "订单状态、";
                }
                if (!colnames.Contains("买家联系电话"))
                {
                    notincols += "买家联系电话、";
                }
                if (!colnames.Contains("收货人详细地址"))
                {
                    notincols += "收货人详细地址、";
                }
                if (!colnames.Contains("收货人手机，电话"))
                {
                    notincols += "收货人手机，电话、";
                }
                // For example, if only 订单状态 and 买家联系电话 are missing, "订单状态、买家联系电话、" becomes
                // "订单状态、买家联系电话".
                notincols = notincols.TrimEnd('、');
                if (!string.IsNullOrEmpty(notincols))
                {
                    throw new Exception("该Excel文件缺少以下必须列："+notincols);
                }
            }

            return dt;
        }

    }
}
