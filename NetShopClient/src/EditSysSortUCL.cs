/*
 * Lets a batch edit pick a new system category for the selected products and apply it to each of
 * them. btnSelect_Click opens a catalog chooser, downloads the chosen category's data, then puts
 * the category's name text into the read-only txtNewSort and its id, as a string, into the box's
 * Tag. TrySave later splits that text into a final name and a path and writes name, path and id
 * onto every entity. Reset clears the shown text between edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NetShopEngine;
using NetShop.Common;
using NetShop.Controls;
using System.Data.SqlClient;
using DataUtil;
using Renrafen.CommonUtil;
namespace NetShop.Client
{
    public class EditSysSortUCL : BaseUC, IBatchEditCommonUCL
    {
        private System.ComponentModel.IContainer components = null;
        private MyLabel myLabel1;
        private MyButton btnSelect;
        private MyTextBox txtNewSort;
        private Common.ICheckProduct checkProduct;
        private SysInfoEnum sysInfo;
        public EditSysSortUCL(SysInfoEnum sysInfo)
        {
            InitializeComponent();
            this.Tag = new Control[] { this.txtNewSort };
            checkProduct = Common.CheckProductFactory.GetCheckProduct(sysInfo);
            this.sysInfo = sysInfo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.btnSelect = new NetShop.Controls.MyButton();
            this.txtNewSort = new NetShop.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(18, 15);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(41, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "新类目";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(492, 10);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(60, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtNewSort
            // 
            this.txtNewSort.Location = new System.Drawing.Point(68, 12);
            this.txtNewSort.Name = "txtNewSort";
            this.txtNewSort.ReadOnly = true;
            this.txtNewSort.ShowWaterMark = false;
            this.txtNewSort.Size = new System.Drawing.Size(418, 21);
            this.txtNewSort.TabIndex = 2;
            this.txtNewSort.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNewSort.WaterMarkText = "";
            // 
            // EditSysSortUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtNewSort);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.myLabel1);
            this.Name = "EditSysSortUCL";
            this.Size = new System.Drawing.Size(571, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region IBatchEditCommonUCL 成员

        public void TrySave(System.Collections.Generic.IList<DataUtil.EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string endName = string.Empty;
            string path = string.Empty;
            // The box is read-only, so its text comes only from btnSelect_Click.
            string sysSortName = this.txtNewSort.Text.Trim();
            string result = string.Empty;
            checkResult = string.Empty; lstCheckFailIds = new List<int>();
            // With nothing chosen, result is set and every entity in the loop is marked failed;
            // the split below still runs on the empty string.
            if (string.IsNullOrEmpty(sysSortName))
            {
                result = "请选择类目";
            }
            // For "A>B>C", LastIndexOf gives 3, so endName is "C"; without any '>', -1 + 1 = 0
            // keeps the whole text.
            endName = sysSortName.Substring(sysSortName.LastIndexOf('>') + 1);
            // A one-level name serves as both name and path.
            if (sysSortName.LastIndexOf('>') < 0)
            {
                path = endName;
            }
            else
            {
                path = sysSortName.Substring(0, sysSortName.LastIndexOf('>') - 1);
            }
            foreach (EntityCustom ec in lstNewBatchEditInfo)
            {
                // On failure, each entity's id is collected and its sysSortName is set to DBNull.
                if (!string.IsNullOrEmpty(result))
                {
                    checkResult = result;
                    lstCheckFailIds.Add(ec.GetInt("id"));
                    ec["sysSortName"] = System.DBNull.Value;//无效
                }
                else
                {
                    ec["sysSortName"] = endName;
                    ec["sysSortPath"] = path;
                    // The id comes from the Tag string set when a category was chosen.
                    ec["sysSortId"] = Renrafen.CommonUtil.DataConvert.ToInt( this.txtNewSort.Tag);
                }
            }
        }

        public void Reset()
        {
            // Only the text is cleared; Tag keeps the last id until the next choice.
            this.txtNewSort.Text = string.Empty;
        }

        #endregion

        private void btnSelect_Click(object sender, EventArgs e)
        {
            ProductCatalogChoose pcc = new ProductCatalogChoose((int)sysInfo);
            if (pcc.ShowDialog() == DialogResult.OK)
            {
                UpdatePrdOrSortDataForm upt = NetShop.Common.UpdatePrdOrSortDataForm.GetSingleInstance();
                upt.DownloadSortProperty(pcc.SortId, (int)sysInfo);
                // The update dialog opens only while the download is still running.
                if (upt.InUpdate)
                {
                    upt.ShowDialog();
                }
                string sql = string.Format("select name from sp_sysSortLog where sortId={0}", pcc.SortId);
                this.txtNewSort.Text = DbUtil.GetStringBySql(sql);
                this.txtNewSort.Tag = pcc.SortId.ToString();
            }
        }
    }
}
