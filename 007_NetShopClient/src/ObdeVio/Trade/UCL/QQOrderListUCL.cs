using System.Windows.Forms;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.OrderCommon;
using NetShopEngine;

namespace NetShop.Client.ObdeVio.Trade.UCL
{
    /// <summary>
    /// QQ(ObdeVio)网店的订单列表：按状态分页(QQOrderStockTabUCL)列出当前网店的订单
    /// </summary>
    public class QQOrderListUCL : BaseUC, ITabUCL, IOrderList
    {
        private QQOrderStockTabUCL orderStockTabUCL;
        private NodeInfoDTO nodeInfo;

        public QQOrderListUCL()
        {
            this.orderStockTabUCL = new QQOrderStockTabUCL();
            this.orderStockTabUCL.Dock = DockStyle.Fill;
            this.Controls.Add(this.orderStockTabUCL);
        }

        public void Initialize(NodeInfoDTO nodeInfoDTO)
        {
            this.nodeInfo = nodeInfoDTO;
        }

        /// <summary>
        /// 按节点的网店列出订单，各状态页重新计数
        /// </summary>
        public void BindingGridByTradeDTO(NodeInfoDTO nodeInfoDTO)
        {
            this.nodeInfo = nodeInfoDTO;
            OrderListDTO orderListDTO = new OrderListDTO();
            orderListDTO.OrderType = OrderTypeEnum.obdevio;
            orderListDTO.ShopId = nodeInfoDTO.ShopId;
            this.orderStockTabUCL.GetOrderListDTO(orderListDTO);
        }

        public void RefreshTab()
        {
            if (this.nodeInfo != null)
            {
                BindingGridByTradeDTO(this.nodeInfo);
            }
        }

        public SysInfoEnum GetSysId()
        {
            return SysInfoEnum.ObdeVio;
        }

        public void ClearCondition()
        {
        }
    }
}
