/*
 * Checks a product for one site by asking the bound browser control to validate its properties
 * and, on request, whether they are new. The '|'-separated messages are then rejoined with the
 * caller's separator.
 */
using System;
using System.Linq;

namespace NetShop.Client
{
    /// <summary>
    /// 淘宝基本操作
    /// </summary>
    public class TaobaoProOperation : BaseProOperation
    {
        
        public TaobaoProOperation(ProBrowserUC control)
        {
            this.ctr = control;
            sysId =(int)NetShopEngine.SysInfoEnum.Taobao;
        }

        /// <summary>
        /// 基本检查
        /// </summary>
        /// <param name="splitChar"></param>
        /// <param name="price"></param>
        /// <param name="isCheckNew"></param>
        /// <returns></returns>
        public override string Check(string splitChar, decimal price, string isCheckNew)
        {
            string checkMsg = ctr.ValidateProperties();

            string result=null;
            if (!string.IsNullOrEmpty(checkMsg))
            {
                checkMsg = string.Join(splitChar, checkMsg.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                result = checkMsg + splitChar;
            }
            // isCheckNew is trimmed and compared case-insensitively, so " True " enables the
            // second check; when that check returns messages, result is reassigned to them alone.
            if (isCheckNew.Trim().ToLower() == "true")
            {
                checkMsg = ctr.ValidatePropertiesIsNew();
                if (!string.IsNullOrEmpty(checkMsg))
                {
                    checkMsg = string.Join(splitChar, checkMsg.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                    result = checkMsg + splitChar;
                }
            }
            if (result != null)
            {
                // Removes the trailing separator character. For example, "a|b" with splitChar ";"
                // becomes "a;b;" and then "a;b".
                return result.Substring(0, result.Length - 1);
            }
            return string.Empty;

        } 
    }
}
