/*
 * Supplies the download conditions for product categories. GetConditions builds a fresh task DTO
 * typed as ProductCategory, and InitialDisplayCondition sets the enabled state of the panel's
 * child controls. The presenter is created in the constructor, after InitializeComponent.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NetShopEngine;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;

namespace NetShop.Client {
    public partial class CategoryConditionUCL : BaseConditionUCL {

        private DownloadCategoryController presenter;

        #region 构造函数及窗口初始化函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CategoryConditionUCL() {
            InitializeComponent();
            this.presenter = new DownloadCategoryController();
        }
        /// <summary>
        /// 获取条件
        /// </summary>
        /// <returns></returns>
        public override DownloadTaskDTO GetConditions() {
            // Each call returns a new DTO, so callers never share one condition object.
            DownloadTaskDTO taskDTO = new DownloadTaskDTO();
            taskDTO.ShopSortDownload = "";
            taskDTO.DownloadType = NetShopEngine.ContentTypeEnum.ProductCategory;
            return taskDTO;
        }
        #endregion

        public void InitialDisplayCondition(DownLoadCategoryDTO DTO, bool enabled) {
            foreach (Control controlItem in this.Controls) {
                // Labels keep their current state. Of the designer's two controls, only
                // txt_Category follows the flag.
                if (!(controlItem is MyLabel)) {
                    controlItem.Enabled = enabled;
                }
            }
        }
        public override void DisplayCondition(DownloadTaskDTO taskDTO, bool enabled) {
            DownLoadCategoryDTO DTO = new DownLoadCategoryDTO();
            // Carries the task's ShopSortDownload value across as the category DTO's Category.
            DTO.Category = taskDTO.ShopSortDownload;

        }
    }
}
