/*
 * Runs the database upgrade script embedded in UpdateSql.UPDATE_SQL against the local SQL Server
 * CE database. UpdateDataBase and ExcDbUpdateSql only guard and delegate, and UpdateDbSql does the
 * work inside a single transaction. It first runs the sql statements under each version node, then
 * the scripts under each data node. Failures of single statements are ignored, while any other
 * error rolls back the whole transaction and is logged.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.OperateUtil;
namespace NetShop.Common
{
   public class DBUpdateUtil
    {
       /// <summary>
       /// 执行升级
       /// </summary>
        public static void UpdateDataBase()
        {
            ExcDbUpdateSql();
        }
        /// <summary>
        /// 执行更新数据库必要的sql语句
        /// </summary>
        public static void ExcDbUpdateSql()
        {
            // The upgrade runs only when the configured SQL Server CE database file exists;
            // otherwise the thrown exception reaches the caller and no SQL is run.
            if (File.Exists(Renrafen.CommonUtil.AppConfig.SqlServerCeDataSource))
            {
                UpdateDbSql();
            }
            else
            {
                throw new Exception("请将本程序拷贝到甩手掌柜安装主目录下再执行");
            }
        }
        /// <summary>
        /// Returns true only when Commit is reached; an error outside the per-statement catches,
        /// such as a version node without a value attribute, rolls everything back, logs the error
        /// and returns false.
        /// </summary>
        private static bool UpdateDbSql()
        {
            IDbHelper dh = new SqlServerCeHelper();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(UpdateSql.UPDATE_SQL);
            bool isBeginTransaction = false; 
            bool isCommit = false;
            try
            {
                dh.BeginTransaction();
                isBeginTransaction = true;

                // Version nodes are visited in document order, and within each one only child
                // elements named sql (in any case) are run.
                XmlNodeList list = doc.SelectNodes("root/version");
                XmlNodeList vlist = null;
                XmlNode node = null;
                string sqltext = "";
                for (int i = 0; i < list.Count; i++)
                {
                    string hash = list[i].Attributes["value"].Value;
                    vlist = list[i].ChildNodes;

                    for (int j = 0; j < vlist.Count; j++)
                    {
                        node = vlist[j];
                        if (node.Name.ToLower() != "sql")
                        {
                            continue;
                        }
                        sqltext = node.InnerText;
                        if (!string.IsNullOrEmpty(sqltext))
                        {
                            // Statements that change rows are skipped here: "  insert into t ..."
                            // is skipped after trimming, while "CREATE TABLE ..." is run.
                            if (sqltext.Trim().StartsWith("DELETE FROM", StringComparison.OrdinalIgnoreCase) ||
                                sqltext.Trim().StartsWith("Insert", StringComparison.OrdinalIgnoreCase)||
                                sqltext.Trim().StartsWith("Update", StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }
                        }
                        try
                        {
                            // A failing statement, for example one creating a table that already
                            // exists, is swallowed so later statements still run in the same
                            // transaction.
                            dh.ExecuteNonQuery(sqltext);
                        }
                        catch
                        {
                        }
                    }
                }
                // 原始数据脚本 (root/data): rows a fresh database needs; on a later start they fail on
                // their fixed keys and are passed over like the tables above.
                foreach (XmlNode data in doc.SelectNodes("root/data"))
                {
                    try
                    {
                        dh.ExecuteNonQuery(data.InnerText);
                    }
                    catch
                    {
                    }
                }


                dh.Commit();
                isCommit = true;
                isBeginTransaction = false;
            }
            catch (Exception ex)
            {
                // Rollback happens only when BeginTransaction succeeded, so a failure in
                // BeginTransaction itself is only logged.
                if (isBeginTransaction)
                {
                    dh.Rollback();
                }
                Renrafen.CommonUtil.Log.WriteLog("执行数据库升级脚本时出现意外错误," + ex.Message);
            }
            return isCommit;
        }
    }
}
