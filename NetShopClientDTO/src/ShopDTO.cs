using System;
using System.Collections.Generic;
using System.Data;
namespace NetShop.Client.DTO
{
    /// <summary>
    /// 店铺模型，用于添加或修改店铺
    /// </summary>
    public class ShopDTO
    {
        /// <summary>
        /// 商家ID (有此值则为修改，无此值则为新增)
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 平台ID
        /// </summary>
        public int SysId { get; set; }

        /// <summary>
        /// 商家名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 是否是天猫店铺
        /// </summary>
        public bool IsTmall { get; set; }

        /// <summary>
        /// 是否是默认店铺
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// 自动登录
        /// </summary>
        public bool AutoLogin { get; set; }

        /// <summary>
        /// 店铺分类id集合
        /// </summary>
        public List<DataRow> LstDrSelectedSorts { get; set; }

        /// <summary>
        /// 店铺二级地址
        /// </summary>
        public string ShopShowUrl { get; set; }

        /// <summary>
        /// 线上店铺地址
        /// </summary>
        public string ShopAddress { get; set; }

        /// <summary>
        /// 使用API
        /// </summary>
        public int UseApi { get; set; }

        /// <summary>
        /// API账号
        /// </summary>
        public string AppKey { get; set; }

        /// <summary>
        /// API秘钥
        /// </summary>
        public string AppSecret { get; set; }

        /// <summary>
        /// 保存Amazon店铺secret，用于获取MWS的appKey
        /// </summary>
        public string AwsSecret { get; set; }

        /// <summary>
        /// API授权码
        /// </summary>
        public string AuthCode { get; set; }

        /// <summary>
        /// Expiry time of the API authorization. It is DateTime.MinValue until set.
        /// </summary>
        public DateTime expiresDate { get; set; }

        /// <summary>
        /// Lifetime value kept beside expiresDate; its unit is not fixed here.
        /// </summary>
        public int ExpiresIn { get; set; }

        /// <summary>
        /// A second expiry time, separate from expiresDate, also DateTime.MinValue until set.
        /// </summary>
        public DateTime R2expiresDate { get; set; }

        
    }
}
