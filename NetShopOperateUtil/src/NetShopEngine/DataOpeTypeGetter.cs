/*
 * Reads operation definitions from the sys_dataOpeType base table and turns each row into a
 * DataOpeType. Every public method builds a fresh Entity query, so nothing is cached and each call
 * reads the database. Every lookup except the one by id keeps only rows with del=0. All of them
 * funnel through ToDataOpeType, which maps a missing row to null.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 数据操作类型的查找，数据取自基础数据表 sys_dataOpeType
    /// （id, contentType, opeType, value, code, name, sequence, del）
    /// </summary>
    public class DataOpeTypeGetter
    {
        private const string TableName = "sys_dataOpeType";

        /// <summary>
        /// 按内容类型、操作方向及操作值获取，没有时返回 null
        /// </summary>
        public static DataOpeType GetDataOpeType(ContentTypeEnum contentType, OpeTypeEnum opeType, int value)
        {
            // The three numbers fill the {0}, {1} and {2} placeholders, with the enums passed as
            // their integer values to match the numeric contentType and opeType columns.
            return ToDataOpeType(new Entity(TableName).GetFirstByWhere("contentType={0} and opeType={1} and value={2} and del=0",
                (int)contentType, (int)opeType, value));
        }

        /// <summary>
        /// 操作值以枚举给出时
        /// </summary>
        public static DataOpeType GetDataOpeType(ContentTypeEnum contentType, OpeTypeEnum opeType, Enum value)
        {
            // Convert.ToInt32 turns the boxed enum into its underlying number, so any enum whose
            // values are stored in the value column can be passed.
            return GetDataOpeType(contentType, opeType, Convert.ToInt32(value));
        }

        /// <summary>
        /// 按操作编码获取，没有时返回 null
        /// </summary>
        public static DataOpeType GetDataOpeTypeByCode(string code)
        {
            return ToDataOpeType(new Entity(TableName).GetFirstByWhere("code={0} and del=0", code));
        }

        /// <summary>
        /// 按编号获取，没有时返回 null
        /// </summary>
        public static DataOpeType GetDataOpeTypeById(int id)
        {
            // FindByKey looks up the primary key alone, without the del=0 condition used by the
            // other lookups.
            return ToDataOpeType(new Entity(TableName).FindByKey(id));
        }

        /// <summary>
        /// 内容类型及操作方向下的第一个操作，没有时返回 null
        /// </summary>
        public static DataOpeType GetFirstDataOpeType(ContentTypeEnum contentType, OpeTypeEnum opeType)
        {
            IList<DataOpeType> list = GetList(contentType, opeType);
            // The list is already ordered by sequence and then value, so this is the row with the
            // lowest sequence.
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 内容类型及操作方向下的所有操作，按 sequence、value 排序
        /// </summary>
        public static IList<DataOpeType> GetList(ContentTypeEnum contentType, OpeTypeEnum opeType)
        {
            IList<DataOpeType> list = new List<DataOpeType>();
            foreach (Entity entity in new Entity(TableName).FindByWhere("contentType={0} and opeType={1} and del=0 order by sequence,value",
                (int)contentType, (int)opeType))
            {
                list.Add(ToDataOpeType(entity));
            }
            return list;
        }

        private static DataOpeType ToDataOpeType(Entity entity)
        {
            if (entity == null)
            {
                return null;
            }
            DataOpeType type = new DataOpeType();
            type.ID = entity.GetInt("id");
            // The content type goes through ContentTypeGetter, so an unknown number becomes NONE.
            // opeType is cast directly and keeps whatever number the row holds. sequence and del
            // are not copied.
            type.ContentType = ContentTypeGetter.GetContentType(entity.GetInt("contentType"));
            type.OpeType = (OpeTypeEnum)entity.GetInt("opeType");
            type.Value = entity.GetInt("value");
            type.Code = entity.GetString("code");
            type.Name = entity.GetString("name");
            return type;
        }
    }
}
