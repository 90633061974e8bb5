/*
 * Scans item description HTML for image references and decides which ones should be moved into a
 * photo space. GetMatchPicPath finds candidate fragments with PATTERN. GetSourceUrlDic turns each
 * fragment into a map from HTML-decoded URL to the raw text it was cut from. CanMovePhoto and the
 * NeedMove checks then judge each URL by its scheme and its host substring, and for Taobao by
 * whether a path segment equals a known seller user id. Those ids come from a static per-shop
 * cache, which is filled from the sys_shop awsSecret column or from the seller API and written
 * back to that column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;
using NetShopEngine;
using System.Windows.Forms;
using System.Web;
using NetShop.OperateUtil.Top;
using Top.Api.Response;
using Top.Api.Domain;
using System.Data;
using DataUtil;
using Top.Api.Request;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 查看宝贝内容是否有外部图片类
    /// </summary>
    public class CheckItemContentPic
    {
        /// <summary>
        /// 检测内容中是否有外部图片(非系统图片空间图片)的正则表达式
        /// </summary>
        public static readonly string PATTERN_LOCAL_FILE = @"(?<url>file:///[^\u0022]+\.(?:jpg|gif|bmp|png|jpeg))[\s\u0022]?";


        /// <summary>
        /// 检测内容中是否有外部图片(也包括系统图片空间图片)的正则表达式
        /// </summary>
        public static readonly string PATTERN = @"<\s*img\s+[^>]*(src)+[^>]*|http[s]?://[^<>\s&\u0022]+\.(?:jpg|gif|bmp|png|jpeg)[^<>""\s\(\)]*|(?<=background=[""]?)(http[s]?://)+[^>\s""]*|(?<=background=[""]?)file://[^>""]*\.(?:jpg|gif|bmp|png|jpeg)";
        /// <summary>
        /// Matches an alt= or src= attribute. When a double quote follows the equals sign, the
        /// conditional takes the quoted value non-greedily; otherwise it takes optional spaces and
        /// then a run of non-space characters. The match keeps the attribute name and the quotes,
        /// and GetSourceUrlDic strips them later.
        /// </summary>
        public static readonly string PATTERN_SRC = @"alt=(?("")""([^""]+?)""|\s*[^\s]*)|src=(?("")""([^""]+?)""|\s*[^\s]*)";
        /// <summary>
        /// The alternation splits the whole pattern, so it matches either an http URL ending in
        /// .jpg or the text .gif anywhere. GetSourceUrlDic uses it only for values that
        /// DataDetect.IsValidUrl rejects.
        /// </summary>
        public static readonly string SRC = @"http://[\S]+?\.jpg|\.gif";
        public static MatchCollection GetMatchPicPath(string itemContent)
        {
            return System.Text.RegularExpressions.Regex.Matches(itemContent, PATTERN, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 获取宝贝内容中可以转移到自己相册的图片个数。
        /// 在宝贝内容操作相关的界面，如果此数量为0，右键菜单"转移图片到系统空间"不可用，但要允许弹出右键菜单。如果不为0，可用。（2010-08-06 系统优化讨论会决定的）
        /// </summary>
        /// <param name="itemContent">宝贝内容</param>
        /// <param name="shop">该宝贝所属的宝贝信息</param>
        /// <param name="needCheckShopSign">是否需要检验包含该店铺的标示，如果为false，商品的内容图片只要是外部图片都可以转移</param>
        /// <returns>可以转移到自己相册的图片个数</returns>
        public static int GetPhotoNumWhichCanMove(string itemContent, PhotoSpaceTypeEnum spaceType, DataUtil.Entity shop, bool needCheckShopSign)
        {
            int result = 0;
            // Null or empty content yields 0 without running the regex.
            if (string.IsNullOrEmpty(itemContent))
            {
                return result;
            }
            MatchCollection matches = GetMatchPicPath(itemContent);
            if (matches.Count <= 0)
            {
                return 0;
            }
            // With no shop, shopId stays 0 and shopSign stays empty. Taobao-space taobaocdn URLs
            // then count as movable, because GetTaobUserId(0) returns an empty id that no path
            // segment equals. Other spaces skip the shop-sign test and keep URLs on their own
            // host.
            int shopId = 0;
            string shopSign = string.Empty;
            if (shop != null)
            {
                shopId = shop.GetInt("id");
                shopSign = GetShopSign(shop);
            }

            for (int i = 0; i < matches.Count; i++)
            {
                string match = matches[i].Groups[0].Value;

                if (string.IsNullOrEmpty(match))
                {
                    continue;
                }
                Dictionary<string, string> dic = GetSourceUrlDic(match);
                if (dic.Count <= 0)
                {
                    continue;
                }

                foreach (var de in dic)
                {
                    var sourceUrl = de.Key;
                    if (string.IsNullOrEmpty(sourceUrl))
                    {
                        continue;
                    }
                    if (CanMovePhoto(sourceUrl, shopId, spaceType, shopSign, needCheckShopSign))
                    {
                        result++;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// 判断是否可以将宝贝图片转移图片操作移动到系统相册空间
        /// 判断规则是：1、是外部图片，不是系统图片空间图片；（include   file://file:/// http:// ）
        /// 2、排除掉淘宝系的图片
        /// </summary>
        /// <param name="sourceUrl">图片URL</param>
        /// <returns></returns>
        public static bool CanMovePhoto(string sourceUrl, int shopId, PhotoSpaceTypeEnum spaceType, string shopSign, bool needCheckShopSign)
        {
            if (string.IsNullOrEmpty(sourceUrl))
            {
                return false;
            }
            //包含file头就直接认为可以移动
            if (sourceUrl.IndexOf("file://", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            if (spaceType == PhotoSpaceTypeEnum.RenrafenSpace)
            {   //原生就是在正露空间的图片
                return false;
            }

            if (spaceType == PhotoSpaceTypeEnum.TaobaoSpace)
            {
                // This is a case-sensitive substring test, and only taobaocdn URLs go on to the
                // owner check against this shop's seller user id. The branch always returns, so
                // the shop-sign test below never applies to TaobaoSpace.
                if (sourceUrl.IndexOf("taobaocdn") < 0)  //不是taobaocdn也可以移动图片
                {
                    return true;
                }

                string userId = GetTaobUserId(shopId);
                if (IsMyTaobaoPhoto(sourceUrl, userId))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else if (spaceType == PhotoSpaceTypeEnum.RalsavelSpace)
            {
                // For this space and the next two, a URL without the space's own host substring is
                // movable. A URL that has it falls through to the shop-sign test.
                if (sourceUrl.IndexOf("qpic.cn") < 0)
                {
                    return true;
                }
            }
            else if (spaceType == PhotoSpaceTypeEnum.YupooSpce)
            {
                if (sourceUrl.IndexOf("pic.yupoo.com") < 0)
                {
                    return true;
                }
            }
            else if (spaceType == PhotoSpaceTypeEnum.ZenleliaSpace)
            {
                if (sourceUrl.IndexOf("myzcm.com") < 0)
                {
                    return true;
                }
            }

            //如果是系统图片空间的图片，转移到播出去的宝贝图片空间，应该允许，所以在移动的时候不再判断了。
            if (needCheckShopSign
                && !string.IsNullOrEmpty(shopSign))
            {
                //如果包含了淘宝店铺标志字符串，则不允许移动。
                if (sourceUrl.Contains(shopSign))
                {
                    // The URL already carries this shop's sign (sysId_Base64 of UserName), so it
                    // is kept in place.
                    return false;
                }
                else
                {
                    return true;
                }
            }
            // Reached for a URL on the chosen space's own host when the sign check is off or the
            // shop has no sign; such a URL is not movable.
            return false;
        }

        /// <summary>
        /// 阅读器内容从reader中获过来的，可能已经被过滤过滤了图片路径，所以将结果保存到表中了
        /// 此方法读取保存的信息中的图片url和alt属性，判断是否是我们需要的内容
        /// 传入的是src和alt
        /// 支持如下(1),(2)形态
        /// (1)图片的替换
        /// (2)图片的删除
        /// </summary>
        /// <param name="mValue"></param>
        /// <returns>返回结果添加了木有转换的file协议图片到网络协议的匹配信息，key：原图片路径，value：转换后的路径</returns>
        public static Dictionary<string, string> GetSourceUrlDic(string mValue)
        {
            // The key is the HTML-decoded URL and the value is the raw text it was cut from. For
            // example, src="a.jpg?x=1&amp;y=2" gives key a.jpg?x=1&y=2 and value
            // a.jpg?x=1&amp;y=2. Indexer assignment collapses repeated URLs into one entry.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            List<string> list = new List<string>();
            if (string.IsNullOrEmpty(mValue))
            {
                return dic;
            }
            //处理形式（1）
            string sourceUrl = string.Empty;
            string id = string.Empty;
            // A bare http or https fragment from PATTERN is stored as it is, without decoding or
            // validation.
            if (mValue.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                sourceUrl = mValue;
                id = mValue;  //如果不是file协议，则SourceUrl与id设置为相等
                dic[sourceUrl] = id;
            }
            else
            {
                string match = string.Empty;
                MatchCollection matches1 = System.Text.RegularExpressions.Regex.Matches(mValue, PATTERN_LOCAL_FILE);
                if (matches1 != null && matches1.Count > 0)
                {
                    foreach (Match de in matches1)
                    {
                        match = de.Groups["url"].Value;
                        if (!string.IsNullOrEmpty(match.Trim()))
                        {
                            list.Add(match);
                        }
                    }
                }
                else
                {
                    MatchCollection matches2 = System.Text.RegularExpressions.Regex.Matches(mValue, PATTERN_SRC);
                    //处理形式（2）
                    if (matches2 != null)
                    {
                        foreach (Match de in matches2)
                        {
                            match = de.Groups[0].Value;
                            if (!list.Contains(match))
                            {
                                list.Add(match);
                            }
                        }
                    }
                    // match still holds the last PATTERN_SRC match, so when there are no matches
                    // the empty dictionary is returned before any parsing.
                    if ((string.IsNullOrEmpty(match))
                        || (!System.Text.RegularExpressions.Regex.IsMatch(match, PATTERN_SRC)))
                    {
                        return dic;
                    }
                }

                // The default sort puts alt= entries before src= entries; every entry is still
                // processed.
                list.Sort();


                foreach (string je in list)
                {
                    // For a quoted value, the text between the first and last double quote is
                    // taken. For src="a.jpg", index is 5 and length is 10 - 4 - 1 = 5, which gives
                    // a.jpg.
                    if (je.IndexOf('"') > 0)
                    {
                        //用双引号引上的
                        int index = je.IndexOf('"') + 1;
                        int length = je.LastIndexOf('"') - je.IndexOf('"') - 1;
                        if (index >= 0 & length > 0)
                        {
                            id = je.Substring(index, length);
                            sourceUrl = HttpUtility.HtmlDecode(id);
                        }
                    }
                    else if (je.Substring(je.Length - 1, 1) == "/") //细节:与正则支持上述情况不一致的放在后面处理
                    {//类似在宝贝内容里搜索到这样的图片
                        //<img src=http://img01.taobaocdn.com/bao/uploaded/i1/T16FZDXnAIXXclqVF..jpg width="450" height="362" />
                        //除去后面的 /
                        int index = je.IndexOf('=') + 1;
                        // Drops everything up to the first = and also the trailing slash. For
                        // src=x.jpg/ (length 10, = at position 3), index is 4 and length is 10 - 3
                        // - 2 = 5, which gives x.jpg.
                        int length = je.Length - je.IndexOf('=') - 2;
                        if (index >= 0 && length > 0)
                        {
                            id = je.Substring(index, length);
                            sourceUrl = HttpUtility.HtmlDecode(id);
                        }
                    }
                    else //后面没有 \的那种
                    {
                        //<img src="http://xxxxx.bmp"  此时的图片没有名字，但是 file:/// 不能正确处理？
                        int index = je.IndexOf('=') + 1;
                        if (index >= 0)
                        {
                            id = je.Substring(index);
                            sourceUrl = HttpUtility.HtmlDecode(id);
                        }
                    }

                    //判断是否是有效的URL
                    bool bSucc = true;
                    // Local paths in either slash style are checked by building a Uri, and an
                    // exception from the constructor drops the entry.
                    if (sourceUrl.IndexOf("file:///", StringComparison.OrdinalIgnoreCase) >= 0 ||
                        sourceUrl.IndexOf("file:\\\\", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        try
                        {
                            var uri = new Uri(sourceUrl);
                        }
                        catch (Exception)
                        {
                            bSucc = false;
                        }
                    }
                    else
                    {
                        // Values that DataDetect.IsValidUrl rejects are still kept when they match
                        // SRC.
                        bSucc = DataDetect.IsValidUrl(sourceUrl, false);
                        if (!bSucc)
                        {
                            if (System.Text.RegularExpressions.Regex.IsMatch(sourceUrl, SRC))
                            {
                                dic[sourceUrl] = id;
                            }
                        }
                    }
                    //如果字符串的内容是以http://开始的
                    if (bSucc && !string.IsNullOrEmpty(sourceUrl.Trim()))
                    {
                        dic[sourceUrl] = id;
                    }
                }
            }
            return dic;
        }

        //是否有需要迁移图片的方法
        public static bool NeedMovePhoto(string itemContent, DataUtil.Entity shop)
        {
            // Only Taobao and Ralsavel shops are checked; every other platform reports that nothing
            // needs moving.
            if (shop == null)
            {
                return false;
            }

            int shopId = shop.GetInt("id");
            int shopType = shop.GetInt("sysId");
            if (shopType == (int)SysInfoEnum.Taobao)
            {
                return NeedMovePhotoForTaobao(itemContent, shopId);
            }
            else if (shopType == (int)SysInfoEnum.Ralsavel)
            {
                return NeedMovPhotoForRalsavel(itemContent);
            }
            return false;
        }

        //拍拍平台判断是否需要迁图
        private static bool NeedMovPhotoForRalsavel(string itemContent)
        {
            // Returns true at the first URL that is a local file or lacks the case-sensitive
            // substring qpic.cn. Content with no image references returns false.
            if (string.IsNullOrEmpty(itemContent))
            {
                return false;
            }

            MatchCollection matches = GetMatchPicPath(itemContent);
           
            foreach (Match de in matches)
            {
                string match = de.Groups[0].Value;
                
                Dictionary<string, string> dic = GetSourceUrlDic(match);
                if (dic.Count <= 0)
                {
                    continue;
                }

                foreach (var kv in dic)
                {
                    var mKey = kv.Key;
                    if (string.IsNullOrEmpty(mKey))
                    {
                        continue;
                    }
                    if (mKey.IndexOf("file://", StringComparison.OrdinalIgnoreCase) >= 0)
                    {//本地图片需要上传
                        return true;
                    }
                    if (mKey.IndexOf("qpic.cn") < 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        //淘宝平台判断是否需要迁图
        private static bool NeedMovePhotoForTaobao(string itemContent, int shopId)
        {
            IList<string> userIdList = GetTaobUserId();
            if (userIdList == null || userIdList.Count == 0)
            {
                return false;
            }

            if (string.IsNullOrEmpty(itemContent))
            {
                return false;
            }
            MatchCollection matches = GetMatchPicPath(itemContent);

            foreach (Match de in matches)
            {
                string match = de.Groups[0].Value;
                Dictionary<string, string> dic = GetSourceUrlDic(match);
                if (dic.Count <= 0)
                {
                    continue;
                }

                foreach (var kv in dic)
                {
                    var mKey = kv.Key;
                    if (string.IsNullOrEmpty(mKey))
                    {
                        continue;
                    }
                    if (IsOtherPeopleTaobaoPhoto(mKey, userIdList))  //如果需要转移图片的URL不是自己淘宝空间里的图片
                    {
                        return true;
                    }
                    if (mKey.IndexOf("file://", StringComparison.OrdinalIgnoreCase) >= 0)
                    {//本地图片需要上传
                        return true;
                    }
                }
            }
            return false;
        }



        /// <summary>
        /// 判断该图片是否为淘宝图片空间中的图片
        /// </summary>
        /// <param name="sourceUrl"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        private static bool IsMyTaobaoPhoto(string sourceUrl, string userId)
        {
            if (string.IsNullOrEmpty(sourceUrl))
            {
                return false;
            }
            sourceUrl = sourceUrl.Trim();
            // Only plain http URLs qualify here. https and file URLs return false, so CanMovePhoto
            // treats them as movable.
            if (!sourceUrl.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            if (sourceUrl.IndexOf('/') < 0)
            {
                return false;
            }
            if (sourceUrl.IndexOf("taobaocdn", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return false;
            }
            string[] fenduan = sourceUrl.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (fenduan != null && fenduan.Length > 0)
            {
                for (int i = 0; i < fenduan.Length; i++)
                {
                    fenduan[i] = fenduan[i].Trim();
                    if (fenduan[i] == userId)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        //搬迁图片的时候应该做的事情
        /// <summary>
        /// 判断图片是否为其他淘宝用户的图片空间中的图片
        /// </summary>
        /// <param name="sourceUrl"></param>
        /// <param name="userIdList"></param>
        /// <returns></returns>
        private static bool IsOtherPeopleTaobaoPhoto(string sourceUrl, IList<string> userIdList)
        {
            if (string.IsNullOrEmpty(sourceUrl))
            {
                return false;
            }

            if (userIdList == null || userIdList.Count == 0)
            {
                return false;
            }

            sourceUrl = sourceUrl.Trim();
            // 腾讯QQ的图片，认为是其他人的手机图片
            if (sourceUrl.IndexOf("qpic.cn", StringComparison.OrdinalIgnoreCase) > 0)
            {
                return true;
            }
            // 阿里通用的图片，认为是其他人的手机图片
            else if (sourceUrl.IndexOf("alicdn.com", StringComparison.OrdinalIgnoreCase) > 0)
            {
                return true;
            }
            else
            {
                if (!sourceUrl.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                if (sourceUrl.IndexOf('/') < 0)
                {
                    return false;
                }
                if (sourceUrl.IndexOf("taobaocdn", StringComparison.OrdinalIgnoreCase) < 0)
                {
                    return false;
                }
                // Uses the same segment test as IsMyTaobaoPhoto, but against every known id; a
                // taobaocdn URL with no segment equal to any id is foreign. The list entries are
                // trimmed in place, which also changes the caller's list.
                string[] fenduan = sourceUrl.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (fenduan != null && fenduan.Length > 0)
                {
                    for (int i = 0; i < fenduan.Length; i++)
                    {
                        fenduan[i] = fenduan[i].Trim();
                        for (int j = 0; j < userIdList.Count; j++)
                        {
                            userIdList[j] = userIdList[j].Trim();
                            if (fenduan[i] == userIdList[j])
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Process-wide cache from shop id to Taobao seller user id. Both GetTaobUserId overloads
        /// fill it and it is never cleared.
        /// </summary>
        private static Dictionary<int, string> _dicShopIdToUserId = new Dictionary<int, string>();

        /// <summary>
        /// 获取当前的淘宝用户的 userId
        /// </summary>
        /// <returns></returns>
        private static IList<string> GetTaobUserId()
        {
            // Collects distinct user ids for all matching shops. Each id comes first from the
            // cache, then from the awsSecret column, and last from a UserSellerGet call whose
            // result is cached and saved back to awsSecret. A shop whose call errors or returns no
            // user is skipped.
            IList<string> userIdList = new List<string>();
            // Only undeleted Taobao shops with an empty renrafenUserName; the sysId literal 1 is
            // assumed to be the Taobao shop type.
            IList<DataUtil.Entity> shopInfoList = new DataUtil.Entity("sys_shop").FindByWhere("sysId = 1 and renrafenUserName='' and isDelete=0");
            if (shopInfoList == null || shopInfoList.Count == 0)
            {
                return userIdList;
            }

            long awsSecret = 0;
            foreach (DataUtil.Entity et in shopInfoList)
            {
                int shopId = et.GetInt("id");
                if (_dicShopIdToUserId.ContainsKey(shopId))
                {
                    if (!userIdList.Contains(_dicShopIdToUserId[shopId]))
                    {
                        userIdList.Add(_dicShopIdToUserId[shopId]);
                    }
                    continue;
                }
                // A positive stored value is taken as the user id without calling the API.
                awsSecret = et.GetLong("awsSecret");
                if (awsSecret > 0)
                {
                    _dicShopIdToUserId[shopId] = awsSecret.ToString();

                    if (!userIdList.Contains(_dicShopIdToUserId[shopId]))
                    {
                        userIdList.Add(_dicShopIdToUserId[shopId]);
                    }
                    continue;
                }

                DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
                global::Top.Api.Request.UserSellerGetRequest req = new global::Top.Api.Request.UserSellerGetRequest();
                req.Fields = "user_id,nick";
                global::Top.Api.Response.UserSellerGetResponse response = topClient.ExecuteWithRetry<UserSellerGetResponse>(req);
                if (!response.IsError)
                {
                    if (response.User != null)
                    {
                        _dicShopIdToUserId[shopId] = response.User.UserId.ToString();

                        // Persisting the id in awsSecret lets later runs skip the API call.
                        et["awsSecret"] = _dicShopIdToUserId[shopId];
                        et.UpdateByKey();

                        if (!userIdList.Contains(_dicShopIdToUserId[shopId]))
                        {
                            userIdList.Add(_dicShopIdToUserId[shopId]);
                        }
                    }
                }
            }
            return userIdList;
        }

        /// <summary>
        /// 获取指定店铺的UserId
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <returns></returns>
        private static string GetTaobUserId(int shopId)
        {
            // Non-positive ids return an empty string, which no non-blank path segment matches.
            if (shopId <= 0)
            {
                return string.Empty;
            }

            if (_dicShopIdToUserId.ContainsKey(shopId))
            {
                return _dicShopIdToUserId[shopId];
            }

            // Lookup order is cache, then the row's awsSecret, then the API. Failures return empty
            // and are not cached, so the next call tries again.
            DataUtil.Entity shop = new DataUtil.Entity("sys_shop").FindByKey(shopId);
            if (shop != null && shop.GetInt("awsSecret") > 0)
            {
                _dicShopIdToUserId[shopId] = shop.GetInt("awsSecret").ToString();
                return _dicShopIdToUserId[shopId];
            }

            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            global::Top.Api.Request.UserSellerGetRequest req = new global::Top.Api.Request.UserSellerGetRequest();
            req.Fields = "user_id,nick";
            global::Top.Api.Response.UserSellerGetResponse response = topClient.ExecuteWithRetry<UserSellerGetResponse>(req);
            if (response.IsError)
            {
                return string.Empty;
            }

            if (response.User != null)
            {
                _dicShopIdToUserId[shopId] = response.User.UserId.ToString();

                // The id is written back only when the shop row exists, but it is cached either
                // way.
                if (shop != null)
                {
                    shop["awsSecret"] = _dicShopIdToUserId[shopId];
                    shop.UpdateByKey();
                }

                return _dicShopIdToUserId[shopId];
            }
            return string.Empty;
        }

        private static string GetShopSign(DataUtil.Entity shop)
        {
            if (shop == null)
            {
                return string.Empty;
            }
            // Joins sysId and the Base64 of the UTF-8 UserName with an underscore; for example,
            // sysId 1 and UserName ab give 1_YWI=.
            return shop.GetString("sysId") + "_" + Convert.ToBase64String(Encoding.UTF8.GetBytes(shop.GetString("UserName")));
        }
    }
}
