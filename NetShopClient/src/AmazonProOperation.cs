/*
 * Runs the Amazon product check by reusing validations on the browser control passed to the
 * constructor, which also sets sysId to the Amazon system value. Check calls the control's
 * property, title and price checks and merges their messages into one string separated by
 * splitChar.
 */
using System;

using DataUtil;
using NetShop.Common;

namespace NetShop.Client
{
    /// <summary>
    /// 亚马逊所有操作处理
    /// </summary>
    public class AmazonProOperation : BaseProOperation
    {
        public AmazonProOperation(ProBrowserUC control)
        {
            this.ctr = control;
            sysId = (int)NetShopEngine.SysInfoEnum.Amazon;
        }
        #region 商品校验
        public override string Check(string splitChar, decimal price, string isCheckNew)
        {
            string validateProperties = ctr.ValidateProperties();//属性数据必须要有效性验证通过
            string validateTitle = ctr.TaobaoCheck();//标题必须通过淘宝标题禁用词验证
            string taoBaoTilePriceCheck = ctr.TaoBaoCheckPrice(price);

            string checkResult = null;

            if (!string.IsNullOrEmpty(validateProperties))
            {
                // Property errors arrive pipe-separated; empty pieces are dropped and the rest
                // rejoined, so "a||b" with splitChar ";" becomes "a;b".
                validateProperties = string.Join(splitChar, validateProperties.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                checkResult = validateProperties + splitChar;
            }
            if (!string.IsNullOrEmpty(validateTitle))
                checkResult += validateTitle + splitChar;
            if (!string.IsNullOrEmpty(taoBaoTilePriceCheck))
                checkResult += taoBaoTilePriceCheck + splitChar;

            // Each message was appended with a trailing splitChar, so the last character is cut
            // off; null means no check reported anything.
            if (checkResult != null)
                return checkResult.Substring(0, checkResult.Length - 1);
            else
                return string.Empty;
        }
        #endregion
    }
}
