// Stand-in for Top.Api's product-library and brand calls (Taobao open-platform client library:
// Top.Api.Request and Top.Api.Response for taobao.product.add, taobao.product.img.upload,
// taobao.products.get and taobao.itemcats.authorize.get): the fields the project sets and reads; answers from the store.
using System.Collections.Generic;
using System.Linq;
using Top.Api.Domain;
using Top.Api.Response;
using Top.Api.Util;

namespace Top.Api.Request
{
    /// <summary>
    /// 发布产品: stores the product and answers its new id. A product with the same category and
    /// outer id is already in the library.
    /// </summary>
    public class ProductAddRequest : ITopRequest<ProductAddResponse>, IStoreRequest
    {
        public long? Cid { get; set; }
        public string OuterId { get; set; }
        public string Name { get; set; }
        public string Price { get; set; }
        public string Desc { get; set; }
        public string Props { get; set; }
        public string Binds { get; set; }
        public string SaleProps { get; set; }
        public string CustomerProps { get; set; }
        public FileItem Image { get; set; }

        public string GetApiName() { return "taobao.product.add"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        /// <summary>
        /// The real client only sends these fields to the Taobao open platform and parses its
        /// reply, but this stub answers from the shop's stored data. The duplicate check, the new
        /// id and the saved picture are therefore local behavior, not the platform's.
        /// </summary>
        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            if (shop.Products.Any(p => p.Cid == Cid.GetValueOrDefault() && !string.IsNullOrEmpty(OuterId) && p.OuterId == OuterId))
            {
                return TopStore.Fail<ProductAddResponse>("isv.product-add-service-error:PRODUCT_EXISTS", "此产品信息在系统中已存在");
            }
            Product product = new Product();
            product.ProductId = TopStore.NextId(shop.Products.Select(p => p.ProductId), 1);
            product.Cid = Cid.GetValueOrDefault();
            product.OuterId = OuterId;
            product.Name = Name;
            product.Price = Price;
            product.Desc = Desc;
            product.Props = Props;
            product.Binds = Binds;
            product.SaleProps = SaleProps;
            product.CustomerProps = CustomerProps;
            product.ProductImgs = new List<ProductImg>();
            if (Image != null)
            {
                product.PicUrl = shop.SavePicture("product_" + product.ProductId + ItemFilter.Extension(Image), Image.GetContent());
            }
            shop.Products.Add(product);
            shop.Changed = true;
            ProductAddResponse response = new ProductAddResponse();
            response.Product = product;
            return response;
        }
    }

    /// <summary>产品图片</summary>
    public class ProductImgUploadRequest : ITopRequest<ProductImgUploadResponse>, IStoreRequest
    {
        public long? ProductId { get; set; }
        public long? Position { get; set; }
        public FileItem Image { get; set; }

        public string GetApiName() { return "taobao.product.img.upload"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            Product product = shop.Products.FirstOrDefault(p => p.ProductId == ProductId.GetValueOrDefault());
            if (product == null)
            {
                return TopStore.Fail<ProductImgUploadResponse>("isv.product-img-upload-service-error:PRODUCT_NOT_FOUND", "产品不存在");
            }
            if (Image == null)
            {
                return TopStore.Fail<ProductImgUploadResponse>("isv.missing-parameter:image", "图片不能为空");
            }
            product.ProductImgs = product.ProductImgs ?? new List<ProductImg>();
            ProductImg img = new ProductImg();
            img.Id = TopStore.NextId(shop.Products.Where(p => p.ProductImgs != null).SelectMany(p => p.ProductImgs).Select(i => i.Id), 1);
            img.Position = Position.GetValueOrDefault();
            img.Url = shop.SavePicture("product_" + product.ProductId + "_" + img.Id + ItemFilter.Extension(Image), Image.GetContent());
            product.ProductImgs.Add(img);
            shop.Changed = true;
            // The platform's reply to this call carries the uploaded product image, but this stub
            // answers with an empty response.
            return new ProductImgUploadResponse();
        }
    }

    /// <summary>产品列表 of the seller the nick names (open to anyone, no session), page by page.</summary>
    public class ProductsGetRequest : ITopRequest<ProductsGetResponse>, IStoreRequest
    {
        public string Fields { get; set; }
        public string Nick { get; set; }
        public long? PageNo { get; set; }
        public long? PageSize { get; set; }

        public string GetApiName() { return "taobao.products.get"; }

        bool IStoreRequest.NeedSession { get { return false; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            TopShop seller = TopStore.FindShopByNick(Nick);
            if (seller == null)
            {
                return TopStore.Fail<ProductsGetResponse>("isv.invalid-parameter:nick", "用户不存在");
            }
            ProductsGetResponse response = new ProductsGetResponse();
            response.Products = TopStore.Page(seller.Products, PageNo, PageSize, 40).Select(p => StoreXml.Select(p, Fields)).ToList();
            return response;
        }
    }

    /// <summary>卖家被授权的品牌</summary>
    public class ItemcatsAuthorizeGetRequest : ITopRequest<ItemcatsAuthorizeGetResponse>, IStoreRequest
    {
        public string Fields { get; set; }

        public string GetApiName() { return "taobao.itemcats.authorize.get"; }

        bool IStoreRequest.NeedSession { get { return true; } }

        TopResponse IStoreRequest.Answer(TopShop shop)
        {
            ItemcatsAuthorizeGetResponse response = new ItemcatsAuthorizeGetResponse();
            response.SellerAuthorize = new SellerAuthorize();
            response.SellerAuthorize.Brands = shop.Brands;
            response.SellerAuthorize = StoreXml.Select(response.SellerAuthorize, Fields);
            return response;
        }
    }
}

namespace Top.Api.Response
{
    public class ProductAddResponse : TopResponse
    {
        public Product Product { get; set; }
    }

    public class ProductImgUploadResponse : TopResponse
    {
    }

    public class ProductsGetResponse : TopResponse
    {
        public List<Product> Products { get; set; }
    }

    public class ItemcatsAuthorizeGetResponse : TopResponse
    {
        public SellerAuthorize SellerAuthorize { get; set; }
    }
}
