/*
 * Uploader bound to SysInfoEnum.Pinju; all of its behaviour comes from BaseUploader.
 */
using NetShopEngine;

namespace NetShop.OperateUtil
{
    public class UplaoderPinju : BaseUploader
    {
        public UplaoderPinju()
            : base(SysInfoEnum.Pinju)
        { 
        }
    }
}
