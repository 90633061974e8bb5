/*
 * Fills a ComboBox from the enum item list that EnumItemManager returns for a system and type
 * code, showing each Bean's Name and using its Value. DataBind leaves the box untouched when there
 * is no list, while DataBindIncludeSpaceRow always binds, with an empty row first.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Common;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 店铺下拉框绑定
    /// </summary>
    public class ComboBoxBindHelper
    {
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="cmbBindObject">绑定对象</param>
        /// <param name="sysInfoEnum">系统</param>
        public static void DataBind(ComboBox cmbBindObject, SysInfoEnum sysInfoEnum, string enumTypeCode)
        {
            if (cmbBindObject != null)
            {
                List<Bean> lstResult = EnumItemManager.GetInstance().GetEnumItemList(sysInfoEnum, enumTypeCode);
                // A null list leaves any earlier DataSource in place.
                if (lstResult != null)
                {
                    cmbBindObject.DataSource = lstResult;
                    cmbBindObject.DisplayMember = "Name";
                    cmbBindObject.ValueMember = "Value";
                }
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="cmbBindObject">绑定对象</param>
        /// <param name="sysInfoEnum">系统</param>
        public static void DataBindIncludeSpaceRow(ComboBox cmbBindObject, SysInfoEnum sysInfoEnum, string enumTypeCode)
        {
            if (cmbBindObject != null)
            {
                List<Bean> lstResult = EnumItemManager.GetInstance().GetEnumItemList(sysInfoEnum, enumTypeCode);
                // A null result becomes an empty list, so the box still gets the blank row and
                // ends up with only that one entry.
                if (lstResult == null)
                {
                    lstResult = new List<Bean>();
                }
                Bean locaBean = new Bean();
                locaBean.Name = string.Empty;
                locaBean.Value = string.Empty;
                // The blank Bean at index 0 has an empty Name and Value, so the first entry stands
                // for no choice.
                lstResult.Insert(0, locaBean);
                cmbBindObject.DataSource = lstResult;
                cmbBindObject.DisplayMember = "Name";
                cmbBindObject.ValueMember = "Value";
            }
        }
    }
}
