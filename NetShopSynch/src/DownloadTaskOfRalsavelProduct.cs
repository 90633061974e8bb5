/*
 * Builds the list of download passes for a Ralsavel product task from the task's conditions, and
 * names the datasets those passes fill. GetInitializeProcessList turns the recommend, category and
 * status fields of the DTO into DataOpeType entries. Each entry is tagged with download_01_Begin
 * and a DownloadTypeEnumOfProduct value. GetInitializeDataSet splits the inherited datasets into
 * two arrays. Both methods override members of DownloadTaskOfProduct.
 */
using System.Collections.Generic;
using NetShopEngine;
using System.Data;
using Renrafen.CommonUtil;
using DataUtil;
namespace NetShop.Synch
{
    /// <summary>
    /// Chooses the download passes for Ralsavel products from the task conditions.
    /// </summary>
    class DownloadTaskOfRalsavelProduct : DownloadTaskOfProduct
    {
        protected override IList<NetShopEngine.DataOpeType> GetInitializeProcessList(DownloadProductDTO dto)
        {
            IList<NetShopEngine.DataOpeType> lstPorcessDataOpe = new List<DataOpeType>();
            // Any non-empty IsRecommend value counts as set, so the recommend pass always comes
            // first in the list when present.
            if (!string.IsNullOrEmpty(dto.IsRecommend))
            {
                lstPorcessDataOpe.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.download_01_Begin, (int)DownloadTypeEnumOfProduct.Recommend));
            }
            // Recommend alone, with no category or status, runs only the recommend pass.
            if (!string.IsNullOrEmpty(dto.IsRecommend) && string.IsNullOrEmpty(dto.ShopCategory) && string.IsNullOrEmpty(dto.ProductStatus))
            {
                return lstPorcessDataOpe;
            }
            //按商品分类条件采集商品
            if (!string.IsNullOrEmpty(dto.ShopCategory))
            {
                // The category pass comes before the status passes. For example, IsRecommend "1",
                // a category and an empty status give five entries: Recommend, Catagory, InStore,
                // OnSale, Question.
                lstPorcessDataOpe.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.download_01_Begin, (int)DownloadTypeEnumOfProduct.Catagory));
            }
            // An empty status runs the in-store, on-sale and question passes; an unknown status
            // adds none.
            if (string.IsNullOrEmpty(dto.ProductStatus))
            {
                lstPorcessDataOpe.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.download_01_Begin, (int)DownloadTypeEnumOfProduct.InStore));
                lstPorcessDataOpe.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.download_01_Begin, (int)DownloadTypeEnumOfProduct.OnSale));
                lstPorcessDataOpe.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.download_01_Begin, (int)DownloadTypeEnumOfProduct.Question));
            }
            else
            {
                // The status is compared with the integer value of an ItemState member written as
                // a string. A status stored as the member's name matches no branch.
                if (dto.ProductStatus == ((int)ItemState.在售中).ToString())
                {
                    lstPorcessDataOpe.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.download_01_Begin, (int)DownloadTypeEnumOfProduct.OnSale));
                }
                else if (dto.ProductStatus == ((int)ItemState.在架中).ToString())
                {
                    lstPorcessDataOpe.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.download_01_Begin, (int)DownloadTypeEnumOfProduct.InStore));
                }
                else if (dto.ProductStatus == ((int)ItemState.问题商品).ToString())
                {
                    lstPorcessDataOpe.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.download_01_Begin, (int)DownloadTypeEnumOfProduct.Question));
                }
            }

            return lstPorcessDataOpe;
        }
        /// <summary>
        /// Both out arrays are built from inherited fields. uds gets three datasets and nds gets
        /// two.
        /// </summary>
        protected override void GetInitializeDataSet(out DataSet[] uds, out DataSet[] nds)
        {
            // Sets the dataset order for uds and nds; this order is assumed to line up with the
            // pass types used elsewhere.
            uds = new DataSet[3] { 
                dsInStore,
                dsOnSale,
                dsQuestion
            };
            nds = new DataSet[2] { 
                dsCatagory,
                dsRecommend
            };
        }
    }
}
