/*
 * Validates product input for a product browser control and builds combinations of attribute
 * values. Check turns the control's pipe-separated error text into a list joined by the caller's
 * separator. GetProductModelList folds JoinPart over each attribute string to form every
 * combination.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public class RalsavelProOperation : BaseProOperation
    {
        public RalsavelProOperation(ProBrowserUC control)
        {
            this.ctr = control;
            sysId = 2;
        }

        /// <summary>
        /// Example with splitChar ",": "a|b|" splits to a and b, joins to "a,b", gains a trailing
        /// "," and then loses one final character, returning "a,b". No errors give an empty string.
        /// </summary>
        public override string Check(string splitChar, decimal price, string isCheckNew)
        {
            string errorInfos = base.ctr.ValidateProperties();
            string joinedErrors = null;
            if (!string.IsNullOrEmpty(errorInfos))
            {
                errorInfos = string.Join(splitChar, errorInfos.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                joinedErrors = errorInfos + splitChar;
            }
            if (joinedErrors != null)
            {
                return joinedErrors.Substring(0, joinedErrors.Length - 1);
            }
            return string.Empty;
        }

        /// <summary>
        /// Example: ["S|M", "Red|Blue"] yields S|Red, S|Blue, M|Red and M|Blue; an attribute with
        /// no values makes the result empty.
        /// </summary>
        private string[] GetProductModelList(IList<string> attrList)
        {
            string[] strArray = attrList[0].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 1; i < attrList.Count; i++)
            {
                strArray = this.JoinPart(strArray, attrList[i].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            }
            return strArray;
        }

        private string[] JoinPart(string[] part1, string[] part2)
        {
            ArrayList list = new ArrayList();
            for (int i = 0; i < part1.Length; i++)
            {
                for (int j = 0; j < part2.Length; j++)
                {
                    list.Add(part1[i] + "|" + part2[j]);
                }
            }
            return (string[])list.ToArray(typeof(string));
        }
    }
}
