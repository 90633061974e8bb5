/*
 * Rebuilds a shop's picture-category tree for the RalsaVel photo space. It first fetches the
 * remote directory tree recursively into a dictionary. Then, in one transaction, it deletes the
 * shop's existing rows of that space type and inserts the collected ones. Only shops whose sysId
 * is 2 are accepted. The public method returns null on success and an error message otherwise; the
 * private recursive method reports failure by throwing, which the public method catches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Open.Ralsavel.Business;
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;
using DataUtil;
using Renrafen.CommonUtil;
namespace NetShop.OperateUtil
{
    public class RalsavelGetPictureCategory
    {
        public string DownLoadPictureCategory(int shopId)
        {
            // This lookup uses the entity's default helper, not the dbHelper that later carries
            // the transaction.
            Entity shop = new Entity("sys_shop").FindByKey(shopId);
            if (shop == null)
            {
                return "网店不存在";
            }
            if (shop.GetInt("sysId") != 2)
            {
                return "本方法仅能用于拍拍网店";
            }

            // Keyed by category id, so a later directory with the same ID replaces an earlier one
            // and only one row per id is inserted.
            Dictionary<string, Entity> totalDirectorys = new Dictionary<string, Entity>();
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            bool isBeginTranscation = false;

            try
            {
                // A synthetic root row with id 根目录 and parent "0"; its id is passed down as the
                // parent of the top-level directories.
                Entity pictureDir = new Entity("sys_pictureCategory", dbHelper);
                pictureDir["categoryId"] = "根目录";
                pictureDir["categoryName"] = "根目录";
                pictureDir["categoryParentId"] = "0";
                pictureDir["shopId"] = shopId;
                pictureDir["photoSpaceType"] = (int)PhotoSpaceTypeEnum.RalsaVel;
                totalDirectorys[pictureDir.GetString("categoryId")] = pictureDir;

                // All remote calls finish before the transaction starts, so a failure while
                // fetching leaves the existing rows untouched.
                this.DownLoadPictureCategory(dbHelper, "/", pictureDir.GetString("categoryId"), shop, ref totalDirectorys);

                dbHelper.BeginTransaction();
                isBeginTranscation = true;
                // Delete and inserts share one transaction: if any insert fails, the rollback
                // restores the old rows.
                new Entity("sys_pictureCategory", dbHelper).DeleteByWhere("shopId={0} and photoSpaceType={1}", shopId, (int)PhotoSpaceTypeEnum.RalsaVel);
                foreach (KeyValuePair<string, Entity> item in totalDirectorys)
                {
                    pictureDir = item.Value;
                    // Makes each row insert through the helper that holds the open transaction.
                    pictureDir.DbHelper = dbHelper;
                    pictureDir.Insert();
                }
                dbHelper.Commit();
                isBeginTranscation = false;
            }
            catch (Exception ex)
            {
                // Rollback runs only when the transaction was started; fetch errors happen before
                // it.
                if (isBeginTranscation)
                {
                    dbHelper.Rollback();
                }
                Log.WriteLog("获取拍拍图片空间分类信息失败," + ex);
                return "获取拍拍图片空间分类信息失败," + ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Handles one level of the remote tree. path starts at "/" and grows by "&lt;id&gt;/" per
        /// level, e.g. "/", then "/A/", then "/A/B/". Each returned directory is recorded with
        /// categoryParentId as its parent. It recurses only when SubDirNum converts to a positive
        /// int.
        /// </summary>
        private void DownLoadPictureCategory(IDbHelper dbHelper, string path, string categoryParentId, Entity shop, ref Dictionary<string, Entity> totalDirectorys)
        {
            int shopId = shop.GetInt("id");

            Album album = new Album();
            GetRalsaVelAlbumListRequest req = new GetRalsaVelAlbumListRequest();
            req.ContentType = 1;
            req.Path = path;
            var resp = album.GetRalsaVelAlbumList(req, RalsaVelTokenFactory.GetRalsaVelToken(shop));
            // An error response anywhere in the recursion throws, which aborts the whole download.
            if (resp.IsError == false)
            {
                List<Directory> dirs = resp.Directorys;
                Directory dir = null;
                Entity pictureDir = null;
                if (dirs != null && dirs.Count > 0)
                {
                    for (int i = 0; i < dirs.Count; i++)
                    {
                        dir = dirs[i];
                        pictureDir = new Entity("sys_pictureCategory", dbHelper);
                        pictureDir["categoryId"] = dir.ID;
                        pictureDir["categoryName"] = dir.Name;
                        pictureDir["categoryParentId"] = categoryParentId;
                        pictureDir["shopId"] = shopId;
                        pictureDir["photoSpaceType"] = (int)PhotoSpaceTypeEnum.RalsaVel;
                        totalDirectorys[dir.ID] = pictureDir;
                        if (DataConvert.ToInt(dir.SubDirNum) > 0)
                        {
                            this.DownLoadPictureCategory(dbHelper, path + dir.ID + "/", dir.ID, shop, ref totalDirectorys);
                        }
                    }
                }
            }
            else
            {
                // The message combines the service's error text and code; it is logged here and
                // logged again by the public method's catch.
                string errorMsg = "获取拍拍图片空间分类信息失败，" + resp.ErrMsg+"("+resp.ErrCode+")";
                Log.WriteLog(errorMsg);
                throw new Exception(errorMsg);
            }
        }
    }
}
