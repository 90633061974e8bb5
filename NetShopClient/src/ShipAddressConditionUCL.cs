/*
 * Condition panel for downloading the shipping address book, with no user input of its own.
 * GetConditions always returns a ShipAddress task with an empty Address, whatever is on screen.
 */
using System;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class ShipAddressConditionUCL : BaseConditionUCL
    {
        private DownloadShipAddressController presenter;

        public ShipAddressConditionUCL()
        {
            InitializeComponent();
            presenter = new DownloadShipAddressController();
        }

        public override DownloadTaskDTO GetConditions()
        {
            return new DownloadTaskDTO { Address = "", DownloadType = ContentTypeEnum.ShipAddress };
        }

        private void ShipAddressConditionUCL_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables or disables every direct child control except MyLabel instances; the DTO
        /// argument is not read.
        /// </summary>
        public void InitialDisplayCondition(DownLoadShipAddressDTO DTO, bool enabled)
        {
            foreach (Control control in this.Controls)
            {
                if (!(control is MyLabel))
                {
                    control.Enabled = enabled;
                }
            }
        }

        public override void DisplayCondition(DownloadTaskDTO taskDTO, bool enabled)
        {
            DownLoadShipAddressDTO dto = new DownLoadShipAddressDTO();
            dto.Address = taskDTO.Address;
        }
    }
}
