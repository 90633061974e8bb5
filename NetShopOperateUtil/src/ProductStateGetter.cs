/*
 * Maps product state codes to ProductStateEnum values, to their member names used as keys, and to
 * display names. Codes that match no enum member resolve to InStore, so every lookup returns a
 * state.
 */
using System;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 商品状态获取者类， 直接获取商品状态及其关健字
    /// </summary>
    public class ProductStateGetter
    {
        #region 根据编码获取商品状态

        /// <summary>
        /// 根据编号the code获取商品状态
        /// </summary>
        /// <param name="stateId"></param>
        /// <returns></returns>
        public static ProductStateEnum GetProductState(int stateId)
        {
            // Linear scan over the enum's defined values, comparing each by its integer value.
            Array arrState = Enum.GetValues(typeof(ProductStateEnum));
            foreach (ProductStateEnum state in arrState)
            {
                if (stateId == (int)state)
                {
                    return state;
                }
            }
            // Any unknown code falls back to InStore. Example: a code that equals no member's
            // value returns InStore, and its key is then "InStore".
            return ProductStateEnum.InStore;  //默认库存
        }

        /// <summary>
        /// 根据编号the code获取商品状态
        /// </summary>
        /// <param name="stateId"></param>
        /// <returns></returns>
        public static ProductStateEnum GetProductState(object stateId)
        {
            // The object is converted with DataConvert.ToInt before lookup, so database values can
            // be passed directly.
            return GetProductState(DataConvert.ToInt(stateId));
        }

        /// <summary>
        /// 根据编号the code获取商品状态Key
        /// </summary>
        /// <param name="stateId"></param>
        /// <returns></returns>
        public static string GetProductStateKey(object stateId)
        {
            // The key is the enum member's name, as produced by ToString.
            return GetProductState(stateId).ToString();
        }

        /// <summary>
        /// 根据编号the code获取商品状态Key
        /// </summary>
        /// <param name="stateId"></param>
        /// <returns></returns>
        public static string GetProductStateKey(int stateId)
        {
            return GetProductState(stateId).ToString();
        }
        #endregion

        #region 根据状态获取状态名

        /// <summary>
        /// 根据状态获取状态名
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string GetProudctStateName(ProductStateEnum state)
        {
            // States not listed in the switch get an empty string.
            string stateName = string.Empty;
            switch (state)
            {
                case ProductStateEnum.All:
                    stateName = "在线商品";
                    break;
                case ProductStateEnum.OnSell:
                    stateName = "在售商品";
                    break;
                case ProductStateEnum.InStore:
                    stateName = "库存商品";
                    break;
                case ProductStateEnum.HasSell:
                    stateName = "售完商品";
                    break;
                case ProductStateEnum.HasQuestion:
                    stateName = "违规商品";
                    break;
                case ProductStateEnum.History:
                    stateName = "历史商品";
                    break;
                case ProductStateEnum.NewPub:
                    stateName = "待上传新商品";
                    break;
            }
            return stateName;
        }

        #endregion
    }
}
