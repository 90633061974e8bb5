/*
 * Takes comma-separated id strings and returns the subset whose task or detail row is in the
 * Finish state. The three lookups target three different tables and state columns, but share one
 * pattern. Each normalizes its input through ToSafeIdList and runs one "in (...)" query through
 * DbUtil. Each converts the id column into a list. In every case of empty input, no parseable id,
 * or a null result table, the list comes back empty instead of as null.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using System.Data;

using NetShop.Common;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;


namespace NetShop.Watch
{
    /// <summary>
    /// 上传下载任务及明细的服务类
    /// </summary>
    class TaskDistributeService : BaseService
    {
        /// <summary>
        /// 根据指定的下载任务编号集合，查找其中已经停止的编号集合
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public IList<int> GetDownloadTaskDetailIdsWhereNeedStop(string detailIds)
        {
            // Callers always get a list, never null.
            IList<int> idList = new List<int>();
            if (string.IsNullOrEmpty(detailIds))
            {
                return idList;
            }
            string safeIds = ToSafeIdList(detailIds);
            // If no token parses, no query is run, because "in ()" would not be valid SQL.
            if (safeIds.Length == 0)
            {
                return idList;
            }

            string sql = "select id from sys_downloadTaskDetail where id in (" +
                safeIds + ") and downloadState="
                + (int)DownloadStateEnum.Finish;
            DataTable dt = DbUtil.FindDtBySql(sql);
            // A null result is treated as no finished rows.
            if (dt == null)
            {
                return idList;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                idList.Add(DataConvert.ToInt(dt.Rows[i]["id"]));
            }

            return idList;
        }

        /// <summary>
        /// 根据指定的下载任务编号集合，查找其中已经停止的编号集合
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public IList<int> GetDownloadTaskIdsWhereNeedStop(string ids)
        {
            // Same pattern as above, but it checks the task table, sys_downloadTask, rather than
            // its detail table.
            IList<int> idList = new List<int>();
            if (string.IsNullOrEmpty(ids))
            {
                return idList;
            }
            string safeIds = ToSafeIdList(ids);
            if (safeIds.Length == 0)
            {
                return idList;
            }

            string sql = "select id from sys_downloadTask where id in (" +
                safeIds + ") and downloadState="
                + (int)DownloadStateEnum.Finish;
            DataTable dt = DbUtil.FindDtBySql(sql);
            if (dt == null)
            {
                return idList;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                idList.Add(DataConvert.ToInt(dt.Rows[i]["id"]));
            }

            return idList;
        }

        /// <summary>
        /// 根据指定的上传任务编号集合，查找其中已经停止的编号集合
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public IList<int> GetUploadTaskIdsWhereNeedStop(string ids)
        {
            // Despite the name, this queries the detail table sys_uploadTaskDetail and its
            // uploadState column.
            IList<int> idList = new List<int>();
            if (string.IsNullOrEmpty(ids))
            {
                return idList;
            }
            string safeIds = ToSafeIdList(ids);
            if (safeIds.Length == 0)
            {
                return idList;
            }

            string sql = "select id from sys_uploadTaskDetail where id in (" +
                safeIds + ") and uploadState="
                + (int)UploadStateEnum.Finish;
            DataTable dt = DbUtil.FindDtBySql(sql);
            if (dt == null)
            {
                return idList;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                idList.Add(DataConvert.ToInt(dt.Rows[i]["id"]));
            }

            return idList;
        }

        /// <summary>
        /// 将逗号分隔的编号集合规范为只含整数的字符串
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private static string ToSafeIdList(string ids)
        {
            // Tokens that do not parse are dropped, and those that do are rewritten in canonical
            // form. Example: " 3, x,007,,-2" becomes "3,7,-2".
            List<string> parts = new List<string>();
            foreach (string part in ids.Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id))
                {
                    parts.Add(id.ToString());
                }
            }
            return string.Join(",", parts.ToArray());
        }
    }
}
