/*
 * Publishes cp_item rows as Taobao products. For each id it sends taobao.product.add with the
 * row's fields and main picture, writes the returned product id back into the row, then uploads
 * the row's cp_pic images to that product. Product failures are collected into the returned
 * string, while picture failures are only logged. GetFileItem turns a stored relative path into an
 * upload file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Renrafen.CommonUtil;
using DataUtil;
using Top.Api.Request;
using Top.Api.Response;
using Top.Api.Util;

namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// 天猫产品上传：把cp_item中的产品发布到淘宝产品库
    /// </summary>
    public class UploadOfTianmaoInfos
    {
        /// <summary>
        /// 发布产品（taobao.product.add）及其图片，成功后产品Id写回cp_item.productid
        /// </summary>
        /// <param name="cpItemIds">cp_item的Id</param>
        /// <returns>错误信息，全部成功时为空</returns>
        public string UpLoadTmallProduct(List<int> cpItemIds)
        {
            // Each failed product appends its reason and a "，". For example, a null response
            // followed by error "X" gives "请求失败，X，". An empty result means every product that was
            // found succeeded.
            string errMsg = string.Empty;
            foreach (int cpItemId in cpItemIds)
            {
                Entity cpItem = new Entity("cp_item").FindByKey(cpItemId);
                // Ids with no row are skipped silently and add nothing to the result.
                if (cpItem == null)
                {
                    continue;
                }
                // Each item gets the client of its own shop, so one batch may span shops.
                DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(cpItem.GetInt("shopId"));
                ProductAddRequest req = new ProductAddRequest();
                req.Cid = cpItem.GetLong("sysSortId");
                req.OuterId = cpItem.GetString("code");
                req.Name = cpItem.GetString("name");
                req.Price = cpItem.GetString("price");
                req.Desc = cpItem.GetString("desc");
                req.Props = cpItem.GetString("props");
                req.Binds = cpItem.GetString("binds");
                req.SaleProps = cpItem.GetString("saleProps");
                req.CustomerProps = cpItem.GetString("customerProps");
                // With no picUrl, or no file on disk, Image is null and the request goes out
                // without a main picture.
                req.Image = GetFileItem(cpItem.GetString("picUrl"));
                ProductAddResponse response = client.ExecuteWithRetry<ProductAddResponse>(req);
                if (response == null)
                {
                    errMsg += "请求失败，";
                    continue;
                }
                if (response.IsError)
                {
                    errMsg += (string.IsNullOrEmpty(response.SubErrMsg) ? response.ErrMsg : response.SubErrMsg) + "，";
                    continue;
                }
                // productid is saved before the extra pictures, so it is kept even if every
                // picture upload fails.
                cpItem["productid"] = response.Product.ProductId;
                cpItem.UpdateByKey();

                //其余图片
                foreach (Entity pic in new Entity("cp_pic").FindByWhere("cpitemid=" + cpItemId))
                {
                    ProductImgUploadRequest imgReq = new ProductImgUploadRequest();
                    imgReq.ProductId = response.Product.ProductId;
                    // picindex from cp_pic becomes the image position.
                    imgReq.Position = pic.GetLong("picindex");
                    imgReq.Image = GetFileItem(pic.GetString("url"));
                    if (imgReq.Image == null)
                    {
                        // Pictures whose file is missing are skipped without a log entry.
                        continue;
                    }
                    ProductImgUploadResponse imgResponse = client.ExecuteWithRetry<ProductImgUploadResponse>(imgReq);
                    if (imgResponse == null || imgResponse.IsError)
                    {
                        Log.WriteLog("上传产品图片失败，" + (imgResponse == null ? "请求失败" : imgResponse.SubErrMsg ?? imgResponse.ErrMsg));
                    }
                }
            }
            return errMsg;
        }

        /// <summary>
        /// 本地图片（相对程序目录）的文件，文件不存在时为空
        /// </summary>
        private FileItem GetFileItem(string localPath)
        {
            if (string.IsNullOrEmpty(localPath))
            {
                return null;
            }
            // Leading slashes are stripped because Path.Combine returns the second path alone when
            // it is rooted. For example, "\pic\a.jpg" becomes CurrentDomainDirectory joined with
            // "pic\a.jpg".
            string fullPath = Path.Combine(AppConfig.CurrentDomainDirectory, localPath.TrimStart('\\', '/'));
            if (!File.Exists(fullPath))
            {
                return null;
            }
            return new FileItem(fullPath);
        }
    }
}
