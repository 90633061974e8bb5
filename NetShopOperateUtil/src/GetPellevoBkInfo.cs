/*
 * Loads every row of the T_bkinfokc_mx table from an Access-style file, opened through the Jet OLE
 * DB provider, into a shared static DataTable. The file path is remembered in user config: an
 * empty argument reads the stored path, and a non-empty one overwrites it. The method returns
 * false when the file is missing or the query fails, and true once the table is filled.
 */
using System;
using System.Net.Sockets;
using System.Data;
using System.Data.OleDb;
using System.IO;

using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    public static class GetPellevoBkInfo
    {
        /// <summary>
        /// Replaced by a new table on each load that gets past the file check. A failed Fill leaves
        /// the new, possibly empty, table in place.
        /// </summary>
        public static DataTable dtBkInfoKcmx;

        public static bool SetPellevoBkInfo(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = UserConfig.GetUserConfig("NetShopClient", "Basic", "FileName", "");
            }
            else
            {
                UserConfig.SetUserConfig("NetShopClient", "Basic", "FileName", fileName);
            }

            if (!File.Exists(fileName))
            {
                return false;
            }

            OleDbConnection cn = new OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName);
            try
            {
                cn.Open();

                string cmdText = "select * from T_bkinfokc_mx";
                dtBkInfoKcmx = new DataTable();
                OleDbDataAdapter adapter = new OleDbDataAdapter(cmdText, cn);
                adapter.Fill(dtBkInfoKcmx);
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex.Message);

                return false;
            }
            finally
            {
                // The connection is closed both after a successful fill and after a logged
                // failure.
                cn.Close();
            }

            return true;
        }
    }
}
