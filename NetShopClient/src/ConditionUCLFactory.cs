/*
 * Maps a download content type and a platform id to the matching download-condition control, gives
 * it a fixed Name and places it at (5, 15). Product picks among three product controls by sysId.
 * The three order types share one branch that picks an Amazon, ObdeVio or general order control.
 * Category, ship template, ship address and after-sale each have one control that does not depend
 * on the platform. Supported types with no matching control return null, and a content type
 * outside the switch throws, so callers must handle both outcomes.
 */
using NetShop.Client.DTO;
using System;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShopEngine;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    class ConditionUCLFactory
    {
        public static BaseConditionUCL GetConditionUCL(ContentTypeEnum contentType, int shopId, int sysId)
        {
            BaseConditionUCL baseConditionUCL = null;

            switch (contentType)
            {
                case ContentTypeEnum.Product://宝贝类型
                    switch (sysId)
                    {
                        case (int)SysInfoEnum.Ralsavel:
                        case (int)SysInfoEnum.Taobao:
                            // Ralsavel and Taobao share ProductConditionUCL. Only the product
                            // controls receive shopId; the order controls get sysId alone and the
                            // remaining controls take no arguments.
                            baseConditionUCL = new ProductConditionUCL(shopId, sysId);
                            baseConditionUCL.Name = "productConditionUc";
                            break;
                        case (int)SysInfoEnum.Amazon:
                            baseConditionUCL = new AmazonProductConditionUCL(shopId, sysId);
                            baseConditionUCL.Name = "amazonProductConditionUc";
                            break;
                        case (int)SysInfoEnum.ObdeVio:
                            baseConditionUCL = new QQProductConditionUCL(shopId, sysId);
                            baseConditionUCL.Name = "qqProductConditionUC";
                            break;
                        // Any other platform, including SysInfoEnum.无, leaves the control null, so
                        // an unsupported shop type gives no product conditions rather than an
                        // error.
                        default:
                            break;
                    }
                    break;

                case ContentTypeEnum.Order:
                case ContentTypeEnum.OrderFino:
                case ContentTypeEnum.OrderLogistics://订单类型
                    // Only 无 is rejected here, and the same test guards each later case. Example:
                    // (Order, Amazon) gives AmazonOrderConditionUCL named
                    // "amazonOrderConditionUc"; (OrderLogistics, Taobao) reaches the else branch
                    // and gives OrderConditionUCL.
                    if (sysId == (int)SysInfoEnum.无)
                    {
                        break;
                    }
                    if (sysId == (int)SysInfoEnum.Amazon)
                    {
                        baseConditionUCL = new AmazonOrderConditionUCL(sysId);
                        baseConditionUCL.Name = "amazonOrderConditionUc";
                    }
                    else if (sysId == (int)SysInfoEnum.ObdeVio)
                    {
                        baseConditionUCL = new QQOrderConditionUCL(sysId);
                        baseConditionUCL.Name = "qqOrderConditionUCLUc";
                    }
                    else
                    {
                        // Every platform other than Amazon and ObdeVio uses this general order
                        // control, for all three order content types alike.
                        baseConditionUCL = new OrderConditionUCL(sysId);
                        baseConditionUCL.Name = "orderConditionUc";
                    }
                    break;

                case ContentTypeEnum.Category://分类
                    if (sysId == (int)SysInfoEnum.无)
                    {
                        break;
                    }
                    baseConditionUCL = new CategoryConditionUCL();
                    baseConditionUCL.Name = "categoryConditionUc";
                    break;

                case ContentTypeEnum.ShipTemplate://运费模板
                    if (sysId == (int)SysInfoEnum.无)
                    {
                        break;
                    }
                    baseConditionUCL = new ShipTemplateConditionUCL();
                    baseConditionUCL.Name = "shipTemplateConditionUc";
                    break;

                case ContentTypeEnum.ShipAddress://发货地址
                    if (sysId == (int)SysInfoEnum.无)
                    {
                        break;
                    }
                    baseConditionUCL = new ShipAddressConditionUCL();
                    baseConditionUCL.Name = "shipAddressConditionUc";
                    break;

                case ContentTypeEnum.AfterSale://售后地址
                    if (sysId == (int)SysInfoEnum.无)
                    {
                        break;
                    }
                    baseConditionUCL = new AfterSaleCondition();
                    baseConditionUCL.Name = "afterSaleConditionUc";
                    break;
                default:
                    // Only content types without a case reach this throw. A known type paired with
                    // an unsupported platform returns null instead.
                    throw new Exception("未找到类型" + contentType.ToString() + "相关的下载条件设置控件");
            }

            // Positioning is skipped for a null result, which goes back to the caller unchanged.
            if (baseConditionUCL != null)
            {
                baseConditionUCL.Location = new System.Drawing.Point(5, 15);
            }

            return baseConditionUCL;
        }
    }
}
