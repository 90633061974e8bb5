/*
 * Picks the database helper class from a DbTypeEnum value and a connection string. The
 * parameterless form reads both from AppConfig, and DbUtil and Entity call it whenever no helper
 * was supplied.
 */
using System;
using Renrafen.CommonUtil;

namespace DataUtil
{
    /// <summary>
    /// 按数据库类型创建数据库操作对象
    /// </summary>
    public static class DbHelperFactory
    {
        /// <summary>
        /// 配置的数据库类型（AppConfig.DbType）和连接串（AppConfig.ConnString）的数据库操作对象
        /// </summary>
        public static IDbHelper GetDbHelper()
        {
            return GetDbHelper(AppConfig.DbType, AppConfig.ConnString);
        }

        /// <summary>
        /// 指定数据库类型和连接串的数据库操作对象
        /// </summary>
        public static IDbHelper GetDbHelper(DbTypeEnum dbType, string connString)
        {
            // Only Access gets its own helper; every other DbTypeEnum value falls through to
            // SqlServerCeHelper, and each call returns a new instance.
            if (dbType == DbTypeEnum.Access)
            {
                return new AccessHelper(connString);
            }
            // 本版本的数据库为SQL Server Compact，没有其他数据库的操作类
            return new SqlServerCeHelper(connString);
        }
    }
}
