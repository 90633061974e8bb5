/*
 * Maps a category name to the converter that builds that category's request object, creating a new
 * instance on each call.
 */
namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// 工厂，初始化产品类别
    /// </summary>
    public class SortTransFactory
    {
        /// <summary>
        /// Names must match exactly, case included; an unknown or null name returns null, so
        /// callers must check the result before calling TransData.
        /// </summary>
        public BaseTrans GetTrans(string sort)
        {
            switch (sort)
            {
                case "Clothing": return new ClothingTrans();
                case "Beauty": return new BeautyTrans();
                case "Health": return new HealthTrans();
                case "AutoAccessory": return new AutoAccessoryTrans();
                case "ConsumerElectronics": return new CETrans();
                case "Sports": return new SportsTrans();
                case "Home": return new HomeTrans();
                case "FoodAndBeverages": return new FoodAndBeveragesTrans();
                case "Jewelry": return new JewelryTrans();
                case "LargeAppliances": return new LargeAppliancesTrans();
                case "Office": return new OfficeTrans();
                case "ToysBaby": return new ToysBabyTrans();
                default: return null;
            }

        }

    }
}
