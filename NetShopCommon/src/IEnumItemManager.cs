using System.Collections.Generic;
using NetShopEngine;
using Renrafen.CommonUtil;
namespace NetShop.Common
{
    /// <summary>
    /// 枚举项管理器
    /// </summary>
    public interface IEnumItemManager
    {
        /// <summary>
        /// 获取枚举项列表
        /// </summary>
        /// <param name="sysInfoEnum">系统类型，若是系统枚举项传入SysInfoEnum.NONE</param>
        /// <param name="enumTypeCode">实体编码</param>
        /// <returns>枚举项列表</returns>
        List<Bean> GetEnumItemList(SysInfoEnum sysInfoEnum, string enumTypeCode);

        /// <summary>
        /// 根据系统类型，枚举实体编码，获取枚举项名称
        /// </summary>
        /// <param name="sysInfoEnum">系统类型，若是系统枚举项传入SysInfoEnum.NONE</param>
        /// <param name="enumTypeCode">枚举实体编码</param>
        /// <param name="itemValue">枚举项数据值</param>
        /// <returns>枚举项名称</returns>
        string GetEnumItemName(SysInfoEnum sysInfoEnum, string enumTypeCode, string itemValue);
    }
}
