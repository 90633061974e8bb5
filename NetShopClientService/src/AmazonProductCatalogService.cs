/*
 * Reads Amazon browse-node rows from the amazon_browseNode table: the undeleted children of one
 * parent node, the undeleted nodes whose name starts with a given text, or one node by its key.
 */
using System.Collections.Generic;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 亚马逊网站产品目录业务类
    /// </summary>
    public class AmazonProductCatalogService
    {
        /// <summary>
        /// 取得亚马逊网站产品目录的下级
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public IList<Entity> GetAmazonCatalog(int parentId)
        {
            // Rows flagged del=1 are left out, so deleted child nodes never appear in the result.
            IList<Entity> list = new Entity("amazon_browseNode").FindByWhere("parentId={0} and del=0", parentId);
            return list;
        }

        /// <summary>
        /// 根据产品类目名称取得类目
        /// </summary>
        /// <param name="catalogName"></param>
        /// <returns></returns>
        public IList<EntityCustom> SearchAmazonCatalogByName(string catalogName)
        {
            string sql = @"select a.id,a.name from amazon_browseNode a where a.del=0 and a.name like {0} order by a.name asc";
            // The text goes through DbUtil.OerateSpecialChar before the trailing % is added, so it
            // matches as a prefix: "Book" becomes "Book%", and only id and name come back, sorted
            // by name.
            catalogName = DbUtil.OerateSpecialChar(catalogName);
            IList<EntityCustom> list = DbUtil.FindBySql(sql, catalogName + "%");
            return list;
        }

        /// <summary>
        /// 根据分类Id取得类目
        /// </summary>
        /// <param name="sortId"></param>
        /// <returns></returns>
        public Entity GetAmazonCatalogBySortId(int sortId)
        {
            Entity entity = new Entity("amazon_browseNode");
            // The lookup is by primary key, so sortId must be the node's id.
            entity=entity.FindByKey(sortId);
            return entity;
        }
    }
}
