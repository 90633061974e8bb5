/*
 * Chooses which Taobao product download steps to run from the filters in a DownloadProductDTO, and
 * names the data sets that go with them. GetInitializeProcessList returns an ordered list of step
 * types, each looked up by number through DataOpeTypeGetter. GetInitializeDataSet returns the
 * inherited data sets split into two arrays.
 */
using System.Collections.Generic;
using System.Data;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Synch
{
    class DownloadTaskOfTaobaoProduct : DownloadTaskOfProduct
    {

        protected override IList<DataOpeType> GetInitializeProcessList(DownloadProductDTO dto)
        {
            IList<DataOpeType> op = new List<DataOpeType>();
            // When both a category and a status are set, any status other than OnSale returns an
            // empty list.
            if (!string.IsNullOrEmpty(dto.ShopCategory) && !string.IsNullOrEmpty(dto.ProductStatus))
            {
                if (dto.ProductStatus != ((int)TaobaoProductStatus.OnSale).ToString())
                    return op;
            }
            // A recommend filter adds step 5 first; with no category and no status, that is the
            // only step.
            if (!string.IsNullOrEmpty(dto.IsRecommend))
            {
                op.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 5));
            }
            if (!string.IsNullOrEmpty(dto.IsRecommend) && string.IsNullOrEmpty(dto.ShopCategory) && string.IsNullOrEmpty(dto.ProductStatus))
            {
                return op;
            }
            if (!string.IsNullOrEmpty(dto.ShopCategory))
            {
                op.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 2));
            }
            // With no category and no status, steps 3, 4 and 6 are added in that order. For
            // example, a DTO with every filter empty gives [3, 4, 6].
            if (string.IsNullOrEmpty(dto.ShopCategory) && string.IsNullOrEmpty(dto.ProductStatus))
            {
                op.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 3));
                op.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 4));
                op.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 6));
            }
            else if (!string.IsNullOrEmpty(dto.ShopCategory) && !string.IsNullOrEmpty(dto.StartTime) && string.IsNullOrEmpty(dto.IsRecommend))
            {
                op.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 3));
            }
            else if (dto.ProductStatus == ((int)TaobaoProductStatus.OnSale).ToString())
            {
                op.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 3));
            }
            else if (dto.ProductStatus == ((int)TaobaoProductStatus.Timing).ToString())
            {
                op.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 4));
            }
            else if (dto.ProductStatus == ((int)TaobaoProductStatus.InStore).ToString())
            {
                op.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 6));
            }
            return op;
        }

        protected override void GetInitializeDataSet(out DataSet[] uds, out DataSet[] nds)
        {
            // dsCatagory and dsRecommend are returned in nds, apart from the three sets in uds.
            uds = new DataSet[] { dsInStore, dsOnSale, dsQuestion };
            nds = new DataSet[] { dsCatagory, dsRecommend };
        }

    }
}
