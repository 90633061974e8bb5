/*
 * Loads the status lookup tables for order download conditions for one system id: either the
 * order, complaint and after-sales status tables, or the Amazon order status table, via a
 * DownloadOrderService held by the controller. Errors are returned through an out parameter rather
 * than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 订单下载条件Controller
    /// </summary>
    public class DownloadOrderController : BaseController
    {
        private DownloadOrderService service;

        public DownloadOrderController()
        {
            this.service = new DownloadOrderService();
        }

        /// <summary>
        /// 加载订单状态、投诉状态、售后状态
        /// </summary>
        public void onLoad(out DataTable dtOrderState, out DataTable dtComplainState, out DataTable dtSalesServiceState, out Exception ex, int sysId)
        {
            // All outputs are set to null first so every path leaves them assigned.
            dtOrderState = null;
            dtComplainState = null;
            dtSalesServiceState = null;
            ex = null;
            try
            {
                // The three queries run in order, so if the complaint query throws, dtOrderState
                // keeps its data, the other two stay null and ex holds the error.
                dtOrderState = service.GetOrderStateDate(sysId);
                dtComplainState = service.GetComplainStateDate(sysId);
                dtSalesServiceState = service.GetSalesServiceStateDate(sysId);
            }
            catch (Exception e)
            {
                ex = e;
            }
        }

        /// <summary>
        /// 加载亚马逊订单状态
        /// </summary>
        public void onLoadAmazon(out DataTable dtOrderState, out Exception ex, int sysId)
        {
            dtOrderState = null;
            ex = null;
            try
            {
                dtOrderState = service.GetAmazonOrderStateData(sysId);
            }
            catch (Exception e)
            {
                ex = e;
            }
        }
    }
}
