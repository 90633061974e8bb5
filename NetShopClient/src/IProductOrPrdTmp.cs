/*
 * Shared contract for product and product-template editors; IsTmp and ProductAndTmpType carry the
 * mode, and each save reports success as a bool.
 */
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 产品管理和产品模板管理公共接口
    /// </summary>
    public interface IProductOrPrdTmp
    {
        ProductAndTmpTypeEnum ProductAndTmpType { get; set; }
        bool IsTmp { get; set; }
        int ShopId { get; set; }
        Entity Entity { get; }

        /// <summary>
        ///根据tmpId回填模板控件
        /// </summary>
        void FillControlsByTmpId(int tmpId);

        void AddRelativeItems(int p);

        /// <summary>
        /// Returns success as a bool and the new id through itemId; unlike IProductDetail.Insert,
        /// it takes no IDbHelper parameter.
        /// </summary>
        bool Insert(Entity entity, out int itemId);

        void FillControlsByDefaultValue();

        void ChangeTab(string tabName);

        bool InsertAndCreateKcItem(string itemIdForKc, Entity entity, out int itemId);

        bool Update(Entity entity, int itemId);

        /// <summary>
        /// 彻底清理界面上的数据
        /// </summary>
        void ClearData();
    }
}
