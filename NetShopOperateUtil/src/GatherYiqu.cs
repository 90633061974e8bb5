/*
 * Gatherer for the Yiqu system: it changes how a scraped category string is split into a leaf name
 * and a parent path, and leaves value conversion to BaseGather.
 */
using System;
using NetShopEngine;
using DataUtil;

namespace NetShop.OperateUtil
{
    public class GatherYiqu : BaseGather
    {
        public GatherYiqu()
            : base(SysInfoEnum.Yiqu)
        { 
        }

        /// <summary>
        /// 分类转换
        /// </summary>
        /// <param name="sortNameStr"></param>
        /// <param name="sortName"></param>
        /// <param name="sortPath"></param>
        protected override void VtGetPrdSortNameAndPath(string sortNameStr, out string sortName, out string sortPath)
        {
            sortName = "";
            sortPath = "";
            // The last " >" separates the leaf from its parents. For "A > B > C" the path becomes
            // "A>>B" and the name becomes "C", because the steps below drop every space and double
            // each ">".
            int index = sortNameStr.LastIndexOf(" >");
            if (index < 0)
            {
                // With no separator the whole string is the name and the path stays empty.
                sortPath = "";
                sortName = sortNameStr;
            }
            else
            {
                sortPath = sortNameStr.Substring(0, index).Trim().Replace("> ", ">");
                sortName = sortNameStr.Substring(index + 2);
            }
            sortPath = sortPath.Replace(" ", "").Replace(">", ">>");
            sortName = sortName.Replace(" ", "").Replace(">", ">>");
        }

        /// <summary>
        /// 价格转换
        /// </summary>
        /// <param name="cus">抓取实体</param>
        /// <param name="content">抓取匹配</param>
        /// <param name="afterTranValue">返回转换后的信息</param>
        /// <returns>是否处理</returns>
        protected override bool VtTransGatherValue(EntityCustom cus, OperateContent content, out object afterTranValue)
        {
            return base.VtTransGatherValue(cus, content, out afterTranValue);
        }
    }    
}
