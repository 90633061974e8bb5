/*
 * Turns an EditItemPicDTO into an upload request. GetParameters adds sellerUin, itemCode,
 * itemLocalCode and index to the base set, skipping each one that is null. GetFileParameters puts
 * the picture bytes under the key "pic", with PicName as the file name. Both methods read the same
 * DTO, which the constructor replaces with the caller's object, so a null DTO makes either method
 * throw on first access.
 */
using System;
using System.Collections.Generic;
using Open.Ralsavel;
using Open.Ralsavel.Util;

namespace Open.Ralsavel.Request
{
    public class UploadEditItemPicRequest : RalsaVelRequest
    {
        /// <summary>
        /// 数据传输源
        /// </summary>
        public EditItemPicDTO DTO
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
        /// The initializer is overwritten by the only constructor, so it matters only if the
        /// constructor is passed this field's own type default.
        /// </summary>
        private EditItemPicDTO _dto = new EditItemPicDTO();

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="dto"></param>
        public UploadEditItemPicRequest(EditItemPicDTO dto)
        {
            this._dto = dto;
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
            if (_dto.SellerUin != null)
            {
                parameters.Add("sellerUin", this._dto.SellerUin.ToString());
            }
            if (_dto.ItemCode != null)
            {
                parameters.Add("itemCode", this._dto.ItemCode.ToString());
            }
            if (_dto.ItemLocalCode != null)
            {
                parameters.Add("itemLocalCode", this._dto.ItemLocalCode.ToString());
            }
            if (_dto.Index != null)
            {
                parameters.Add("index", this._dto.Index.ToString());
            }


            //返回参数集合
            return parameters;
        }

        /// <summary>
        /// 获取文件形式的请求参数
        /// </summary>
        public override IDictionary<string, RalsaVelFileInfo> GetFileParameters()
        {
            // A new dictionary is built on each call; when there is no picture it is returned
            // empty.
            IDictionary<string, RalsaVelFileInfo> fileParameters = new Dictionary<string, RalsaVelFileInfo>();

            // Only Pic decides whether the file is added; PicName is not checked, so a null name
            // still goes out with the bytes.
            if (_dto.Pic != null)
            {
                //文件名
                fileParameters.Add("pic", new RalsaVelFileInfo() { FileName = _dto.PicName, FileData = _dto.Pic });
            }

            //返回文件集合
            return fileParameters;
        }
    }
}
