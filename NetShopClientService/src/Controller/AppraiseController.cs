/*
 * Loads the products of an order for rating and submits a rating through AppraiseService. OnCommit
 * turns exceptions into its ref results instead of throwing them.
 */
using System;
using System.Collections.Generic;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 订单评价Controller
    /// </summary>
    public class AppraiseController : BaseController
    {
        private AppraiseService service;

        public AppraiseController()
        {
            this.service = new AppraiseService();
        }

        /// <summary>
        /// 加载订单商品
        /// </summary>
        public void OnDisplayAppraiseProduct(AppraiseDTO dto, ref IList<Entity> list)
        {
            // Replaces the caller's list with the service result instead of adding to it.
            list = service.GetappraiseProduct(dto);
        }

        /// <summary>
        /// 提交评价
        /// </summary>
        public void OnCommit(AppraiseDTO dto, bool isUpload, ref Exception ex, ref bool success)
        {
            try
            {
                // On success ex is left untouched, so callers should set it to null before the
                // call.
                success = service.Save(dto, isUpload);
            }
            catch (Exception e)
            {
                ex = e;
                // Any exception forces success to false, whatever value it had before.
                success = false;
            }
        }
    }
}
