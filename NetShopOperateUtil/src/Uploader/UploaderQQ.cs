/*
 * Publishes items for the QQ site by binding BaseUploader to SysInfoEnum.QQ, adding nothing else.
 */
using System.Windows.Forms;

using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using Newtonsoft.Json;

namespace NetShop.OperateUtil.Uploader
{
    /// <summary>
    /// 拍拍宝贝发布处理实现类
    /// </summary>
    public class UploaderQQ
        : BaseUploader
    {
        public UploaderQQ():base(SysInfoEnum.QQ)
        {
        }

    }
}
