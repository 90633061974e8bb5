/*
 * Gives a display name for each UploadStateEnum value through one shared dictionary, built on the
 * first read of Instance and reused afterwards.
 */
using System.Collections.Generic;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 上传状态的名称字典-UploadStateEnum
    /// </summary>
    public class UploadStateDictionary
    {
        private static Dictionary<UploadStateEnum, string> instance;

        public static Dictionary<UploadStateEnum, string> Instance
        {
            get
            {
                if (instance == null)
                {
                    // The field is assigned before BuildInstance runs because BuildInstance writes
                    // into the field itself; in the other order it would index a null dictionary.
                    instance = new Dictionary<UploadStateEnum, string>();
                    BuildInstance();
                }
                // States not filled in below are absent, so indexing with one throws
                // KeyNotFoundException, while TryGetValue returns false.
                return instance;
            }
        }

        /// <summary>
        /// 初始化实例
        /// </summary>
        private static void BuildInstance()
        {
            // Entries go through the indexer, so two enum members with the same underlying value
            // keep only the later name instead of throwing.
            instance[UploadStateEnum.None] = "无";
            instance[UploadStateEnum.Waiting] = "等待上传";
            instance[UploadStateEnum.Running] = "正在上传";
            instance[UploadStateEnum.Stopped] = "已暂停";
            instance[UploadStateEnum.Completed] = "上传完成";
            instance[UploadStateEnum.Failed] = "上传失败";
            instance[UploadStateEnum.DEL] = "商品已删除";
            instance[UploadStateEnum.Waiting_For_ReUpload] = "等待重新上传";
            instance[UploadStateEnum.UploadSuccessUnDone] = "部分成功";
            instance[UploadStateEnum.ProductSubmited] = "商品已提交";
            instance[UploadStateEnum.ProductUploading] = "商品上传中";
            instance[UploadStateEnum.SKUSubmited] = "SKU已提交";
            instance[UploadStateEnum.SKUUploading] = "SKU上传中";
            instance[UploadStateEnum.PictureSubmited] = "图片已提交";
            instance[UploadStateEnum.PictureUploading] = "图片上传中";
            instance[UploadStateEnum.上传图片成功] = "上传图片成功";
            instance[UploadStateEnum.保存Label图片成功] = "保存Label图片成功";
            instance[UploadStateEnum.提交价格库存成功] = "提交价格库存成功";
            instance[UploadStateEnum.提交卓越API成功] = "提交卓越API成功";
            instance[UploadStateEnum.提交成功] = "提交成功";
            instance[UploadStateEnum.Insert] = "已插入";
            instance[UploadStateEnum.Computer] = "本地处理";
        }
    }
}
