/*
 * Builds a stock image upload for one item. GetParameters adds itemCode and stockStr to the base
 * set, and GetFileParameters sends the Pic bytes under the key "pic". The constructor assigns
 * through the DTO property, which replaces the default instance, so both methods read whatever DTO
 * was supplied last.
 */
using System;
using System.Collections.Generic;
using Open.Ralsavel;
using Open.Ralsavel.Util;
using Open.Ralsavel.Request.DTO;

namespace Open.Ralsavel.Request
{
    public class UploadItemStockImageRequest : RalsaVelRequest
    {
        private UploadItemStockImageDTO _dto = new UploadItemStockImageDTO();
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="dto"></param>
        public UploadItemStockImageRequest(UploadItemStockImageDTO dto)
        {
            this.DTO = dto;
        }

        /// <summary>
        /// 数据传输源
        /// </summary>
        public UploadItemStockImageDTO DTO
        {
            get
            {
                return _dto;
            }
            set
            {
                _dto = value;
            }
        }

        /// <summary>
        /// 获取非文件形式的请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            //获取父级的参数集合
            IDictionary<string, string> parameters = base.GetParameters();
            //如果有参数信息则追加
            if (_dto.ItemCode != null)
            {
                parameters.Add("itemCode", _dto.ItemCode.ToString());
            }
            // StockStr is skipped when null or empty. ItemCode above is checked only for null, so
            // an empty item code is still sent.
            if (!string.IsNullOrEmpty(_dto.StockStr))
            {
                parameters.Add("stockStr", _dto.StockStr.ToString());
            }


            //返回参数集合
            return parameters;
        }

        /// <summary>
        /// 获取文件形式的请求参数
        /// </summary>
        public override IDictionary<string, RalsaVelFileInfo> GetFileParameters()
        {
            // A new dictionary is built on each call and returned empty when Pic is null.
            IDictionary<string, RalsaVelFileInfo> fileParameters = new Dictionary<string, RalsaVelFileInfo>();

            //文件名
            if (_dto.Pic != null)
            {
                fileParameters.Add("pic", new RalsaVelFileInfo() { FileName = new Guid().ToString(), FileData = _dto.Pic });
            }

            //返回文件集合
            return fileParameters;
        }
    }
}
