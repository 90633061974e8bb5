/*
 * Maps rows of sys_operateContent to OperateContent objects and looks them up by id, by code, or
 * as the key or state entry of a data type. Each getter runs one query through
 * Entity.GetFirstByWhere that also requires del=0, so deleted rows are never returned. The row
 * then goes to FromEntity, which turns a missing row into null.
 */
using DataUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 数据内容（基础数据表 sys_operateContent 的一行）：流程中采集或上传的一项数据，如商品名称 sp_spmc。
    /// Code 即临时数据（步骤的 TmpData）中的字段名；Tablename、Fieldname 为它保存到的表和字段
    /// </summary>
    public class OperateContent
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 所属数据类型（即内容类型，如商品、订单）
        /// </summary>
        public int DataType { get; set; }
        public string Tablename { get; set; }
        public string Fieldname { get; set; }
        /// <summary>
        /// 枚举类型代码（sys_sysEnumItem.enumTypeCode），-999 表示没有
        /// </summary>
        public string Enumcode { get; set; }
        /// <summary>
        /// 是数据的关键字（网上的编号）
        /// </summary>
        public bool IsKey { get; set; }
        /// <summary>
        /// 是数据的状态字段
        /// </summary>
        public bool IsState { get; set; }
        public bool IsPrdSort { get; set; }
        public bool IsPrdProperty { get; set; }
        public bool IsAddr { get; set; }
        public bool IsDistrict { get; set; }
        public bool NeedSplit { get; set; }
        public bool NeedSpecialGather { get; set; }
        public bool NeedSpecialOpe { get; set; }
        /// <summary>
        /// 地址内容的级别（省、市、区……）
        /// </summary>
        public int AddrLevel { get; set; }
        /// <summary>
        /// 行政区划内容的级别
        /// </summary>
        public int DistrictLevel { get; set; }

        /// <summary>
        /// Copies each column into the matching property. A null entity, which the getters pass
        /// when no row matches, gives null rather than an empty object.
        /// </summary>
        internal static OperateContent FromEntity(Entity entity)
        {
            if (entity == null)
            {
                return null;
            }
            OperateContent content = new OperateContent();
            // Numeric columns are read with GetInt and flag columns with GetBoolean. dataType is
            // the same value the getters below filter on.
            content.Id = entity.GetInt("id");
            content.Code = entity.GetString("code");
            content.Name = entity.GetString("name");
            content.DataType = entity.GetInt("dataType");
            // The table, field and enum code columns are read with GetStringNull, unlike code and
            // name, which use GetString.
            content.Tablename = entity.GetStringNull("tableName");
            content.Fieldname = entity.GetStringNull("fieldName");
            content.Enumcode = entity.GetStringNull("enumCode");
            content.IsKey = entity.GetBoolean("isKey");
            content.IsState = entity.GetBoolean("isState");
            content.IsPrdSort = entity.GetBoolean("isPrdSort");
            content.IsPrdProperty = entity.GetBoolean("isPrdProperty");
            content.IsAddr = entity.GetBoolean("isAddr");
            content.IsDistrict = entity.GetBoolean("isDistrict");
            content.NeedSplit = entity.GetBoolean("needSplit");
            content.NeedSpecialGather = entity.GetBoolean("needSpecialGather");
            content.NeedSpecialOpe = entity.GetBoolean("needSpecialOpe");
            content.AddrLevel = entity.GetInt("addrLevel");
            content.DistrictLevel = entity.GetInt("districtLevel");
            return content;
        }
    }

    /// <summary>
    /// 数据内容的查找（sys_operateContent：id, code, name, dataType, tableName, fieldName, enumCode, isKey,
    /// isState, isPrdSort, isPrdProperty, isAddr, isDistrict, needSplit, needSpecialGather, needSpecialOpe, addrLevel, districtLevel, del）
    /// </summary>
    public class OperateContentGetter
    {
        private const string TableName = "sys_operateContent";

        public static OperateContent GetContentById(int id)
        {
            // Ids of zero or below return null without querying the table.
            if (id <= 0)
            {
                return null;
            }
            return OperateContent.FromEntity(new Entity(TableName).GetFirstByWhere("id={0} and del=0", id));
        }

        public static OperateContent GetContentByCode(string code)
        {
            // A null or empty code returns null without a query.
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }
            return OperateContent.FromEntity(new Entity(TableName).GetFirstByWhere("code={0} and del=0", code));
        }

        /// <summary>
        /// 某数据类型的关键字内容
        /// </summary>
        public static OperateContent GetContentOfKey(int dataType)
        {
            // The query has no order by, so if several rows of the type have isKey=1, which one
            // comes back is not fixed here. Callers get null when there is none.
            return OperateContent.FromEntity(new Entity(TableName).GetFirstByWhere("dataType={0} and isKey=1 and del=0", dataType));
        }

        /// <summary>
        /// 某数据类型的状态内容
        /// </summary>
        public static OperateContent GetContentOfState(int dataType)
        {
            // Follows the same rule as GetContentOfKey but filters on isState=1. dataType is not
            // checked, so any value is queried.
            return OperateContent.FromEntity(new Entity(TableName).GetFirstByWhere("dataType={0} and isState=1 and del=0", dataType));
        }
    }
}
