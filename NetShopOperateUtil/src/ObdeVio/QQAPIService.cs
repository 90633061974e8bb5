/*
 * Exposes one method per remote OpenAPI operation. Each method takes a prepared request object and
 * a local shop key, and returns the matching response type. Every public method follows the same
 * path: CheckRequest rejects a null request or loads the shop row from the Sys_shop table. The
 * row's Username column is then read as the cooperator id, an access token is obtained for the row
 * through QQTokenGetter, the id is written onto the request, and the client returned by
 * OpenApiOauthGetter executes it. When validation fails, no remote call is made and the caller
 * gets a new response holding only an error code and message.
 */
using SelneNo;
using SelneNo.Request;
using SelneNo.Response;
using DataUtil;
using System.Drawing.Imaging;

namespace NetShop.OperateUtil.ObdeVio
{
    /// <summary>
    /// QQ网购最新接口 OPENAPI
    /// </summary>
    public class QQAPIService
    {
		/// <summary>
		/// Validates the inputs shared by every operation and resolves the shop row. Returns true
		/// only when the request is non-null and a Sys_shop row with key shopId exists. In that
		/// case shop holds the row and response is left for the caller to overwrite. On false,
		/// response is a new T already carrying an error code and message, so callers can return it
		/// unchanged. The checks run in the order null request, nonpositive id, lookup, so
		/// CheckRequest(null, 0, ...) reports 002, not 001.
		/// </summary>
		private bool CheckRequest<T>(ObdeVioRequest<T> request, int shopId,out T response,out Entity shop) where T : ObdeVioResponse, new()
        {
			// Out parameters must be assigned on every path. This default is replaced either by an
			// error response below or by the caller's Execute result after a successful check.
			response = default(T);
			// An Entity bound to the Sys_shop table is created first because FindByKey is called
			// on an instance. On success this object is not handed back; the lookup result
			// replaces it.
			shop = new Entity("Sys_shop");
			// A null request stops here with error code 002, before the shop id is looked at or
			// the database is touched.
			if (request == null) {
				// new T() compiles because of the new() constraint, which is what lets this one
				// helper build the error object for every concrete response type.
				response = new T();
				response.ErrorCode = "002";
				response.ErrorMessage = "请求不能为空";
				return false;
			}
            // A shopId of zero or below skips the lookup and reports error code 001, the same as
            // a shop record that is not found.
            if (shopId <= 0) 
            {
                shop = new Entity("Sys_shop");
                response = new T();
                response.ErrorCode = "001";
                response.ErrorMessage = "QQ网购店不存在";
                return false;
            }
            // FindByKey returns null when no row has this key. That case is also mapped to
            // error code 001.
            shop = shop.FindByKey(shopId);
			// On this path the shop out value is null, so callers may only use shop after a true
			// result.
			if (shop == null) {
				response = new T();
				response.ErrorCode = "001";
				response.ErrorMessage = "QQ网购店不存在";
				return false;
			}
			// Only reached with a loaded row. response is still the default value at this point,
			// and every caller replaces it with the Execute result.
			return true;
		}
        /// <summary>
        /// 业务接口-获取隶属于某供应商的所有QQ店铺列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public GetStoreListResponse GetStoreList(GetStoreListRequest request, int shopId)
        {
			Entity shop;
            GetStoreListResponse response;
			// A failed check returns the error response built by CheckRequest. Everything below
			// runs only with a non-null shop row.
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            // The shop row's Username column is read as a long and used as the cooperator id, both
            // on the request and as a separate argument to Execute. For example, a row whose
            // Username holds 123456 sends CooperatorId 123456.
            long cooperatorId = shop.GetLong("Username");
            // The token is obtained from the shop row on every call; this class keeps no copy of
            // it between calls.
            string accessToken = QQTokenGetter.GetQQToken(shop);
            // The caller's request object is changed in place, so any CooperatorId the caller set
            // beforehand is overwritten by the shop's value.
            request.CooperatorId = cooperatorId;
            // Execute receives the cooperator id and token alongside the request. Its result is
            // returned as is, without this method inspecting any error fields.
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 业务接口-获取QQ店铺基础信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public GetCooperatorBaseInfoResponse GetCooperatorBaseInfo(GetCooperatorBaseInfoRequest request, int shopId)
        {
			Entity shop;
			GetCooperatorBaseInfoResponse response;
			// Same validation as every operation here. A nonpositive shopId returns code 001
			// without a database lookup, and an unknown positive one returns 001 after the lookup.
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            // The cooperator id comes from the local shop row, not from the request, so the remote
            // call is made for whichever cooperator the row names.
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            request.CooperatorId = cooperatorId;
            // The remote result, including any error the service reports, is passed back
            // unchanged.
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 业务接口-获取指定店铺的售后政策列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public GetAllPrecedenceResponse GetAllPrecedence(GetAllPrecedenceRequest request, int shopId)
		{
			Entity shop;
			GetAllPrecedenceResponse response;
			// Returns early with code 002 or 001 when validation fails, so no token is requested
			// for a missing shop.
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            // Read only after a successful check, since shop is null when the lookup finds
            // nothing.
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            request.CooperatorId = cooperatorId;
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 添加SKU
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public AddSKUResponse AddSKU(AddSKURequest request, int shopId)
		{
			Entity shop;
			AddSKUResponse response;
			// Validation must come first because the steps below dereference both request and
			// shop.
			if (!CheckRequest(request, shopId,out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            // Only CooperatorId is filled in here; every other field of the SKU data must already
            // be set by the caller.
            request.CooperatorId = cooperatorId;
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 修改SKU接口
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public ModifySKUResponse ModifySKU(ModifySKURequest request, int shopId)
		{
			Entity shop;
			ModifySKUResponse response;
			if (!CheckRequest(request, shopId,out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            // The modified fields travel on the request as given; this method adds only the
            // cooperator id before sending.
            request.CooperatorId = cooperatorId;
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 添加SKU商品详情
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public AddSKUDetailResponse AddSKUDetail(AddSKUDetailRequest request, int shopId)
		{
			Entity shop;
			AddSKUDetailResponse response;
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            // Cooperator id and token come from the same shop row, so they always describe one
            // shop.
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            request.CooperatorId = cooperatorId;
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 添加SKU商品图片
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public AddSKUPicResponse AddSKUPic(AddSKUPicRequest request, int shopId)
		{
			Entity shop;
			AddSKUPicResponse response;
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            request.CooperatorId = cooperatorId;
            // The picture data is sent exactly as placed on the request by the caller.
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 增量修改库存值（支持正负）
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public ModifySKUStockResponse ModifySKUStock(ModifySKUStockRequest request, int shopId)
		{
			Entity shop;
			ModifySKUStockResponse response;
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            // The stock change amounts on the request are passed through unchanged; this method
            // applies no sign or range check to them.
            request.CooperatorId = cooperatorId;
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 获取商品基础信息接口
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public GetSKUInfoResponse GetSKUInfo(GetSKUInfoRequest request, int shopId)
		{
			Entity shop;
			GetSKUInfoResponse response;
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            // The same cooperator id is set on the request here and passed to Execute below,
            // matching every other operation in this class.
            request.CooperatorId = cooperatorId;
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 获取SKU商品详情接口
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public GetSKUDetailResponse GetSKUDetail(GetSKUDetailRequest request, int shopId)
		{
			Entity shop;
			GetSKUDetailResponse response;
			if (!CheckRequest(request, shopId,out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            // Overwrites any cooperator id already on the request with the one from the loaded
            // shop row.
            request.CooperatorId = cooperatorId;
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 通过skuId获取itemId接口
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public GetItemIdBySkuIdResponse GetItemIdBySkuId(GetItemIdBySkuIdRequest request, int shopId)
		{
			Entity shop;
			GetItemIdBySkuIdResponse response;
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            // The SKU id to look up must already be on the request; this method adds only the
            // cooperator id.
            request.CooperatorId = cooperatorId;
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 获取SKU商品图片列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public GetSKUPicListResponse GetSKUPicList(GetSKUPicListRequest request, int shopId)
		{
			Entity shop;
			GetSKUPicListResponse response;
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            // The remote service is called once per invocation; nothing is cached between calls.
            request.CooperatorId = cooperatorId;
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 删除SKU商品图片
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public DeleteSKUPicByIndexResponse DeleteSKUPicByIndex(DeleteSKUPicByIndexRequest request, int shopId)
		{
			Entity shop;
			DeleteSKUPicByIndexResponse response;
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            // Which picture to delete is taken from the request as the caller filled it in.
            request.CooperatorId = cooperatorId;
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 批量修改库存
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public BatchModifySKUStockResponse BatchModifySKUStock(BatchModifySKUStockRequest request, int shopId)
		{
			Entity shop;
			BatchModifySKUStockResponse response;
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            request.CooperatorId = cooperatorId;
            
            // The whole batch goes out in a single Execute call, so the result covers every entry
            // in the request together.
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 增量获取变更的SKU列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public GetSKUListByTimeResponse GetSKUListByTime(GetSKUListByTimeRequest request, int shopId)
		{
			Entity shop;
			GetSKUListByTimeResponse response;
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            request.CooperatorId = cooperatorId;

            // The time window used to select changed SKUs is read from the request unchanged; no
            // default range is filled in here.
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 根据标准SKU图片URL地址获取图片在腾讯微云中的地址
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public GetSkuPicReferResponse GetSkuPicRefer(GetSkuPicReferRequest request, int shopId)
		{
			Entity shop;
			GetSkuPicReferResponse response;
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            request.CooperatorId = cooperatorId;

            // Sends the picture URL from the request unchanged, using the same credentials path as
            // every other operation.
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 根据scode扫描枪获取SCODE对应商品的SKU ID等基础属性
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public FetchSpuInfoResponse FetchSpuInfo(FetchSpuInfoRequest request, int shopId)
		{
			Entity shop;
			FetchSpuInfoResponse response;
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            request.CooperatorId = cooperatorId;

            // The scanned code is taken from the request unchanged; only the cooperator id is
            // added.
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 获取SKU商品列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public GetSkuListResponse GetSkuList(GetSkuListRequest request, int shopId)
		{
			Entity shop;
			GetSkuListResponse response;
			if (!CheckRequest(request, shopId, out response, out shop)) {
				return response;
			}
            long cooperatorId = shop.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(shop);
            request.CooperatorId = cooperatorId;

            // Any paging values on the request are left as the caller set them.
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 添加商品分类目录
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public AddShopCategoryResponse AddShopCategory(AddShopCategoryRequest request, int shopId)
		{
			Entity e;
			AddShopCategoryResponse response;
			if (!CheckRequest(request, shopId, out response, out e)) {
				return response;
			}
            long cooperatorId = e.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(e);
            request.CooperatorId = cooperatorId;
            // Category operations also fill ShopId, and they fill it with the cooperator id, not
            // with the shopId parameter. The local key only selects the Sys_shop row and is never
            // sent. For example, shopId 7 whose row holds Username 123456 sends ShopId 123456.
            request.ShopId = cooperatorId;

            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 修改商品分类目录
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public UpdateShopCategoryResponse UpdateShopCategory(UpdateShopCategoryRequest request, int shopId)
		{
			Entity e;
			UpdateShopCategoryResponse response;
            if (!CheckRequest(request, shopId, out response, out e))
            {
                return response;
            }
            long cooperatorId = e.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(e);
            request.CooperatorId = cooperatorId;
            // As in AddShopCategory, ShopId is set to the cooperator id read from the Username
            // column.
            request.ShopId = cooperatorId;

            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 删除商品分类目录
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public DeleteShopCategoryResponse DeleteShopCategory(DeleteShopCategoryRequest request, int shopId)
		{
			Entity e;
			DeleteShopCategoryResponse response;
            if (!CheckRequest(request, shopId, out response, out e))
            {
                return response;
            }
            long cooperatorId = e.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(e);
            request.CooperatorId = cooperatorId;
            // The category being removed is identified by the request's own fields; this method
            // only fills in the two owner ids.
            request.ShopId = cooperatorId;

            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 校验商品分类目录
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
		public VerifyShopCategoryResponse VerifyShopCategory(VerifyShopCategoryRequest request, int shopId)
		{
			Entity e;
			VerifyShopCategoryResponse response;
            if (!CheckRequest(request, shopId, out response, out e))
            {
                return response;
            }
            long cooperatorId = e.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(e);
            request.CooperatorId = cooperatorId;
            // Sets ShopId to the cooperator id as well, matching the other three category
            // operations.
            request.ShopId = cooperatorId;

            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 查询订单列表V2
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public QueryDealListV2Response GetqueryDealListV2(QueryDealListV2Request request, int shopId)
		{
			Entity e;
			QueryDealListV2Response response;
            if (!CheckRequest(request, shopId, out response, out e))
            {
                return response;
            }
            long cooperatorId = e.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(e);
            // Unlike the category operations, the order queries set only CooperatorId and leave
            // ShopId as the request holds it.
            request.CooperatorId = cooperatorId;

            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}

        /// <summary>
        /// 查询订单详情V2
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public QueryDealDetailV2Response GetqueryDealDetailV2(QueryDealDetailV2Request request, int shopId)
		{
			Entity e;
			QueryDealDetailV2Response response;
            if (!CheckRequest(request, shopId, out response, out e))
            {
                return response;
            }
            long cooperatorId = e.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(e);
            request.CooperatorId = cooperatorId;

            // The order to load must already be identified on the request; this method adds only
            // the cooperator id.
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
		}
        /// <summary>
        /// 标记发货V2
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public SignShipV2Response SignShipV2(SignShipV2Request request, int shopId)
        {
            Entity e;
            SignShipV2Response response;
            if (!CheckRequest(request, shopId, out response, out e))
            {
                return response;
            }
            long cooperatorId = e.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(e);
            request.CooperatorId = cooperatorId;

            // The shipping details come from the request. The result of marking the shipment is
            // returned without any local bookkeeping.
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
        }
        /// <summary>
        /// 使用新的href地址解析属性
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public SelneNo.Response.ParseAttrResponse ParseAttr(SelneNo.Request.ParseAttrRequest request, int shopId)
        {
            Entity e;
            // The request and response types are written with their full SelneNo namespaces, which
            // pins them to those definitions even if another imported namespace declares the same
            // names.
            SelneNo.Response.ParseAttrResponse response;
            if (!CheckRequest(request, shopId, out response, out e))
            {
                return response;
            }
            long cooperatorId = e.GetLong("Username");
            string accessToken = QQTokenGetter.GetQQToken(e);
            request.CooperatorId = cooperatorId;
            // Follows the same id and token path as the other operations before calling Execute.
            response = OpenApiOauthGetter.GetOpenApiOauth().Execute(request, cooperatorId, accessToken);
            return response;
        }
    }
}
