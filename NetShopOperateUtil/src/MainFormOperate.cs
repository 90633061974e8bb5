/*
 * Converts stored sync state ids into SynchStateEnum values and those values into display names,
 * and defines a data carrier for one stock change. An id read as an object is turned into an int
 * and matched against the enum's defined values, falling back to None when nothing matches. The
 * name lookup then turns a state into text, with empty text for states it does not list.
 */
using System;
using System.Windows.Forms;

using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 同步状态枚举
    /// </summary>
    public static class SynchStateGetter
    {
        /// <summary>
        /// 根据同步状态Id获取同步状态枚举
        /// </summary>
        /// <param name="stateId"></param>
        /// <returns></returns>
        public static SynchStateEnum GetSynchState(int stateId)
        {
            // Linear scan over every defined value; an id that no member has, e.g. 9999 if
            // undefined, falls through to None instead of becoming an undefined enum value.
            System.Array arr = System.Enum.GetValues(typeof(SynchStateEnum));
            foreach (SynchStateEnum synchState in arr)
            {
                if (stateId == (int)synchState)
                {
                    return synchState;
                }
            }
            return SynchStateEnum.None;
        }

        /// <summary>
        /// 根据同步状态Id获取同步状态枚举
        /// </summary>
        /// <param name="stateId"></param>
        /// <returns></returns>
        public static SynchStateEnum GetSynchState(object stateId)
        {
            // Covers null and values whose text is empty, e.g. DBNull.Value, whose ToString() is
            // "", so a null column yields None without calling DataConvert.
            if (stateId == null || stateId.ToString() == "")
            {
                return SynchStateEnum.None;
            }
            return GetSynchState(DataConvert.ToInt(stateId));
        }

        /// <summary>
        /// 根据枚举获取相应的同步状态名称
        /// </summary>
        /// <param name="synchState">同步状态枚举</param>
        /// <returns></returns>
        public static string GetSynchStateNameByEnum(this SynchStateEnum synchState)
        {
            // Extension method on the enum; None and any state not listed fall to default and give
            // an empty string.
            switch (synchState)
            {
                case SynchStateEnum.BeginInitial: return "开始初始化";
                case SynchStateEnum.Initialing: return "正在初始化";
                case SynchStateEnum.StopInitial: return "用户暂停初始化";
                case SynchStateEnum.InitialSuc: return "初始化完毕";
                case SynchStateEnum.InitialFail: return "初始化失败";
                case SynchStateEnum.BeginUpload: return "开始上传";
                case SynchStateEnum.BeginSubmit: return "开始提交数据";
                case SynchStateEnum.BeginDownload: return "开始下载";
                case SynchStateEnum.Uploading: return "正在上传";
                case SynchStateEnum.Submiting: return "正在提交数据";
                case SynchStateEnum.GetSubmitResult: return "正在获取提交结果";
                case SynchStateEnum.Downloading: return "正在下载";
                case SynchStateEnum.StopUpload: return "用户暂停上传";
                case SynchStateEnum.StopSubmit: return "用户暂停提交数据";
                case SynchStateEnum.StopDownload: return "用户暂停下载";
                case SynchStateEnum.UploadFail: return "上传失败";
                case SynchStateEnum.SubmitFail: return "提交数据失败";
                case SynchStateEnum.DownloadFail: return "下载失败";
                case SynchStateEnum.UploadSuc: return "上传成功";
                case SynchStateEnum.SubmitSuc: return "提交数据成功";
                case SynchStateEnum.DownloadSuc: return "下载成功";
                default: return "";
            }
        }
    }

    /// <summary>
    /// One stock movement for an item SKU in a warehouse, holding before, change and after amounts
    /// for both total and available stock. Quantities are double, so fractional amounts fit.
    /// Nothing is derived here: each of the three amounts in a group holds whatever the producer
    /// sets.
    /// </summary>
    public class StockChangesDTO
    {
        /// <summary>
        /// 仓库Id
        /// </summary>
        public int WarehouseId { get; set; }
        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 商品SkuID
        /// </summary>
        public int ItemSkuId { get; set; }
        /// <summary>
        /// 变更数量
        /// </summary>
        public double AlterNums { get; set; }
        /// <summary>
        /// 变更后数量
        /// </summary>
        public double AfterNums { get; set; }
        /// <summary>
        /// 变更前数量
        /// </summary>
        public double BeforeNums { get; set; }
        /// <summary>
        /// 可用变更数量
        /// </summary>
        public double AlterAvailableNums { get; set; }
        /// <summary>
        /// 可用变更后数量
        /// </summary>
        public double AfterAvailableNums { get; set; }
        /// <summary>
        /// 可用变更前数量
        /// </summary>
        public double BeforeAvailableNums { get; set; }
        /// <summary>
        /// 批次号
        /// </summary>
        public string SourceCode { get; set; }
    }
}
