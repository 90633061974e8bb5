/*
 * First step of an order import. The user chooses a .csv file and a target shop, and the control
 * raises SomeShopsSelected when both are set, or NoShopsSelected otherwise. Initial loads the
 * shops from BaseController and raises one of the events at once. Browsing for a file and changing
 * the shop raise them again. The host reads the choice from the public fields selectedFile and
 * shopId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Controls;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// 导入订单第一步：选择订单文件(csv)和导入到的网店
    /// </summary>
    public class ImportOrderFirstSetpUC : UserControl
    {
        public event System.EventHandler SomeShopsSelected; //文件和网店都已选择时触发
        public event System.EventHandler NoShopsSelected;  //文件或网店未选择时触发

        public string selectedFile = ""; //订单文件
        public int shopId;               //导入到的网店，0 为未选择

        private BaseController baseController;
        private IContainer components;
        private MyLabel lblCsvPath;
        private MyTextBox txtCsvPath;
        private MyButton btnBrowserCsv;
        private MyLabel lblShop;
        private ComboBox cobShop;

        /// <summary>
        /// The constructor only stores shopId; the list is filled and the events start firing only
        /// when Initial is called.
        /// </summary>
        public ImportOrderFirstSetpUC(int shopId)
        {
            InitializeComponent();
            this.shopId = shopId;
            this.baseController = new BaseController();
        }

        /// <summary>
        /// 加载网店列表，并选中传入的网店
        /// </summary>
        public void Initial(int shopId)
        {
            IList<Bean> lstBeans = new List<Bean>();
            // The placeholder's value "0" maps to shopId 0, which counts as no shop chosen.
            lstBeans.Add(new Bean("请选择网店", "0"));
            int index = 0;
            foreach (DataRow dr in this.baseController.GetAllShopInfo().Rows)
            {
                lstBeans.Add(new Bean(dr["name"].ToString(), dr["id"].ToString()));
                if (DataConvert.ToInt(dr["id"]) == shopId)
                {
                    // The placeholder sits at index 0, so the match is at Count - 1; if the second
                    // shop matches, the index is 2, and with no match the placeholder stays
                    // selected.
                    index = lstBeans.Count - 1;
                }
            }
            this.cobShop.DataSource = lstBeans;
            this.cobShop.DisplayMember = "Name";
            this.cobShop.ValueMember = "Value";
            this.cobShop.SelectedIndex = index;
            // shopId is read back from the selection, so an id matching no shop becomes 0.
            this.shopId = DataConvert.ToInt(this.cobShop.SelectedValue);
            EnableImportBtn();
        }

        //激活开始导入按纽
        private void EnableImportBtn()
        {
            // Both events are raised without a null check, so each needs a handler.
            if (this.shopId != 0 && !string.IsNullOrEmpty(this.selectedFile))
            {
                SomeShopsSelected(this, new EventArgs());
            }
            else
            {
                NoShopsSelected(this, new EventArgs());
            }
        }

        private void btnBrowserCsv_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "订单文件(*.csv)|*.csv";
            // When the dialog is cancelled, the previous file is kept, but the events are still
            // raised again below.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtCsvPath.Text = fileDialog.FileName;
                this.selectedFile = fileDialog.FileName;
            }
            EnableImportBtn();
        }

        private void cobShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection leaves shopId unchanged and raises no event.
            Bean bean = this.cobShop.SelectedItem as Bean;
            if (bean == null)
            {
                return;
            }
            this.shopId = DataConvert.ToInt(bean.Value);
            EnableImportBtn();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCsvPath = new MyLabel();
            this.txtCsvPath = new MyTextBox();
            this.btnBrowserCsv = new MyButton();
            this.lblShop = new MyLabel();
            this.cobShop = new ComboBox();
            this.SuspendLayout();
            // 
            // lblCsvPath
            // 
            this.lblCsvPath.AutoSize = true;
            this.lblCsvPath.Location = new Point(14, 24);
            this.lblCsvPath.Name = "lblCsvPath";
            this.lblCsvPath.Text = "文件所在位置";
            // 
            // txtCsvPath
            // 
            this.txtCsvPath.Location = new Point(100, 20);
            this.txtCsvPath.Name = "txtCsvPath";
            this.txtCsvPath.ReadOnly = true;
            this.txtCsvPath.Size = new Size(340, 21);
            this.txtCsvPath.TabIndex = 1;
            // 
            // btnBrowserCsv
            // 
            this.btnBrowserCsv.Location = new Point(450, 19);
            this.btnBrowserCsv.Name = "btnBrowserCsv";
            this.btnBrowserCsv.Size = new Size(75, 23);
            this.btnBrowserCsv.TabIndex = 2;
            this.btnBrowserCsv.Text = "浏览...";
            this.btnBrowserCsv.UseVisualStyleBackColor = true;
            this.btnBrowserCsv.Click += new EventHandler(this.btnBrowserCsv_Click);
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new Point(14, 64);
            this.lblShop.Name = "lblShop";
            this.lblShop.Text = "导入至";
            // 
            // cobShop
            // 
            this.cobShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobShop.Location = new Point(100, 60);
            this.cobShop.Name = "cobShop";
            this.cobShop.Size = new Size(200, 20);
            this.cobShop.TabIndex = 3;
            this.cobShop.SelectedIndexChanged += new EventHandler(this.cobShop_SelectedIndexChanged);
            // 
            // ImportOrderFirstSetpUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblCsvPath);
            this.Controls.Add(this.txtCsvPath);
            this.Controls.Add(this.btnBrowserCsv);
            this.Controls.Add(this.lblShop);
            this.Controls.Add(this.cobShop);
            this.Name = "ImportOrderFirstSetpUC";
            this.Size = new Size(546, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
