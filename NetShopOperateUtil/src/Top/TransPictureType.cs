/*
 * Chooses between copying (value 0) and moving (value 1) the source file. Every member other than
 * MovePicture and DownThenTrans has value 0, so each compares equal to CopyPicture and can stand
 * in for it.
 */
namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// 转换图片时复制还是移动原文件（ImageOperator.TransPicture）
    /// </summary>
    public enum TransPictureType
    {
        /// <summary>
        /// 复制
        /// </summary>
        CopyPicture = 0,
        COPY = 0,
        Copy = 0,
        CommonPicture = 0,
        normalTrans = 0,
        Product = 0,
        PrdPic = 0,
        TopImage = 0,
        ShopSetting = 0,
        Zoom160 = 0,
        sizeByWidth150 = 0,
        AudioUrl = 0,
        本地化摆放 = 0,
        淘宝 = 0,
        订单产品截图 = 0,
        /// <summary>
        /// 移动
        /// </summary>
        MovePicture = 1,
        DownThenTrans = 1,
    }
}
