// Stand-in for Top.Api's shop, seller, picture-space and app-market calls (Taobao open-platform
// client library: Top.Api.Request and Top.Api.Response for taobao.sellercats.list.get,
// taobao.user.seller.get, taobao.delivery.templates.get, taobao.aftersale.get,
// taobao.picture.category.get, taobao.picture.upload, taobao.picture.userinfo.get, taobao.time.get
// and taobao.vas.subscribe.get): the fields the project sets and reads; answers from the local store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Top.Api.Domain;
using Top.Api.Response;
using Top.Api.Util;

namespace Top.Api.Request
{
    /// <summary>店铺自定义分类 of the seller the nick names (open to anyone, no session).</summary>
    public class SellercatsListGetRequest : ITopRequest<SellercatsListGetResponse>, IStoreRequest
    {
        public string Nick { get; set; }

        public string GetApiName() { return "taobao.sellercats.list.get"; }

        bool IStoreRequest.NeedSession { get { return false; } }

        /// <summary>
        /// The real client fetches a seller's categories from the Taobao open platform, but this
        /// stub and the other requests in this file build their replies from the local store.
        /// </summary>
        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            TopShop seller = TopStore.FindShopByNick(Nick);
            SellercatsListGetResponse response = new SellercatsListGetResponse();
            response.SellerCats = seller == null ? new List<SellerCat>() : seller.SellerCats;
            return response;
        }
    }

    /// <summary>当前卖家</summary>
    public class UserSellerGetRequest : ITopRequest<UserSellerGetResponse>, IStoreRequest
    {
        public string Fields { get; set; }

        public string GetApiName() { return "taobao.user.seller.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            UserSellerGetResponse response = new UserSellerGetResponse();
            response.User = StoreXml.Select(shop.User, Fields);
            return response;
        }
    }

    /// <summary>运费模板</summary>
    public class DeliveryTemplatesGetRequest : ITopRequest<DeliveryTemplatesGetResponse>, IStoreRequest
    {
        public string Fields { get; set; }

        public string GetApiName() { return "taobao.delivery.templates.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            DeliveryTemplatesGetResponse response = new DeliveryTemplatesGetResponse();
            response.DeliveryTemplates = shop.DeliveryTemplates.Select(t => StoreXml.Select(t, Fields)).ToList();
            return response;
        }
    }

    /// <summary>售后服务模板</summary>
    public class AftersaleGetRequest : ITopRequest<AftersaleGetResponse>, IStoreRequest
    {
        public string GetApiName() { return "taobao.aftersale.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            AftersaleGetResponse response = new AftersaleGetResponse();
            response.AfterSales = shop.AfterSales;
            return response;
        }
    }

    /// <summary>图片空间分类</summary>
    public class PictureCategoryGetRequest : ITopRequest<PictureCategoryGetResponse>, IStoreRequest
    {
        public string GetApiName() { return "taobao.picture.category.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            PictureCategoryGetResponse response = new PictureCategoryGetResponse();
            response.PictureCategories = shop.PictureCategories;
            return response;
        }
    }

    /// <summary>
    /// The picture space: 1 GB unless the shop's file names its size.
    /// </summary>
    internal static class PictureSpace
    {
        internal static long Remaining(TopShop shop)
        {
            long size = shop.PictureSpace > 0 ? shop.PictureSpace : 1024L * 1024 * 1024;
            return size - shop.Pictures.Sum(p => p.Sizes);
        }
    }

    /// <summary>上传图片到图片空间</summary>
    public class PictureUploadRequest : ITopRequest<PictureUploadResponse>, IStoreRequest
    {
        public long? PictureCategoryId { get; set; }
        public string Title { get; set; }
        public string ImageInputTitle { get; set; }
        public FileItem Img { get; set; }
        public byte[] ContentByte { get; set; }

        public string GetApiName() { return "taobao.picture.upload"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            byte[] content = ItemFilter.Content(Img, ContentByte);
            if (content == null)
            {
                return TopStore.Fail<PictureUploadResponse>("isv.missing-parameter:img", "图片不能为空");
            }
            if (content.Length > PictureSpace.Remaining(shop))
            {
                return TopStore.Fail<PictureUploadResponse>("isv.picture-service-error:PICTURE_OVER_AVAILSPACE", "图片空间容量不足");
            }
            Picture picture = new Picture();
            picture.PictureId = TopStore.NextId(shop.Pictures.Select(p => p.PictureId), 1);
            picture.PictureCategoryId = PictureCategoryId.GetValueOrDefault();
            picture.Title = Title ?? ImageInputTitle;
            picture.Sizes = content.Length;
            picture.PicturePath = shop.SavePicture("picture_" + picture.PictureId + ItemFilter.Extension(Img), content);
            shop.Pictures.Add(picture);
            shop.Changed = true;
            PictureUploadResponse response = new PictureUploadResponse();
            response.Picture = picture;
            return response;
        }
    }

    /// <summary>图片空间的剩余容量, as text with its unit (e.g. "980.5M").</summary>
    public class PictureUserinfoGetRequest : ITopRequest<PictureUserinfoGetResponse>, IStoreRequest
    {
        public string GetApiName() { return "taobao.picture.userinfo.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            decimal remaining = Math.Max(0, PictureSpace.Remaining(shop));
            string text;
            if (remaining >= 1024m * 1024 * 1024)
            {
                text = (remaining / (1024m * 1024 * 1024)).ToString("0.##", CultureInfo.InvariantCulture) + "G";
            }
            else if (remaining >= 1024m * 1024)
            {
                text = (remaining / (1024m * 1024)).ToString("0.##", CultureInfo.InvariantCulture) + "M";
            }
            else
            {
                text = (remaining / 1024m).ToString("0.##", CultureInfo.InvariantCulture) + "K";
            }
            PictureUserinfoGetResponse response = new PictureUserinfoGetResponse();
            response.UserInfo = new UserInfo();
            response.UserInfo.RemainingSpace = text;
            return response;
        }
    }

    /// <summary>平台时间</summary>
    public class TimeGetRequest : ITopRequest<TimeGetResponse>, IStoreRequest
    {
        public string GetApiName() { return "taobao.time.get"; }

        bool IStoreRequest.NeedSession { get { return false; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            TimeGetResponse response = new TimeGetResponse();
            // The real call reports the platform's own clock, but this stub takes the time from
            // TopStore.Now in the local store.
            response.Time = TopStore.Now();
            return response;
        }
    }

    /// <summary>
    /// 应用订购关系 (the app market's billing): not subscribed, unless a test set a subscription.
    /// </summary>
    public class VasSubscribeGetRequest : ITopRequest<VasSubscribeGetResponse>, IStoreRequest
    {
        public string Nick { get; set; }
        public string ArticleCode { get; set; }

        public string GetApiName() { return "taobao.vas.subscribe.get"; }

        bool IStoreRequest.NeedSession { get { return false; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            VasSubscribeGetResponse response = new VasSubscribeGetResponse();
            response.ArticleUserSubscribes = TopStore.GetSubscriptions(Nick, ArticleCode);
            return response;
        }
    }
}

namespace Top.Api.Response
{
    public class SellercatsListGetResponse : TopResponse
    {
        public List<SellerCat> SellerCats { get; set; }
    }

    public class UserSellerGetResponse : TopResponse
    {
        public User User { get; set; }
    }

    public class DeliveryTemplatesGetResponse : TopResponse
    {
        public List<DeliveryTemplate> DeliveryTemplates { get; set; }
    }

    public class AftersaleGetResponse : TopResponse
    {
        public List<AfterSale> AfterSales { get; set; }
    }

    public class PictureCategoryGetResponse : TopResponse
    {
        public List<PictureCategory> PictureCategories { get; set; }
    }

    public class PictureUploadResponse : TopResponse
    {
        public Picture Picture { get; set; }
    }

    public class PictureUserinfoGetResponse : TopResponse
    {
        public UserInfo UserInfo { get; set; }
    }

    public class TimeGetResponse : TopResponse
    {
        public string Time { get; set; }
    }

    public class VasSubscribeGetResponse : TopResponse
    {
        public List<ArticleUserSubscribe> ArticleUserSubscribes { get; set; }
    }
}
