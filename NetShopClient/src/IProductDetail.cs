/*
 * Contract for a product detail editor. It is filled from an item id, from an entity with its
 * picture list, or from defaults, and is read back through Entity and LstPictureInfo. Batch
 * editing pushes quantity and price as strings and toggles those controls. Price edits are
 * announced through PriceChanged with a double, and saving goes through a caller-supplied
 * IDbHelper.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using NetShop.OperateUtil;
using DataUtil;

namespace NetShop.Client
{
    public delegate void PriceChangedEventHandler(double newPrice);

    public interface IProductDetail //netshopclient自己的产品详情
    {
        void HideStars();
        void ClearData();
        void RemoveShopSort();
        #region 回填

        void FillControls(int itemId);
        void FillControlsByEntity(Entity entity, List<DTO.PictureInfo> lstPictureInfo);
        void FillControlsByDefaultValue();

        #endregion

        bool IsTmp { get; set; }
        int ItemId { get; set; }
        Entity Entity { get; }
        List<DTO.PictureInfo> LstPictureInfo { get; }
        int ShopId { get; set; }
        /// <summary>
        /// 批量编辑--改数量
        /// </summary>
        void FillNums(string nums);
        /// <summary>
        /// 批量编辑--改价格
        /// </summary>
        void FillPrice(string price);
        void ChangeNumEnable(bool isEnable);
        void ChangePriceEnable(bool isEnable);

        event PriceChangedEventHandler PriceChanged;

        #region 增删改
        /// <summary>
        /// Insert and InsertAndCreateKcItem return an int. In contrast, IProductOrPrdTmp.Insert
        /// returns a bool and passes the id through an out parameter.
        /// </summary>
        int Insert(IDbHelper dbHelper, Entity entity);
        int InsertAndCreateKcItem(IDbHelper dbHelper, string itemIdForKc, Entity entity);
        void Update(IDbHelper dbHelper, Entity entity);
        #endregion
        #region 修改其他属性
        /// <summary>
        /// 获取修改所需的属性
        /// </summary>
        void GetPrdInfoForUpdateOthers(out string isRmd,
            out string isTicket,
            out string isRepair,
            out string newOrOld,
            out string sellType,
            out string shipWay);

        #endregion

        #region 帮助文档--显示焦点的右侧tooltip

        /// <summary>
        /// Takes an array of tip strings for the help tooltip beside the focused control;
        /// SetControlTipClear removes them.
        /// </summary>
        void SetControlTip(string[] arr);
        void SetControlTipClear();
        #endregion
    }
}
