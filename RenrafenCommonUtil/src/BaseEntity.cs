using System;
using DataUtil;


namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 表单BaseEntity 实体类
    /// </summary>
    [Serializable]
    public abstract class BaseEntity 
    {

        /// <summary>
        /// 实体类,在子类中实现获取定制器属性
        /// </summary>
        public abstract EntityCustom EntityCustom
        {
            get;
        }
    }
}
