/*
 * Finds logged system categories whose category ID no longer exists in the live category table,
 * optionally filtered by system and by a name keyword, and returns them oldest first.
 */
namespace NetShop.Client.Service
{
    public class ClearHistoryCategorysService : BaseService
    {
        /// <summary>
        /// 查询线下店铺系统类目信息得到无效商品系统类目ID
        /// </summary>
        public System.Data.DataTable GetSysSortInfo(int sysId, string keyword)
        {
            // The "where 1=1" lets each optional filter below be appended uniformly as " and ...".
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder("select s.id,s.name,s.sortId,s.crtDate,p.name as platform from sp_sysSortLog s left join sys_sysInfo p on s.sysId=p.id where 1=1");
            if (sysId > 0)
            {
                sbSql.Append(" and s.sysId=" + sysId);
            }
            if (!string.IsNullOrEmpty(keyword))
            {
                keyword = keyword.Trim();
                // Trim can leave an empty string, so a keyword made only of whitespace adds no
                // filter.
                if (!string.IsNullOrEmpty(keyword))
                {
                    sbSql.Append(" and s.name like '%" + DataUtil.DbUtil.OerateSpecialChar(keyword) + "%'");
                }
            }

            System.Data.DataTable dtSortLogs = DataUtil.DbUtil.FindDtBySql(sbSql.ToString());
            System.Data.DataTable dtLiveSorts = DataUtil.DbUtil.FindDtBySql("select sysSortId from sp_sysSort");
            // Clone copies only the column schema, so the result starts with no rows but keeps the
            // log columns.
            System.Data.DataTable newTable = dtSortLogs.Clone();

            System.Data.DataRow drTemp = null;
            int sysSortId = 0;
            foreach (System.Data.DataRow logRow in dtSortLogs.Rows)
            {
                sysSortId = Renrafen.CommonUtil.DataConvert.ToInt(logRow["sortId"]);
                // The Select runs on the in-memory table; zero matches means the logged sortId is
                // gone, so a log row with sortId 15 is kept when no live row has sysSortId 15.
                if (dtLiveSorts.Select("sysSortId=" + sysSortId).Length < 1)
                {
                    drTemp = newTable.NewRow();
                    drTemp.ItemArray = logRow.ItemArray;
                    newTable.Rows.Add(drTemp);
                }
            }
            // Sorting through DefaultView and ToTable returns a new table ordered by crtDate
            // ascending.
            System.Data.DataView dv = newTable.DefaultView;
            dv.Sort = "crtDate asc";
            return dv.ToTable();
        }
    }
}
