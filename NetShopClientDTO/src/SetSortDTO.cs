using System.Data;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 类目实体类
    /// </summary>
    public class SetSortDTO
    {
        /// <summary>
        /// kc_sort.ID
        /// </summary>
        public int SortId1 { get; set; }

        /// <summary>
        /// kc_sort.SysName
        /// </summary>
        public string SysName1 { get; set; }

        /// <summary>
        /// kc_sort.SortPath
        /// </summary>
        public string SortPath1 { get; set; }

        /// <summary>
        /// kc_sort.SortName
        /// </summary>
        public string SortName1 { get; set; }

        /// <summary>
        /// target_sys.Name
        /// </summary>
        public string SysName2 { get; set; }

        /// <summary>
        /// 目标系统类目路径
        /// </summary>
        public string SortPath2 { get; set; }

        /// <summary>
        /// 店铺的类目对应关系
        /// </summary>
        public DataTable DtSysSort { get; set; }

        /// <summary>
        /// 类目编号
        /// </summary>
        public int SortId2 { get; set; }


        /// <summary>
        /// An empty constructor leaves DtSysSort null until a caller fills it.
        /// </summary>
        public SetSortDTO()
        { }

               
    }
}
