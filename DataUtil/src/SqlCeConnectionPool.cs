/*
 * Keeps a process-wide list of the SQL Server Compact connections the helpers have open, so
 * CloseAllConnection can close all of them at once. Every change to the list happens under a lock
 * on the list itself.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace DataUtil
{
    /// <summary>
    /// SqlServerCeHelper打开的SQL Server Compact连接。备份、还原、压缩、修复数据库文件前，
    /// CloseAllConnection关闭全部连接，放开数据库文件。
    /// </summary>
    public static class SqlCeConnectionPool
    {
        private static readonly List<SqlCeConnection> connections = new List<SqlCeConnection>();

        /// <summary>
        /// 打开连接并登记
        /// </summary>
        internal static SqlCeConnection GetConnection(string connString)
        {
            SqlCeConnection conn = new SqlCeConnection(connString);
            // The connection is opened before it is registered, so one that fails to open is never
            // added.
            conn.Open();
            lock (connections)
            {
                connections.Add(conn);
            }
            return conn;
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        internal static void ReleaseConnection(SqlCeConnection conn)
        {
            if (conn == null)
            {
                return;
            }
            lock (connections)
            {
                // A connection already cleared by CloseAllConnection is no longer in the list;
                // Remove then does nothing and the connection is still disposed.
                connections.Remove(conn);
            }
            conn.Dispose();
        }

        /// <summary>
        /// 关闭所有连接
        /// </summary>
        public static void CloseAllConnection()
        {
            List<SqlCeConnection> all;
            lock (connections)
            {
                // The list is copied and cleared under the lock and the connections are disposed
                // outside it, so other threads are not blocked while connections close.
                all = new List<SqlCeConnection>(connections);
                connections.Clear();
            }
            foreach (SqlCeConnection conn in all)
            {
                conn.Dispose();
            }
        }
    }
}
