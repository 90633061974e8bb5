/*
 * Lets the user pick an Amazon theme for the target category and map each source sales property to
 * one of that theme's properties, then packs the choices into a TransSellProToAmazonInfo. The
 * constructor fills the theme combo, then the grid rows, then restores a previous selection. That
 * order matters: changing the theme loads the property lists into every grid row, so rows must
 * exist before a saved theme is selected. Callers read TransSellProToAmazonInfo and UseToSameSort
 * after the dialog closes.
 */
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace NetShop.Client
{
    /// <summary>
    /// 配置亚马逊主题窗口
    /// </summary>
    public partial class AmazonThemeAndPropertiesForm : Form
    {
        /// <summary>
        /// Supplies theme lists and theme property lists from the sort and theme ids.
        /// </summary>
        private MoveProductController controller;
        private ShopCopyDTO _shopCopyDTO;
        private TransSellProToAmazonInfo _transSellProToAmazonInfo;

        /// <summary>
        /// 用户选中属性值
        /// </summary>
        public TransSellProToAmazonInfo TransSellProToAmazonInfo
        {
            // Stays null until OK is clicked, so a dialog closed any other way yields null.
            get { return _transSellProToAmazonInfo; }
        }

        /// <summary>
        /// 同类目使用选中主题
        /// </summary>
        public bool UseToSameSort
        {
            // Read live from the checkbox, so it is valid only while the form is not yet disposed.
            get { return chkUseToSameSort.Checked; }
        }

        public AmazonThemeAndPropertiesForm(ShopCopyDTO shopCopyDTO, TransSellProToAmazonInfo transSellProToAmazonInfo)
        {
            InitializeComponent();

            Icon = LoginOnLine.GetIcon();

            controller = new MoveProductController();
            _shopCopyDTO = shopCopyDTO;

            // With no DTO the form still opens, but the theme combo and the grid stay empty.
            if (shopCopyDTO == null)
            {
                return;
            }
            // Binding the theme first attaches the change handler before any rows exist. Binding
            // rows second lets InitializeData's theme selection fill each row's property list
            // before saved values are assigned.
            BindCmbTheme(shopCopyDTO.TargetPrdSortId);
            BindDataGridView(shopCopyDTO.DicSellProNameAndProId);
            InitializeData(transSellProToAmazonInfo);
        }

        /// <summary>
        /// Adds one row per entry: the key shows as the read-only source name and the value goes
        /// into the hidden id column. For example, {"Color": 5} gives a row showing Color with id
        /// 5.
        /// </summary>
        private void BindDataGridView(Dictionary<string, int> dicSellProNameAndProId)
        {
            dgvProperties.Rows.Clear();
            if (dicSellProNameAndProId == null || dicSellProNameAndProId.Count <= 0)
            {
                return;
            }
            int index = 0;
            DataGridViewRow row = null;
            foreach (var item in dicSellProNameAndProId)
            {
                index = this.dgvProperties.Rows.Add();
                row = this.dgvProperties.Rows[index];
                row.Cells["sourceSellPro"].Value = item.Key;
                row.Cells["sourceSellProId"].Value = item.Value;
            }
        }

        private void BindCmbTheme(int sortId)
        {
            DataTable data = controller.GetThemeValues(sortId);
            if (data == null || data.Rows.Count == 0)
            {
                return;
            }

            // A blank entry with id 0 is added at the top so the user can choose "no theme"; OK
            // then records ThemeId 0.
            DataRow row = data.NewRow();
            row["name"] = "";
            row["id"] = 0;
            data.Rows.InsertAt(row, 0);

            cmbTheme.DataSource = data;
            cmbTheme.DisplayMember = "name";
            cmbTheme.ValueMember = "id";
            // The handler is attached only after this reset, so binding and clearing the selection
            // do not trigger a property load.
            cmbTheme.SelectedIndex = -1;
            cmbTheme.SelectedIndexChanged += new EventHandler(cmbTheme_SelectedIndexChanged);
        }

        /// <summary>
        /// 设置已选择的值
        /// </summary>
        /// <param name="transSellProToAmazonInfo"></param>
        private void InitializeData(TransSellProToAmazonInfo transSellProToAmazonInfo)
        {
            if (transSellProToAmazonInfo == null)
            {
                return;
            }
            // Raises the change handler when the value matches a theme, which fills the property
            // drop-downs that the loop below assigns into.
            cmbTheme.SelectedValue = transSellProToAmazonInfo.ThemeId;

            if (transSellProToAmazonInfo.DicFromProIdAndToProId == null
                || transSellProToAmazonInfo.DicFromProIdAndToProId.Count <= 0)
            {
                return;
            }

            int sourceId = 0;
            foreach (DataGridViewRow item in dgvProperties.Rows)
            {
                // Rows whose source id is not in the saved map keep their empty target.
                sourceId = DataConvert.ToInt(item.Cells["sourceSellProId"].Value);

                if(transSellProToAmazonInfo.DicFromProIdAndToProId.ContainsKey(sourceId))
                {
                    item.Cells["targetSellPro"].Value = transSellProToAmazonInfo.DicFromProIdAndToProId[sourceId];
                }
            }
        }

        /// <summary>
        /// Gives every row the same property table for the newly selected theme, or clears each
        /// row's list when the theme has no properties.
        /// </summary>
        private void cmbTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgvProperties.Rows.Count <= 0)
            {
                return;
            }
            DataTable data = controller.GetThemeProperties(DataConvert.ToInt(cmbTheme.SelectedValue));
            if (data == null || data.Rows.Count == 0)
            {
                foreach (DataGridViewRow emptyRow in dgvProperties.Rows)
                {
                    DataGridViewComboBoxCell emptyCell = emptyRow.Cells["targetSellPro"] as DataGridViewComboBoxCell;
                    // The value is cleared before the data source is replaced, so an id from the
                    // previous theme never sits in a list that lacks it.
                    emptyCell.Value = null;
                    emptyCell.DataSource = null;
                }
                return;
            }

            DataRow row = data.NewRow();
            row["name"] = "";
            row["id"] = 0;
            data.Rows.InsertAt(row, 0);
            
            DataGridViewComboBoxCell cell = null;
            foreach (DataGridViewRow dataRow in dgvProperties.Rows)
            {
                cell = dataRow.Cells["targetSellPro"] as DataGridViewComboBoxCell;
                // Clears the previous theme's choice, so switching themes drops every earlier
                // mapping.
                cell.Value = null;
                cell.DataSource = data;
                cell.DisplayMember = "name";
                cell.ValueMember = "id";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Set before the result is built; the modal dialog closes once this handler returns,
            // including on the early return below.
            DialogResult = DialogResult.OK;

            _transSellProToAmazonInfo = new TransSellProToAmazonInfo();
            _transSellProToAmazonInfo.ThemeId = DataConvert.ToInt(cmbTheme.SelectedValue);
            _transSellProToAmazonInfo.ThemeName = cmbTheme.Text;

            // Without rows the three dictionaries stay null and only the theme is returned.
            if (dgvProperties.Rows.Count <= 0)
            {
                return;
            }

            _transSellProToAmazonInfo.DicFromProIdAndToProId = new Dictionary<int, int>();
            _transSellProToAmazonInfo.DicFromProNameAndToProId = new Dictionary<string, int>();
            _transSellProToAmazonInfo.DicFromProNameAndToProName = new Dictionary<string, string>();
            int sortId = 0;
            string fromSellPro = string.Empty;
            int fiomSellProId = 0;
            foreach (DataGridViewRow dataRow in dgvProperties.Rows)
            {
                // A row left on the blank entry maps to property id 0.
                sortId = DataConvert.ToInt(dataRow.Cells["targetSellPro"].Value);
                fromSellPro = DataConvert.ToString(dataRow.Cells["sourceSellPro"].Value);
                fiomSellProId = DataConvert.ToInt(dataRow.Cells["sourceSellProId"].Value);

                // The indexer overwrites, so if two rows share a source name the last row wins in
                // the name-keyed maps.
                _transSellProToAmazonInfo.DicFromProIdAndToProId[fiomSellProId] = sortId;
                _transSellProToAmazonInfo.DicFromProNameAndToProId[fromSellPro] = sortId;
                // FormattedValue is the display text of the chosen item, for example the property
                // name shown for id 12.
                _transSellProToAmazonInfo.DicFromProNameAndToProName[fromSellPro] = DataConvert.ToString(dataRow.Cells["targetSellPro"].FormattedValue);
            }
        }
    }
}
