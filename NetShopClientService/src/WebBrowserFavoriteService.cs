/*
 * Reads and writes website favorites in user_favourite for the logged-in user. Every query except
 * RemoveFavorite is limited to LoginOnLine.CurLoginUser.UserName. Lookups by url or name return
 * the first match or null. AddToFavorite inserts a row of type 1 with a zero access count, and
 * GetFavorites lists type-1 rows by sequence descending, then id.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    public class WebBrowserFavoriteService : WebBrowserService
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps the user name inside its SQL literal, so Ann's becomes
            // Ann''s.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 通过URL获取收藏数据
        /// </summary>
        public Entity GetFavoriteByUrl(string url)
        {
            // A null url throws here. Quotes are doubled in place, so "it's" becomes "it''s"
            // before it goes into the filter.
            url = url.Replace("'", "''");
            string where = "renrafenUserName='" + EscapeSql(LoginOnLine.CurLoginUser.UserName) + "' and url ='" + url + "'";
            IList<Entity> lstFavorite = new Entity("user_favourite").FindByWhere(where);
            // Only the first of any matching rows is returned.
            if (lstFavorite.Count > 0)
            {
                return lstFavorite[0];
            }
            return null;
        }

        /// <summary>
        /// 通过Name获取收藏数据
        /// </summary>
        public Entity GetFavoriteByName(string name)
        {
            name = name.Replace("'", "''");
            string where = "renrafenUserName='" + EscapeSql(LoginOnLine.CurLoginUser.UserName) + "' and name ='" + name + "'";
            IList<Entity> lstFavorite = new Entity("user_favourite").FindByWhere(where);
            if (lstFavorite.Count > 0)
            {
                return lstFavorite[0];
            }
            return null;
        }

        /// <summary>
        /// 通过Name获取收藏数据
        /// </summary>
        public Entity GetFavoriteByName(string name,int id)
        {
            name = name.Replace("'", "''");
            // Excluding the given id finds a different record with the same name. Example: when
            // renaming id 12 to "News", any other row named "News" is returned.
            string where = "renrafenUserName='" + EscapeSql(LoginOnLine.CurLoginUser.UserName) + "' and id<> "+ id +" and name ='" + name + "'";
            IList<Entity> lstFavorite = new Entity("user_favourite").FindByWhere(where);
            if (lstFavorite.Count > 0)
            {
                return lstFavorite[0];
            }
            return null;
        }

        /// <summary>
        /// 添加到收藏夹
        /// </summary>
        /// <param name="name"></param>
        /// <param name="url"></param>
        /// <param name="pic"></param>
        /// <param name="parentId"></param>
        /// <param name="parentName"></param>
        /// <param name="level"></param>
        /// <param name="sequence"></param>
        /// <returns></returns>
        public Entity AddToFavorite(string name, string url, string pic, int parentId, string parentName, int level,int sequence)
        {
            Entity entFavorite = new Entity("user_favourite");
            entFavorite["name"] = name;
            entFavorite["url"] = url;
            entFavorite["pic"] = pic;
            entFavorite["parentId"] = parentId;
            entFavorite["parentName"] = parentName;
            entFavorite["level"] = level;
            // Rows are always saved with type 1, and GetFavorites returns only type 1.
            entFavorite["favouriteType"] = 1; //1：网站，2：文件
            entFavorite["sequence"] = sequence;
            entFavorite["accessCount"] = 0;
            // The owner is set from the logged-in user, which is the column every lookup filters
            // on.
            entFavorite["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
            entFavorite["createTime"] = DateTime.Now;
            entFavorite["modifyDate"] = DateTime.Now;

            // Returns the same entity that was inserted.
            entFavorite.Insert();
            return entFavorite;
        }

        /// <summary>
        /// 从收藏夹移除
        /// </summary>
        /// <param name="id"></param>
        public void RemoveFavorite(int id)
        {
            Entity entFavorite = new Entity("user_favourite");
            // Deletes by key alone, with no check on the owning user.
            entFavorite.DeleteByKey(id);
        }

        /// <summary>
        /// 获取所有收藏记录
        /// </summary>
        /// <returns></returns>
        public IList<Entity> GetFavorites()
        {
            Entity entFavorite = new Entity("user_favourite");
            // The ORDER BY is appended to the where string itself, so the newest sequence comes
            // first and ties are broken by ascending id.
            return entFavorite.FindByWhere("favouriteType=1 and renrafenUserName='" + EscapeSql(LoginOnLine.CurLoginUser.UserName) + "' order by sequence desc,id asc");
        }
    }
}
