namespace NetShop.OperateUtil
{
    /// <summary>
    /// 常用的表名及枚举类型代码（sys_sysEnumItem.enumTypeCode）
    /// </summary>
    public class CommonDictionary
    {
        public const string TbSysSort = "sys_sysSort";
        public const string TbSysShopShip = "sys_shopShip";
        public const string TbSysEnumItem = "sys_sysEnumItem";
        public const string TbSysPropertyValue = "sys_sysPropertyValue";
        public const string TbSpProperty = "sp_property";
        public const string TbSpSellProperty = "sp_sellProperty";

        /// <summary>
        /// 新旧程度
        /// </summary>
        public const string ENUMTYPECODE_XJCD = "xjcd";
        /// <summary>
        /// 出售方式
        /// </summary>
        public const string ENUMTYPECODE_CSLX = "cslx";
        /// <summary>
        /// 发票类型
        /// </summary>
        public const string ENUMTYPECODE_FPLX = "fplx";
        /// <summary>
        /// 有无保修
        /// </summary>
        public const string ENUMTYPECODE_YWBX = "ywbx";
    }

    /// <summary>
    /// 商品下载的数据操作编码（sys_dataOpeType.code）
    /// </summary>
    public class GlobalDictionary
    {
        public const string PRODUCT_DOWNLOADALL = "product_downloadall";
        public const string PRODUCT_DOWNLOADRECOMMENDINITIAL = "product_downloadrecommendinitial";
        public const string PRODUCT_DOWNLOADSHOPSORTINITIAL = "product_downloadshopsortinitial";
    }

    /// <summary>
    /// 类型库
    /// </summary>
    public class TypeLibrary
    {
        /// <summary>
        /// 网店类型
        /// </summary>
        public class EShopType
        {
            /// <summary>
            /// 平台，值即 sysId（见 NetShopEngine.SysInfoEnum）
            /// </summary>
            public enum RQEnum
            {
                TaoBao = 1,
                RalsaVel = 2,
                Amazon = 5,
            }
        }

        /// <summary>
        /// 是否（数据库中的 1、0）
        /// </summary>
        public enum YesOrNoType
        {
            No = 0,
            Yes = 1,
        }
    }
}
