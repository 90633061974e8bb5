/*
 * Maps a content type to a fresh upload task instance. sysInfo is not consulted, and any content
 * type without a case yields null.
 */
using NetShopEngine;

namespace NetShop.Synch
{
    public class UploadTaskFactory
    {
        public static IUploadTask GetUploadTask(ContentTypeEnum contentType, SysInfoEnum sysInfo)
        {
            switch (contentType)
            {
                case ContentTypeEnum.Product:
                    return new UploadTaskofProductOpe();
                // Batch deletion is handled by the same task type as single product uploads.
                case ContentTypeEnum.Product_BatchDelete:
                    return new UploadTaskofProductOpe();
                case ContentTypeEnum.Order:
                    return new UploadTaskofOrderOpe();
                case ContentTypeEnum.Compain:
                    return new UploadTaskofComplainOpe();
            }
            return null;
        }
    }
}
