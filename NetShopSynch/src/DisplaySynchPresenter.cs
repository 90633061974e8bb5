/*
 * Lets the display screen fetch the uploading and downloading detail tables in one call, passing
 * the request to a DisplaySynchService it owns.
 */
namespace NetShop.Synch
{
    using System.Data;

    public class DisplaySynchPresenter : BaseController
    {
        private DisplaySynchService service;

        public DisplaySynchPresenter()
        {
            this.service = new DisplaySynchService();
        }

        /// <summary>
        /// 加载显示信息时调用
        /// </summary>
        public void GetDataOnLoad(out DataTable dtUploading,out DataTable dtInitializing_Download, 
            out DataTable dtDownloading_Download)
        {
            // These empty tables are thrown away. The service call below takes the same variables
            // as out parameters and must assign each of them.
            dtUploading = new DataTable();
            dtInitializing_Download = new DataTable();
            dtDownloading_Download = new DataTable();

            this.service.GetUploadingAndDownloadingDetail(out dtUploading, out dtInitializing_Download, out dtDownloading_Download);
        }
    }
}
