/*
 * Reads and rewrites the stored content text of a single product. GetMoveProductInfo returns one
 * row that joins an sp_item record with its sp_itemContent text. UpdateProductContent writes new
 * text back through a helper supplied by the caller. Both build their WHERE clause by appending
 * the integer product id.
 */
using System.Collections.Generic;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    public class ProductPhotoMoveService : BaseService
    {
        public void UpdateProductContent(IDbHelper dbHelper,int productId, string content)
        {
            Entity entProdContent = new Entity("sp_itemContent", dbHelper).GetFirstByWhere("itemId=" + productId);

            // When no content row exists for the item, nothing is written and no row is created.
            if (entProdContent != null)
            {
                entProdContent.SetValue("content", content);
                entProdContent.UpdateByKey();
            }
        }

        public EntityCustom GetMoveProductInfo(int productId)
        {
            IList<EntityCustom> entItemInfoContents = DbUtil.FindBySql(@"select p.id, p.name, c.content from sp_item p left join sp_itemContent c on p.id=c.itemId where p.id="+productId);
            if (entItemInfoContents.Count > 0)
            {
                return entItemInfoContents[0];
            }
            // Null means no sp_item row has this id; because of the left join, a product without
            // any content row still returns a row.
            return null;
        }
    }
}
