/*
 * Manages browser favorites on top of the home page support it inherits. It checks URLs, downloads
 * site icons into a local folder, and adds or renames favorites through WebBrowserFavoriteService.
 */
using System;
using System.IO;
using System.Net;

using DataUtil;
using NetShop.Client.Service;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 浏览器收藏夹Controller
    /// </summary>
    public class WebBrowserFavoriteController : WebBrowserController
    {
        private WebBrowserFavoriteService service;

        public WebBrowserFavoriteController()
        {
            this.service = new WebBrowserFavoriteService();
        }

        public bool IsValidUrl(string url)
        {
            return DataDetect.IsValidUrl(url, true);
        }

        /// <summary>
        /// 下载网站图标（favicon.ico）到程序目录下的 Favicon 文件夹，返回相对路径；取不到时返回空
        /// </summary>
        public string GetSiteLogoImageFileByUrl(string url)
        {
            try
            {
                Uri uri = new Uri(url);
                string relativePath = Path.Combine("Favicon", uri.Host + ".ico");
                string fullPath = Path.Combine(AppConfig.CurrentDomainDirectory, relativePath);
                Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
                using (WebClient client = new WebClient())
                {
                    // GetLeftPart(Authority) keeps the scheme, host and port, so the icon is
                    // always fetched from the site root, whatever path the URL has.
                    client.DownloadFile(uri.GetLeftPart(UriPartial.Authority) + "/favicon.ico", fullPath);
                }
                return relativePath;
            }
            catch (Exception ex)
            {
                // Any failure, such as a malformed URL or a download error, is logged and turned
                // into an empty path.
                WriteLog(ex, "获取网站图标失败");
                return string.Empty;
            }
        }

        /// <summary>
        /// 加到收藏夹的最后
        /// </summary>
        public Entity AddFavorite(string name, string url, string pic)
        {
            // The new favorite's position is the current count plus one, which places it after the
            // existing ones.
            return service.AddToFavorite(name, url, pic, 0, string.Empty, 1, service.GetFavorites().Count + 1);
        }

        /// <summary>
        /// 保存修改，名称与其它收藏重复时不保存并返回 false
        /// </summary>
        public bool UpdateFavorite(Entity favorite)
        {
            // The name lookup excludes the favorite's own id, so saving without changing the name
            // is not treated as a duplicate.
            if (service.GetFavoriteByName(favorite.GetString("name"), favorite.GetInt("id")) != null)
            {
                return false;
            }
            favorite["modifyDate"] = DateTime.Now;
            favorite.UpdateByKey();
            return true;
        }
    }
}
