/*
 * Fills an AppraiseDetailDTO for one order product, with its photo path and stored appraisal, and
 * supplies the option lists for appraisal level and bad-appraisal reason. The lists come from
 * BaseService.GetEnumDt, keyed by code and sysId.
 */
using System.Text;
using DataUtil;
using Renrafen.CommonUtil;
using System.Data;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Client.DTO;

namespace NetShop.Client.Service
{
    public class AppraiseDetailService : BaseService
    {
        /// <summary>
        /// 获取产品图片
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public AppraiseDetailDTO GetProductPhoto(AppraiseDetailDTO dto)
        {
            Entity ent = new Entity("bill_orderProduct");
            ent = ent.GetFirstByWhere("id=" + dto.orderProductID);
            // With no matching order product, the dto comes back unchanged.
            if (ent == null) return dto;
            // The stored photo path is joined to the domain directory by plain string
            // concatenation.
            dto.ProductPhoto = AppConfig.CurrentDomainDirectory + ent.GetString("photo");
            return dto;
        }

        /// <summary>
        /// 获取评价详情
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public AppraiseDetailDTO GetAppraiseProductDetail(AppraiseDetailDTO dto)
        {
            Entity ent = new Entity("bill_appraiseProduct");
            ent = ent.GetFirstByWhere("bill_orderProduct_id=" + dto.orderProductID);
            // With no stored appraisal, level, content and reason keep whatever the caller already
            // set.
            if (ent == null) return dto;
            dto.AppraiseLevel = ent.GetString("appraiseLevel");
            dto.AppraiseContent = ent.GetString("appraiseContent");
            dto.BadAppraiseReason = ent.GetString("badAppraiseReason");
            return dto;
        }

        /// <summary>
        /// 获取差评原因
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public DataTable GetBadAppraiseReason(int sysId)
        {
            return GetEnumDt("cpyy",sysId);
        }

        /// <summary>
        /// 获取评价级别
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public DataTable GetAppraiseLevel(int sysId)
        {
            return GetEnumDt("mjpj", sysId);
        }
    }
}
