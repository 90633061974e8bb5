using System;
using System.Data.SqlServerCe;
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

        /// <summary>The vendor's base data, loaded as every start loads it (UpdateDataForm); waits up to a minute.</summary>
        public static void LoadBaseData()
        {
            UpdateDataForm form = UpdateDataForm.GetSingleInstance();
            form.DownloadOrUpdateBaseData();
            for (int i = 0; i < 600 && form.InUpdate; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
    }

    /// <summary>
    /// A test class on the programs' configured database file, as they open it: the file is emptied and, unless the
    /// test builds it itself, given its tables as the first start does (DBUpdateUtil); afterwards it is put back as
    /// it was.
    /// </summary>
    public abstract class ConfiguredDatabase : IDisposable
    {
        // ExcDbUpdateSql checks the name AppConfig gives; the SQL CE stand-in opens that name with '/' for '\'
        // under mono. On Windows both are one file.
        protected readonly string named = AppConfig.SqlServerCeDataSource;
        private readonly string opened = new SqlCeConnection(AppConfig.SqlServerCe_Conn).DataSource;
        private readonly string saved;

        protected ConfiguredDatabase(bool build = true)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(opened));
            if (File.Exists(opened))
            {
                saved = opened + ".test-saved";
                File.Copy(opened, saved, true);
            }
            File.WriteAllBytes(opened, new byte[0]);
            File.WriteAllBytes(named, new byte[0]);
            if (build)
            {
                DBUpdateUtil.ExcDbUpdateSql();
            }
        }

        public virtual void Dispose()
        {
            SqlCeConnectionPool.CloseAllConnection();
            File.Delete(named);
            if (saved != null)
            {
                File.Copy(saved, opened, true);
                File.Delete(saved);
            }
            else
            {
                File.Delete(opened);
            }
        }
    }
}
