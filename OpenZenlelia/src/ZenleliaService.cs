/*
 * Wraps a SOAP file-storage service to log in, look up the user's domain, list the picture folder
 * tree and upload pictures. UserLogin parses the reply into the shared static _zenleliaUserInfo.
 * The other public methods read the user name from that field; when it is empty they show
 * ZenleliaLoginForm modally and check the field again once the dialog closes. GetPicDirs and
 * fileUPLoad send a per-user key with each call, and every call builds a fresh Service through
 * GetService.
 */
using System;
using System.Collections.Generic;
using Open.Zenlelia.ZenleliaWebReference;
using System.Web.Security;
using Renrafen.CommonUtil;

namespace Open.Zenlelia
{
    public static class ZenleliaService
    {
        /// <summary>
        /// Shared by all callers. It is replaced on every non-error login reply, even one that
        /// fails to parse, and then User stays null so later methods treat the user as logged out.
        /// </summary>
        public static ZenleliaUserInfo _zenleliaUserInfo;

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="user">user为要登陆的用户名</param>
        /// <param name="password">password为登陆密码</param>
        /// <returns></returns>
        public static string UserLogin(string user, string password)
        {
            // An empty return means success, and any other text is a message for the user. A null
            // or empty reply also returns empty and leaves the stored info unchanged.
            string result = string.Empty;
            Service service = GetService();
            string tempMsg = service.UserLogin(user, password);
            // Replies "0", "1" and "3" are error codes. Any other non-empty reply is a
            // backtick-separated record, e.g. "alice`100`20`…" gives User "alice", SpaceSize 100
            // and UsedSpaceSize 20.
            if (tempMsg == "0")
            {
                result = "用户名或密码错误";
            }
            else if (tempMsg == "1")
            {
                result = "用户名已被锁定";
            }
            else if (tempMsg == "3")
            {
                result = "用户已过期";
            }
            else if (!string.IsNullOrEmpty(tempMsg))
            {
                _zenleliaUserInfo = new ZenleliaUserInfo();
                string[] info = tempMsg.Split('`');
                // Fields beyond the sixth are ignored.
                if (info.Length >= 6)
                {
                    _zenleliaUserInfo.User = info[0];
                    _zenleliaUserInfo.SpaceSize = DataConvert.ToInt(info[1]);
                    _zenleliaUserInfo.UsedSpaceSize = DataConvert.ToInt(info[2]);
                    _zenleliaUserInfo.ExpirationDate = DataConvert.ToDateTime(info[3]);
                    _zenleliaUserInfo.PreUrl = info[4];
                    _zenleliaUserInfo.VersionNo = info[5];
                }
                else
                {
                    result = "返回数据有误";
                }
            }

            return result;
        }

        /// <summary>
        /// 获得二级域名
        /// </summary>
        /// <returns></returns>
        public static string GetUserDomain()
        {
            string userName = string.Empty;
            if (_zenleliaUserInfo != null)
            {
                userName = _zenleliaUserInfo.User;
            }
            // If no user is known after the dialog, a message string is returned in place of the
            // domain.
            if (string.IsNullOrEmpty(userName))
            {
                ZenleliaLoginForm loginForm = new ZenleliaLoginForm();
                loginForm.ShowDialog();
                if (_zenleliaUserInfo == null || string.IsNullOrEmpty(_zenleliaUserInfo.User))
                {
                    return "用户未登录！";
                }
                userName = _zenleliaUserInfo.User;
            }

            Service service = GetService();
            return service.GetUserDomain(userName);
        }

        /// <summary>
        /// 获得图片目录树
        /// </summary>
        /// <returns></returns>
        public static IList<Dir> GetPicDirs()
        {
            string userName = string.Empty;
            if (_zenleliaUserInfo != null)
            {
                userName = _zenleliaUserInfo.User;
            }
            if (string.IsNullOrEmpty(userName))
            {
                ZenleliaLoginForm loginForm = new ZenleliaLoginForm();
                loginForm.ShowDialog();
                if (_zenleliaUserInfo == null || string.IsNullOrEmpty(_zenleliaUserInfo.User))
                {
                    return null;
                }
                userName = _zenleliaUserInfo.User;
            }

            Service service = GetService();
            // The key is the hash of a fixed prefix plus the user name, so the same user always
            // gets the same key.
            string sysKey = FormsAuthentication.HashPasswordForStoringInConfigFile("<SYS_KEY_SALT>" + userName, "MD5");
            // The walk starts at "user/" with an empty indent prefix.
            IList<Dir> dirs = DirSummary(service, userName, sysKey, userName + "/", "");
            if (dirs == null)
            {
                dirs = new List<Dir>();
            }
            // The root entry always sits at index 0, and its FullPath is the bare user name with
            // no trailing slash.
            dirs.Insert(0, new Dir { FileName = "根目录", FullPath = userName, ShowText = "根目录" });
            return dirs;
        }

        private static Service GetService()
        {
            Service service = new Service();
            // The address is fixed here rather than read from Settings.
            service.Url = "https://hz.files.example/Service.asmx";
            return service;
        }
        
        #region 上传图片
        /// <summary>
        /// 上传程序生成的图片
        /// </summary>
        /// <param name="path">网盘目录，格式必须 ..../，注意必须以 / 结尾，例如 folder/sub/photos/3/，意思是 root目录下 folder/sub/photos/3/</param>
        /// <param name="pictureFullName">生成图片的名称，加扩展名，如果名称相同，会替换原有图片</param>
        /// <param name="data">图片的byte[]</param>
        public static string fileUPLoad(string path, string pictureFullName, byte[] data, out string errorMsg)
        {
            errorMsg = string.Empty;
            if (data == null)
            {
                errorMsg = "图片为null";
                return "";
            }

            string userName = string.Empty;
            if (_zenleliaUserInfo != null)
            {
                userName = _zenleliaUserInfo.User;
            }
            if (string.IsNullOrEmpty(userName))
            {
                ZenleliaLoginForm loginForm = new ZenleliaLoginForm();
                loginForm.ShowDialog();
            }

            // This check sits outside the dialog branch, so it covers both an already logged-in
            // user and a fresh login.
            if (_zenleliaUserInfo == null || string.IsNullOrEmpty(_zenleliaUserInfo.User))
            {
                errorMsg = "用户未登录或登录失败";
                return "";
            }
            userName = _zenleliaUserInfo.User;

            int length = data.Length;

            Service service = GetService();
            string sysKey = FormsAuthentication.HashPasswordForStoringInConfigFile("<SYS_KEY_SALT>" + userName, "MD5");
            string ext = "";
            // The "> 0" test means a name such as ".png" gets no extension, while "a.b.jpg" gives
            // "jpg".
            if (!string.IsNullOrEmpty(pictureFullName) && pictureFullName.LastIndexOf('.') > 0)
            {
                ext = pictureFullName.Substring(pictureFullName.LastIndexOf('.') + 1);
            }

            // The picture is sent as the only element of a jagged attachment array, with its
            // length passed separately.
            byte[][] attachment = new byte[][] { data };
            try
            {
                int errorMsgId = service.fileUPLoad2(userName, sysKey, attachment, path, pictureFullName, ext, length);
                // Zero means success. The URL is built by plain concatenation, e.g. PreUrl "p/",
                // path "a/b/" and name "x.jpg" give "p/a/b/x.jpg", so path needs its trailing "/".
                if (errorMsgId == 0)
                {
                    return _zenleliaUserInfo.PreUrl + path + pictureFullName;
                }
                else
                {
                    errorMsg = "图片上传失败！";
                    return "";
                }
            }
            catch (Exception ex)
            {
                // Service exceptions are turned into errorMsg with an empty return rather than
                // thrown.
                errorMsg = ex.Message;
                return "";
            }
        }
        #endregion


        /// <summary>
        /// Lists the tree depth first with one service call per directory, so each entry is
        /// followed by all of its descendants. The indent grows one space per level, e.g. folder
        /// "a" holding "b" yields ShowText "└a" then " └b" and FullPath "user/a" then "user/a/b".
        /// </summary>
        private static IList<Dir> DirSummary(Service service, string user, string syskey, string path, string pre)
        {
            IList<Dir> list = new List<Dir>();
            FileQuery dirList = service.DirSummary(user, syskey, path);
            if (dirList != null)
            {
                FileDetail[] files = dirList.ResultElements;
                foreach (FileDetail file in files)
                {
                    Dir d = new Dir();
                    d.FileName = file.FileName;
                    d.FullPath = path + file.FileName;
                    d.ShowText = pre + "└" + file.FileName;
                    string newSpace = " " + pre;
                    list.Add(d);
                    IList<Dir> tempDirs = DirSummary(service, user, syskey, d.FullPath + "/", newSpace);
                    if (tempDirs != null)
                    {
                        for (int i = 0; i < tempDirs.Count; i++)
                        {
                            list.Add(tempDirs[i]);
                        }
                    }
                }
            }
            return list;
        }
    }

    /// <summary>
    /// Holds the six fields parsed from a successful login reply, in reply order.
    /// </summary>
    public class ZenleliaUserInfo
    {
        public string User { get; set; }
        public int SpaceSize { get; set; }
        public int UsedSpaceSize { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string PreUrl { get; set; }
        public string VersionNo { get; set; }
    }
}
