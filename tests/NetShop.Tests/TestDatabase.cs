using System.IO;
using System.Xml;
using DataUtil;
using NetShop.Common;
using Renrafen.CommonUtil;
using Xunit;

// The test classes share the programs' database file and the platform server's port: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetShop.Tests
{
    /// <summary>
    /// The programs' database file (bin/Data/NetShop.sdf) made empty and given the tables of UpdateSql.
    /// </summary>
    public static class TestDatabase
    {
        public static void Build()
        {
            SqlCeConnectionPool.CloseAllConnection();
            string file = AppConfig.SqlServerCeDataSource.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, new byte[0]);
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(UpdateSql.UPDATE_SQL);
            foreach (XmlNode sql in doc.SelectNodes("root/version/sql | root/data"))
            {
                helper.ExecuteNonQuery(sql.InnerText);
            }
        }
    }
}
