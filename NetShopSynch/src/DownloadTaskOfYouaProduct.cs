/*
 * Chooses which gather steps a product download runs from the dto's category, status and recommend
 * filters, and names the datasets that receive the results.
 */
using System.Collections.Generic;
using DataUtil;
using NetShopEngine;
using System.Data;

namespace NetShop.Synch
{
    class DownloadTaskOfYouaProduct : DownloadTaskOfProduct
    {
        protected override IList<DataOpeType> GetInitializeProcessList(DownloadProductDTO dto)
        {
            IList<DataOpeType> dopList = new List<DataOpeType>();
            // A category together with any status other than OnShow yields an empty list.
            if (!string.IsNullOrEmpty(dto.ShopCategory) && !string.IsNullOrEmpty(dto.ProductStatus) && dto.ProductStatus != ((int)ProductStatus.OnShow).ToString())
            {
                //什么也不做
            }
            else
            {
                // A category adds ShopCatagory and ShopCatagoryProduct.
                if (!string.IsNullOrEmpty(dto.ShopCategory))
                {
                    dopList.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.ShopCatagory));
                    dopList.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.ShopCatagoryProduct));
                }

                // The Contains checks compare with a freshly fetched DataOpeType, so they prevent
                // duplicates only if GetDataOpeType gives equal values for equal arguments.
                if (!string.IsNullOrEmpty(dto.IsRecommend) && !dopList.Contains(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.ShopCatagoryProduct)))
                    dopList.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.ShopCatagoryProduct));
                if (!string.IsNullOrEmpty(dto.IsRecommend) && string.IsNullOrEmpty(dto.ShopCategory) && string.IsNullOrEmpty(dto.ProductStatus))
                {
                    //什么都
                }
                else if (string.IsNullOrEmpty(dto.ShopCategory) && string.IsNullOrEmpty(dto.ProductStatus))
                {
                    // With no category and no status, the steps are ShopCatagoryProduct, Stock and
                    // Question. For example, all three filters empty gives [ShopCatagoryProduct,
                    // Stock, Question], while only IsRecommend set takes the empty branch above
                    // and gives [ShopCatagoryProduct].
                    if (!dopList.Contains(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.ShopCatagoryProduct)))
                        dopList.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.ShopCatagoryProduct));
                    dopList.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.Stock));
                    dopList.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.Question));
                }
                else if (dto.ProductStatus == ((int)ProductStatus.OnShow).ToString())
                {
                    // An OnShow status adds ShopCatagoryProduct if absent; with a category as
                    // well, the result is [ShopCatagory, ShopCatagoryProduct].
                    if (!dopList.Contains(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.ShopCatagoryProduct)))
                        dopList.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.ShopCatagoryProduct));
                }
                else if (dto.ProductStatus == ((int)ProductStatus.Store).ToString())
                {
                    // Reached only without a category, since a category with a Store status
                    // returned empty above. For example, IsRecommend plus Store gives
                    // [ShopCatagoryProduct, Stock].
                    dopList.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.Stock));
                }
                else if (dto.ProductStatus == ((int)ProductStatus.NoPublished).ToString())
                {
                    // As with Store, reached only without a category; NoPublished adds just
                    // Question.
                    dopList.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.Question));
                }
            }
            return dopList;
        }
        /// <summary>
        /// uds holds the in-store, on-sale and question datasets in that fixed order; nds holds
        /// only the category dataset.
        /// </summary>
        protected override void GetInitializeDataSet(out DataSet[] uds, out DataSet[] nds)
        {
            uds = new DataSet[3];
            uds[0] = this.dsInStore;
            uds[1] = this.dsOnSale;
            uds[2] = this.dsQuestion;

            nds = new DataSet[1];
            nds[0] = this.dsCatagory;
        }
    }
}
