/*
 * Keeps one eagerly created shared instance; its DownloadBaseData fetches picture categories for a
 * shop, passing the shop record's id.
 */
namespace NetShop.OperateUtil.Ralsavel
{
    internal class RalsavelBaseData
    {
        private static RalsavelBaseData _ralsavelBaseData = new RalsavelBaseData();

        /// <summary>
        /// Private, so the instance is only reached through Singleton.
        /// </summary>
        private RalsavelBaseData()
        {
        }

        public static RalsavelBaseData Singleton()
        {
            return _ralsavelBaseData;
        }

        public void DownloadBaseData(DataUtil.Entity shop)
        {
            RalsavelGetPictureCategory category = new RalsavelGetPictureCategory();
            category.DownLoadPictureCategory(shop.GetInt("id"));
        }
    }
}
