/*
 * Uploads one entity to a shop through the base engine's Exc, passing it three delegates. The
 * first checks the entity, computes its key and prepares the operater; the second records the end
 * state from the last step; the third records a failure with the exception message. The key is
 * shared between the first and third delegates through a captured local.
 */
using System;
using System.Collections.Generic;
using DataUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 上传引擎：按流程把一条数据上传到网店后台，结果由数据操作保存
    /// </summary>
    public class UploaderEngine : BaseEngine
    {
        public UploaderEngine(BaseOperater uploader)
            : base(uploader)
        {
        }

        /// <summary>
        /// 上传一条数据
        /// </summary>
        public void Upload(Entity shop, ContentTypeEnum contentType, DataOpeType dataOpeType, Entity uploadEntity, int operateId)
        {
            this.Upload(shop, contentType, dataOpeType, uploadEntity, null, operateId);
        }

        /// <summary>
        /// 从指定地址开始上传一条数据
        /// </summary>
        public void Upload(Entity shop, ContentTypeEnum contentType, DataOpeType dataOpeType, Entity uploadEntity, string url, int operateId)
        {
            BaseOperater uploader = this.Operater;
            // Stays null until the first delegate computes it, so a failure before that point is
            // recorded with a null key.
            string key = null;
            this.Exc(null, shop, contentType, dataOpeType, url, null, false,
                delegate
                {
                    BaseDataOperate dataOpe = uploader.DataOperate;
                    if (dataOpe == null)
                    {
                        throw new SysException(OpeTypeEnum.上传, "没有" + ContentTypeGetter.GetContentNameByEnum(contentType) + "的数据操作");
                    }
                    dataOpe.CheckUploadEntity(uploadEntity);
                    key = dataOpe.GetKeyFromData(uploadEntity, shop == null ? 0 : shop.GetInt("id"));
                    uploader.InitialUpload(uploadEntity, key, operateId);
                },
                delegate(IList<BaseStep> steps)
                {
                    // The end state comes from the last step only, and is null when there are no
                    // steps or when the last step is not an UploadStep.
                    UploadStep last = steps.Count > 0 ? steps[steps.Count - 1] as UploadStep : null;
                    uploader.SetUploadEnd(uploader.DataOperate, last);
                },
                delegate(Exception ex)
                {
                    // Without a data operation there is nowhere to record the failure, and that is
                    // the case the first delegate throws for.
                    if (uploader.DataOperate != null)
                    {
                        uploader.SetUploadEnd(uploader.DataOperate, dataOpeType, ex.Message, key);
                    }
                });
        }
    }
}
