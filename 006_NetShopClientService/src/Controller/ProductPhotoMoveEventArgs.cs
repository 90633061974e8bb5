using System;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 图片搬家过程消息：itemId 大于0时为该商品的搬家信息，为0时为整个搬家结束的信息
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        public int itemId;
        public string message;
        /// <summary>
        /// 商品搬家成功时为搬家成功的图片数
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
}
