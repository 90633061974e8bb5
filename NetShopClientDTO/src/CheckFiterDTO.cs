/*
 * Pairs selected ids with one shop id; the list starts null.
 */
using System.Collections.Generic;
namespace NetShop.Client.DTO
{
    public class CheckFiterDTO
    {
        /// <summary>
        /// 选中ID
        /// </summary>
        public IList<int> ListIds { get; set; }

        public int ShopId { get; set; }


    }
}
