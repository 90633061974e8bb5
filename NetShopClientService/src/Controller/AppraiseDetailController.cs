/*
 * Loads the data for the review-detail view: product photos, bad-review reasons with rating
 * levels, and existing review content. Each method catches exceptions into its ref ex parameter
 * and leaves the other outputs as they were when something fails.
 */
using System;
using System.Data;

using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 评价明细Controller
    /// </summary>
    public class AppraiseDetailController : BaseController
    {
        private AppraiseDetailService service;

        public AppraiseDetailController()
        {
            this.service = new AppraiseDetailService();
        }

        /// <summary>
        /// 加载商品图片
        /// </summary>
        public void OnLoadPhoto(AppraiseDetailDTO dto, ref AppraiseDetailDTO resultDTO, ref Exception ex)
        {
            try
            {
                // If the service throws, resultDTO keeps the caller's value and only ex is set.
                resultDTO = service.GetProductPhoto(dto);
            }
            catch (Exception e)
            {
                ex = e;
            }
        }

        /// <summary>
        /// 加载差评原因和评价等级
        /// </summary>
        public void OnLoad(int sysId, ref DataTable dtBadAppraiseReason, ref DataTable dtAppraiseLevel, ref AppraiseDetailDTO dto, ref Exception ex)
        {
            try
            {
                // The two loads run in order. If the first throws, the second is skipped and
                // dtAppraiseLevel stays as it was.
                dtBadAppraiseReason = service.GetBadAppraiseReason(sysId);
                dtAppraiseLevel = service.GetAppraiseLevel(sysId);
            }
            catch (Exception e)
            {
                // ex is only assigned on failure, so the caller must set it to null beforehand to
                // detect success.
                ex = e;
            }
        }

        /// <summary>
        /// 加载评价内容和评价等级
        /// </summary>
        public void OnLoadAppraiseProduct(AppraiseDetailDTO dto, ref AppraiseDetailDTO resultDTO, ref Exception ex)
        {
            try
            {
                // Like OnLoadPhoto, a failure leaves resultDTO unchanged and reports the error
                // through ex.
                resultDTO = service.GetAppraiseProductDetail(dto);
            }
            catch (Exception e)
            {
                ex = e;
            }
        }
    }
}
