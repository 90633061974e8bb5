/*
 * Uploads picture bytes to a remote picture-space web service and lists its folder tree. Both
 * public entry points read the shared static _zenleliaUserInfo. When it holds no user, they show
 * ZenleliaLoginForm as a dialog and then check the field again. Service calls send the user name
 * and a syskey, which is the MD5 hex hash of a fixed prefix joined to that name. GetPicDirs walks
 * folders recursively through DirSummary and prepends a root entry, while fileUPLoad returns a
 * public URL built from the user's PreUrl.
 */
using Newtonsoft.Json;
using Open.Zenlelia;
using Open.Zenlelia.ZenleliaWebReference;
using System;
using System.Collections.Generic;
using System.Web.Security;


namespace NetShop.OperateUtil.Zenlelia
{
    public class ZenleliaUploadPicture
    {
        /// <summary>
        /// Login state shared by all calls; a null object or an empty User counts as not logged in.
        /// </summary>
        public static ZenleliaUserInfo _zenleliaUserInfo;
        /// <summary>
        /// 目录结构查询
        /// </summary>
        /// <param name="service"></param>
        /// <param name="user"></param>
        /// <param name="syskey"></param>
        /// <param name="path"></param>
        private static IList<Dir> DirSummary(Service service, string user, string syskey, string path,string pre)
        {
            // Builds a pre-order list in which each folder is followed directly by all of its
            // descendants. ShowText adds one leading space per level, so a child of the top-level
            // "└a" shows as " └b".
            var dirList = new List<Dir>();
            var result = service.DirSummary(user, syskey, path);
            if (result != null)
            {
                foreach (var d in result.ResultElements)
                {
                    var dir = new Dir { FileName = d.FileName, FullPath = path + d.FileName, ShowText = pre + "└" + d.FileName };
                    var childPrefix = " " + pre;
                    dirList.Add(dir);
                    //递归查询
                    var subDirList = DirSummary(service, user, syskey, dir.FullPath + "/",childPrefix);
                    if (subDirList != null)
                    {
                        for (int i = 0; i < subDirList.Count; i++)
                        {
                            dirList.Add(subDirList[i]);
                        }
                    }
                }
            }
            return dirList;
        }
        /// <summary>
        /// 上传图片到招财猫
        /// </summary>
        /// <param name="path">文件夹相对路径如（2014/05/13/）</param>
        /// <param name="data">图片的bytes[]</param>
        /// <param name="errorMsg">错误信息</param>
        /// <returns>图片url地址</returns>
        public static string fileUPLoad(string path, string pictureFullName, byte[] data,out string errorMsg)
        {
            errorMsg = string.Empty;
            // Null data fails before any login prompt; an empty array is still sent to the
            // service.
            if (data == null)
            {
                errorMsg = "图片为null";
                return "";
            }
            string user = string.Empty;
            if (_zenleliaUserInfo != null)
            {
                user = _zenleliaUserInfo.User;
            }
            if (string.IsNullOrEmpty(user))
            {
                new ZenleliaLoginForm().ShowDialog();
            }
            // The user is checked again after the dialog, because the login form can close without
            // a user being set.
            if (_zenleliaUserInfo == null || string.IsNullOrEmpty(_zenleliaUserInfo.User))
            {
                errorMsg = "用户未登录或登录失败";
                return "";
            }
            user = _zenleliaUserInfo.User; 
            int fileSize = data.Length;
            var service = GetService();
            var syskey = FormsAuthentication.HashPasswordForStoringInConfigFile("<ZENLELIA_SYSKEY_SALT>" + user, "MD5");
            var fileType = "";
            // The extension is the text after the last dot, but only when that dot is not the
            // first character: "a.jpg" gives "jpg", while ".jpg" or "photo" give an empty type.
            if (!string.IsNullOrEmpty(pictureFullName) && pictureFullName.LastIndexOf('.')>0)
            {
                fileType = pictureFullName.Substring(pictureFullName.LastIndexOf('.') + 1);
            }
            var fileByte = new byte[][] { data };
            try
            {
                // A zero result means success and any other value is reported as a generic
                // failure; exceptions from the call become errorMsg with an empty return.
                int result = service.fileUPLoad2(user, syskey, fileByte, path, pictureFullName, fileType, fileSize);
                if (result == 0)
                {
                    // The URL is PreUrl followed by path and pictureFullName; for example, path
                    // "photos/" and "a.jpg" give PreUrl + "photos/a.jpg", so path needs its
                    // trailing slash.
                    return _zenleliaUserInfo.PreUrl + path + pictureFullName;
                }
                else
                {
                    errorMsg = "图片上传失败！";
                    return "";
                }
            }
            catch (Exception exp)
            {
                errorMsg = exp.Message;
                return "";
            }
        }
        /// <summary>
        /// 获取招财猫图片空间文件夹列表
        /// </summary>
        /// <returns></returns>
        public static IList<Dir> GetPicDirs(){
            string user = string.Empty;
            if (_zenleliaUserInfo != null)
            {
                user = _zenleliaUserInfo.User;
            }
            if (string.IsNullOrEmpty(user))
            {
                new ZenleliaLoginForm().ShowDialog();
                if (_zenleliaUserInfo == null || string.IsNullOrEmpty(_zenleliaUserInfo.User))
                {
                    return null;
                }
                user = _zenleliaUserInfo.User;
            }
            var service = GetService();
            var syskey = FormsAuthentication.HashPasswordForStoringInConfigFile("<ZENLELIA_SYSKEY_SALT>" + user, "MD5");
            // The listing starts at the user's own folder, so every returned path begins with the
            // user name.
            var dirList = DirSummary(service, user, syskey, user + "/", "");
            if (dirList == null)
            {
                dirList = new List<Dir>();
            }
            // The root entry is placed at index 0 with FullPath set to the bare user name, without
            // the trailing slash used for the query.
            dirList.Insert(0, new Dir { FileName = "招财猫图片目录", FullPath = user, ShowText = "招财猫图片目录" });
            return dirList;
        }

        /// <summary>
        /// 获取WebService
        /// </summary>
        /// <returns></returns>
        private static Service GetService()
        {
            // A new proxy with a fixed endpoint is built on every call, and nothing is cached.
            var service = new Service();
            service.Url = "http://hz.myzcm.com/Service.asmx";
            return service;
        }
    }
}
