/*
 * Settings page for the default warehouse of stock documents. InitBaseSet must run before Save: it
 * binds the list to all warehouses and selects the stored id. Save writes the selected id back to
 * the same user setting that AddOrEditCheckForm reads for new documents.
 */
using System.Windows.Forms;
using DataUtil;
using NetShop.Stock.Controller;
using Renrafen.CommonUtil;

namespace NetShop.Stock.Client.Info.UCL
{
    /// <summary>
    /// 进销存设置页（SystemSettingForm）：单据的默认仓库，存于用户配置 NetShopStock/SysSetting/DefaultWarehouseId
    /// </summary>
    public class SystemParameterUCL : UserControl
    {
        private readonly BaseController baseController = new BaseController();
        private readonly ComboBox cobWarehouse = new ComboBox();

        public SystemParameterUCL()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel() { Dock = DockStyle.Fill };
            panel.Controls.Add(new Label() { Text = "默认仓库", AutoSize = true });
            cobWarehouse.DropDownStyle = ComboBoxStyle.DropDownList;
            panel.Controls.Add(cobWarehouse);
            Controls.Add(panel);
        }

        /// <summary>
        /// 读出设置
        /// </summary>
        public void InitBaseSet()
        {
            cobWarehouse.DataSource = new Entity("kc_warehouse").FindDtByWhere("1=1", "id", "name");
            cobWarehouse.DisplayMember = "name";
            cobWarehouse.ValueMember = "id";
            int id = DataConvert.ToInt(baseController.GetUserConfig("NetShopStock", "SysSetting", "DefaultWarehouseId", "0"));
            // An id of 0 means nothing was stored, so the list keeps the selection it got from
            // binding.
            if (id > 0)
            {
                cobWarehouse.SelectedValue = id;
            }
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        public void Save()
        {
            // Stored as text; the same key is read back with a default of "0".
            baseController.SetUserConfig("NetShopStock", "SysSetting", "DefaultWarehouseId", DataConvert.ToInt(cobWarehouse.SelectedValue).ToString());
        }
    }
}
