#region

using System.Collections.Generic;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;

#endregion

namespace NetShop.OrderCommon
{
    /// <summary>
    /// Source of the orders a batch edit works on: the selected order IDs, plus the platform and
    /// shop of the list they were taken from.
    /// </summary>
    public interface IBatchBillEdit
    {
        /// <summary>
        /// 获取选中的订单ID列表
        /// </summary>
        /// <param name="lstBillIds">订单ID列表</param>
        /// <returns>是否获取到选中ID</returns>
        bool GetSelectedBillIds(out List<int> lstBillIds);

        /// <summary>
        /// 当前订单列表所属的平台
        /// </summary>
        SysInfoEnum SysInfo { get; }

        /// <summary>
        /// 当前订单列表数据所在的店铺ID
        /// </summary>
        int ShopId { get; }
    }

    /// <summary>
    /// 批量修改订单UCL接口
    /// </summary>
    public interface IBatchBillEditUCL
    {
        /// <summary>
        /// 启动界面，预览修改情况
        /// </summary>
        void Preview();

        /// <summary>
        /// 提交修改
        /// </summary>
        /// <param name="lstNewPrdInfo">修改后的订单信息</param>
        /// <param name="lstCheckFailIds">通过检查失败的ID列表</param>
        /// <param name="isContinue">当有订单未通过检查是，是否继续修改</param>
		void Save(out IList<EntityCustom> lstNewPrdInfo, out List<int> lstCheckFailIds, out bool isContinue);

        void Reset();
    }

    /// <summary>
    /// 批量修改订单 IBatchBillEditCommonUCL
    /// </summary>
    public interface IBatchBillEditCommonUCL
    {
        /// <summary>
        /// 尝试保存批量修改信息
        /// </summary>
        /// <param name="lstNewBatchEditInfo">需要检查的修改信息</param>
        /// <param name="checkResult">检查结果，空则检查通过</param>
        /// <param name="lstCheckFailIds">检查失败的ID列表</param>
		void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds);

        void Reset();
    }

    /// <summary>
    /// 完成一次订单批量编辑的事件代理
    /// </summary>
    /// <param name="batchEditType">批量修改类型</param>
    /// <param name="lstNewBillInfo">修改后的订单列表</param>
	public delegate void BatchBillEditFinishEventHandler(BatchBillEditTypeEnum batchEditType, IList<EntityCustom> lstNewBillInfo);
}
