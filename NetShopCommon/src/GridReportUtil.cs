/*
 * Helpers for the Grid++Report COM library: registering a license, copying rows from a DataTable
 * or DataView into a report's detail recordset, and converting between RGB and OLE color values.
 * Both fill methods match report fields to data columns by lower-cased name and prefer a field's
 * DBFieldName over its Name. Columns with no matching field are skipped, and report fields with no
 * column are left unassigned for the caller to set by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using grproLib;
 



namespace NetShop.Common
{
    /// <summary>
    /// 报表工具
    /// </summary>
    public static class GridReportUtil
    {

        /// <summary>
        /// 激活报表
        /// </summary>
        public static void RegisterGridppReport()
        {


            //激活grid++report
            grproLib.GridppReport GridppReport1 = new grproLib.GridppReportClass();

            // Register returns true only when activation succeeds.
            bool flag = GridppReport1.Register("YOUR_GRIDPP_LICENSE_KEY");

            if (!flag)//激活成功返回true。失败返回false
            {
                // A failure is not fatal: a modal Windows Forms warning is shown, and the library
                // then runs in trial mode.
                System.Windows.Forms.MessageBox.Show("Register Grid++Report Failed, Grid++Report will run in trial mode.", "Register", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            

        }

        /// <summary>
        /// 添加记录到报表
        /// </summary>
        /// <param name="Report">报表</param>
        /// <param name="datatable">数据表</param>
        public static void FillRecordToReport(grproLib.IGridppReport Report, DataTable datatable)
        {

            //将grid++report数据库字段名称集提取到Dictionary中记录
            Dictionary<string, grproLib.IGRField> dicField = new Dictionary<string, grproLib.IGRField>();
            // Keys are lower-cased column names so that matching ignores case. Two columns whose
            // names differ only by case make Add throw for a duplicate key.
            foreach (DataColumn item in datatable.Columns)
            {
                dicField.Add(item.ColumnName.ToLower(), null);
            }

            //由于当前 报表中可能存在表外字段，表外字段是不进行循环赋值的
            //因此，本方法中将水晶字段外部字段设置表外字段属性，后期手动赋值

            string spFieldName = string.Empty;

            // A field binds to a column through DBFieldName when it is set, otherwise through
            // Name. If two fields map to the same column, the later one in Fields wins.
            foreach (grproLib.IGRField item in Report.DetailGrid.Recordset.Fields)
            {
                spFieldName = item.Name.ToLower();
                if (item.DBFieldName != null)
                {
                    spFieldName = item.DBFieldName.ToLower();
                }

                if (dicField.ContainsKey(spFieldName))
                {
                    dicField[spFieldName] = item;
                }
            }


            //获取不匹配的字段名称集
            List<string> listOtherFieldName = new List<string>();
            // Columns with no field are collected first and removed afterwards, because a
            // Dictionary cannot be changed while it is being enumerated.
            foreach (KeyValuePair<string, grproLib.IGRField> item in dicField)
            {
                if (item.Value == null)
                {
                    listOtherFieldName.Add(item.Key);
                }
            }

            //删除这些不匹配的字段
            foreach (string item in listOtherFieldName)
            {
                dicField.Remove(item);
            }


            //开始追加字段到Report

            string spDBFieldName = string.Empty;
            // One Append/Post pair per data row; only matched fields get a value, so unmatched
            // report fields are never written here.
            foreach (DataRow datarow in datatable.Rows)//iterate over data records  
            {
                Report.DetailGrid.Recordset.Append();//append a record 
                foreach (DataColumn  dataColumn in datatable.Columns)
                {
                    spDBFieldName = dataColumn.ColumnName.ToLower();
                    if (dicField.ContainsKey(spDBFieldName))
                    {
                        dicField[spDBFieldName].Value = datarow[dataColumn];
                    }
                }

                Report.DetailGrid.Recordset.Post();//save the appended record  
            }


       

        }

        /// <summary>
        /// 添加记录到报表
        /// </summary>
        /// <param name="Report">报表</param>
        /// <param name="dataView">数据视图</param>
        public static void FillRecordToReport(grproLib.IGridppReport Report, DataView dataView)
        {

            //将grid++report数据库字段名称集提取到Dictionary中记录
            Dictionary<string, grproLib.IGRField> dicField = new Dictionary<string, grproLib.IGRField>();
            foreach (DataColumn item in dataView.Table.Columns)
            {
                dicField.Add(item.ColumnName.ToLower(), null);
            }

            //由于当前 报表中可能存在表外字段，表外字段是不进行循环赋值的
            //因此，本方法中将水晶字段外部字段设置表外字段属性，后期手动赋值

            string spFieldName = string.Empty;

            foreach (grproLib.IGRField item in Report.DetailGrid.Recordset.Fields)
            {
                spFieldName = item.Name.ToLower();
                if (item.DBFieldName != null)
                {
                    spFieldName = item.DBFieldName.ToLower();
                }

                if (dicField.ContainsKey(spFieldName))
                {
                    dicField[spFieldName] = item;
                }
            }


            //获取不匹配的字段名称集
            List<string> listOtherFieldName = new List<string>();
            foreach (KeyValuePair<string, grproLib.IGRField> item in dicField)
            {
                if (item.Value == null)
                {
                    listOtherFieldName.Add(item.Key);
                }
            }

            //删除这些不匹配的字段
            foreach (string item in listOtherFieldName)
            {
                dicField.Remove(item);
            }


            //开始追加字段到Report

            string spDBFieldName = string.Empty;
            // The matching works as in the DataTable overload, but rows come from the view, so the
            // view's filter and sort order decide which rows are appended and in what order.
            foreach (DataRowView datarow in dataView)//iterate over data records  
            {
                Report.DetailGrid.Recordset.Append();//append a record 
                foreach (DataColumn dataColumn in dataView.Table.Columns)
                {
                    spDBFieldName = dataColumn.ColumnName.ToLower();
                    if (dicField.ContainsKey(spDBFieldName))
                    {
                        // The value is read through the DataRowView by column name rather than
                        // from the underlying DataRow directly.
                        dicField[spDBFieldName].Value = datarow[dataColumn.ColumnName];
                    }
                }

                Report.DetailGrid.Recordset.Post();//save the appended record  
            }



        }

        /// <summary>
        /// RGB转换为Ole
        /// </summary>
        public static uint RGBToOleColor(byte r, byte g, byte b)
        {
            // An OLE color keeps red in the low byte, then green, then blue. RGB(255,128,0) gives
            // 0*65536 + 128*256 + 255 = 33023.
            return (uint)(b * 256 * 256 + g * 256 + r);
        }

        /// <summary>
        /// color转换为OleColor
        /// </summary>
        public static uint ColorToOleColor(System.Drawing.Color color)
        {
            // The alpha channel is dropped; only R, G and B go into the value.
            return RGBToOleColor(color.R, color.G, color.B);
        }

        /// <summary>
        /// OleColor转换为RGB
        /// </summary>
        public static string GetRGBFromOleColor(uint oleColor)
        {
            // Reverses RGBToOleColor: for 33023, b = 33023 / 65536 = 0, g = 33023 / 256 = 128, and
            // r = 33023 - 32768 = 255.
            int b = (int)oleColor / (256 * 256);
            int g = (int)(oleColor - b * 256 * 256) / 256;
            int r = (int)(oleColor - b * 256 * 256 - g * 256);

            // The result is decimal "r,g,b" in that order, for example "255,128,0", even though
            // the OLE value stores blue in its highest byte.
            string strRGB = string.Join(",", new String[] { r.ToString(),g.ToString(),b.ToString()});

            return strRGB;

        }

 

    }
}
