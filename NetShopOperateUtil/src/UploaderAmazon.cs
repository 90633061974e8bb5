/*
 * Declares the Amazon uploader, which only binds BaseUploader to SysInfoEnum.Amazon.
 */
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;

namespace NetShop.OperateUtil
{
	public class UploaderAmazon : BaseUploader
	{
		public UploaderAmazon()
			: base(SysInfoEnum.Amazon) { }
	}
}
