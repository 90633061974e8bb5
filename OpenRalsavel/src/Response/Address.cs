using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 地址对象
    /// </summary>
    [Serializable]
    public class Address
    {
        /// <summary>
        /// 地址ID（64位整数）
        /// </summary>
        [XmlElement("addressId")]
        public long AddressId { get; set; }
        /// <summary>
        /// 买家Uin（64位整数）
        /// </summary>
        [XmlElement("uin")]
        public long Uin { get; set; }
        /// <summary>
        /// 买家Uid（64位整数）
        /// </summary>
        [XmlElement("uid")]
        public long Uid { get; set; }
        /// <summary>
        /// 收货人姓名
        /// </summary>
        [XmlElement("sname")]
        public string Sname { get; set; }
        /// <summary>
        /// 邮编（6位0－9的数字）
        /// </summary>
        [XmlElement("postcode")]
        public string Postcode { get; set; }
        /// <summary>
        /// 电话（格式1：数字字符和”－”组成，不包括半角引号，格式2：以0或者1开头的11位以内的数字字符，不包括半角引号。
        /// </summary>
        [XmlElement("telephone")]
        public string Telephone { get; set; }
        /// <summary>
        /// 手机（以1开头的11位0-9的数字）
        /// </summary>
        [XmlElement("mobile")]
        public string Mobile { get; set; }
        /// <summary>
        /// 省份Id（64位整数）
        /// 
        /// 可以通过[5.2.8.	8	根据城市ID得到省级数据接口]获得
        /// </summary>
        [XmlElement("provinceId")]
        public long ProvinceId { get; set; }
        /// <summary>
        /// 城市Id（64位整数）
        /// 
        /// 可以通过[5.2.2.	2	根据区县ID得到市级数据接口]获得
        /// </summary>
        [XmlElement("cityId")]
        public long CityId { get; set; }
        /// <summary>
        /// 地区/县Id（64位整数）
        /// 
        /// 可以通过[5.2.1.	1	根据省份ID得到市级列表接口]获得
        /// </summary>
        [XmlElement("districtId")]
        public long DistrictId { get; set; }
        /// <summary>
        /// 省份(标准格式)
        /// </summary>
        [XmlElement("provinceName")]
        public string ProvinceName { get; set; }
        /// <summary>
        /// 城市(标准格式)
        /// </summary>
        [XmlElement("cityName")]
        public string CityName { get; set; }
        /// <summary>
        /// 县/区(标准格式)
        /// </summary>
        [XmlElement("districtName")]
        public string DistrictName { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        [XmlElement("detailAddress")]
        public string DetailAddress { get; set; }
    }
}
