using System;
using System.Collections.Generic;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 后台操作（图片搬家、导出CSV）过程消息。图片搬家时 itemId 大于0为该商品的搬家信息，为0为整个搬家结束的信息
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        public int itemId;
        public string message;
        /// <summary>
        /// 进度最大值，-1 表示不变
        /// </summary>
        public int maxProgress = -1;
        /// <summary>
        /// 成功数（图片搬家时为商品搬家成功的图片数）
        /// </summary>
        public string successCount;
        /// <summary>
        /// 是否可以重新搬家
        /// </summary>
        public bool moveReset;
        /// <summary>
        /// 是否出现了使搬家不能继续的错误
        /// </summary>
        public bool UrgentErrOccor;
        public string UrgentErrInfo;
    }

    /// <summary>
    /// 图片搬家结束：图片空间容量和剩余容量（K）
    /// </summary>
    public class FinishMoveArgs : EventArgs
    {
        public double MaxSize;
        public double RemainSize;
    }

    /// <summary>
    /// 图片搬家初始化完成
    /// </summary>
    public class PhotoMoveEventArgs : EventArgs
    {
        public string moveInfo;
    }

    /// <summary>
    /// 导入CSV过程消息
    /// </summary>
    public class CsvEventArgs : EventArgs
    {
        public string message;
        public string successCount;
        /// <summary>
        /// 进度最大值，-1 表示不变
        /// </summary>
        public int maxProgress = -1;
        /// <summary>
        /// 导入后新增的商品Id
        /// </summary>
        public IList<int> lstNewItemIds;
    }
}
