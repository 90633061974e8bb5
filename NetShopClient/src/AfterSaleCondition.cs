/*
 * A download-condition panel for after-sale service templates. GetConditions builds a
 * DownloadTaskDTO typed as AfterSaleTemplate with no address, and DisplayCondition copies the
 * task's AfterSaleTemplate into a fresh DownLoadAfterSaleTemplateDTO.
 */
using System;
using System.Windows.Forms;
using NetShop.Common;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    public partial class AfterSaleCondition : BaseConditionUCL 
    {
        /// <summary>
        /// Created once per panel, in the constructor.
        /// </summary>
        DownLoadAfterSaleTemplateController presenter;
        public AfterSaleCondition()
        {
            InitializeComponent();
            presenter = new  DownLoadAfterSaleTemplateController();
        }

        public override NetShop.Client.DTO.DownloadTaskDTO GetConditions()
        {
            NetShop.Client.DTO.DownloadTaskDTO taskDTO = new NetShop.Client.DTO.DownloadTaskDTO();

            // The address is always empty because the panel's only text box is disabled and holds
            // fixed text, so the task has no user input to carry.
            taskDTO.Address = "";
            taskDTO.DownloadType = NetShopEngine.ContentTypeEnum.AfterSaleTemplate;

            return taskDTO;
        }

        private void AfterSaleConditionUCL_Load(object sender, EventArgs e)
        {

        }
        public override void DisplayCondition(NetShop.Client.DTO.DownloadTaskDTO taskDTO, bool enabled)
        {
            NetShop.Client.DTO.DownLoadAfterSaleTemplateDTO AfterSaleTemplateDTO = new NetShop.Client.DTO.DownLoadAfterSaleTemplateDTO();
            AfterSaleTemplateDTO.AfterSaleTemplate = taskDTO.AfterSaleTemplate;
        }
    }
}
