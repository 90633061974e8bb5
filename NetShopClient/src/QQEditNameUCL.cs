/*
 * A WinForms user control that batch-edits product titles in one of three modes chosen by radio
 * buttons: add a prefix and suffix, find and replace, or replace the whole title. Each radio's Tag
 * holds the controls it enables, and the constructor wires every radio to the shared
 * CheckedChanged and EnabledChanged handlers. TrySave rewrites the "skutitle" of each entity in
 * place according to the checked mode, then validates the result with checkProduct. Titles that
 * fail validation are blanked and their ids are reported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using NetShop.Controls;
using NetShop.Common;
using System.Collections;

namespace NetShop.Client
{
    /// <summary>
    /// 标题名称批量编辑
    /// </summary>
    public class QQEditNameUCL : BaseUC, IBatchEditCommonUCL
    {
        /// <summary>
        /// Created once in the constructor and reused by TrySave for every title it checks.
        /// </summary>
        private CheckProductOfObdeVio checkProduct;
        
        private System.ComponentModel.IContainer components;
        private MyLabel lblSuffix;
        private MyLabel lblPrefix;
        private MyRadioButton rdoAdd;
        private MyRadioButton rdoFindAndReplace;
        private MyRadioButton rdoReplaceAll;
        private MyLabel lblFind;
        private MyLabel lblReplace;
        private MyTextBox txtFind;
        private MyTextBox txtReplace;
        private MyTextBox txtReplaceAll;
        private MyTextBox txtSuffix;
        private MyTextBox txtPrefix;

        public QQEditNameUCL()
        {
            // This must run first, because the Tag assignments below dereference the controls it
            // creates.
            InitializeComponent();
            
            //将控件绑定到radio,控制是否可以编辑
            this.rdoAdd.Tag = new Control[] { this.txtPrefix, this.txtSuffix,this.lblPrefix,this.lblSuffix};
            this.rdoFindAndReplace.Tag = new Control[] { this.txtFind, this.txtReplace,this.lblFind,this.lblReplace };
            // Only the text box is listed here, so this mode toggles no label.
            this.rdoReplaceAll.Tag = new Control[] { this.txtReplaceAll };
            // The handlers are attached after the designer has already checked rdoAdd, so the
            // startup enabled states come from the designer's Enabled=false settings and not from
            // these handlers.
            this.rdoAdd.CheckedChanged += new EventHandler(rdoBtn_CheckedChanged);
            this.rdoAdd.EnabledChanged += new EventHandler(rdoBtn_EnabledChanged);
            this.rdoFindAndReplace.CheckedChanged += new EventHandler(rdoBtn_CheckedChanged);
            this.rdoFindAndReplace.EnabledChanged += new EventHandler(rdoBtn_EnabledChanged);
            this.rdoReplaceAll.CheckedChanged += new EventHandler(rdoBtn_CheckedChanged);
            this.rdoReplaceAll.EnabledChanged += new EventHandler(rdoBtn_EnabledChanged);

            checkProduct = new CheckProductOfObdeVio();
        }
        /// <summary>
        /// 编辑框可用开关
        /// </summary>
        private void rdoBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Tag must hold a Control[]: the as cast gives null for any other Tag, and the foreach
            // over null throws.
            RadioButton rdoBtn = (RadioButton)sender;
            //rdoBtn的checked=false,则置tag里面的所有控件为不可用
            foreach(Control control in rdoBtn.Tag as Control[])
            {
                control.Enabled = rdoBtn.Checked;        
            }   
        }
        private void rdoBtn_EnabledChanged(object sender, EventArgs e)
        {
            RadioButton rdoBtn = (RadioButton)sender;
            //rdoBtn的checked=false,则置tag里面的所有控件为不可用
            foreach (Control control in rdoBtn.Tag as Control[])
            {
                // While the radio is enabled, its controls follow Checked; once the radio is
                // disabled, all its controls are disabled even if it is checked.
                if (rdoBtn.Enabled)
                {
                    control.Enabled = rdoBtn.Checked;
                }
                else if (!rdoBtn.Enabled)
                {
                    control.Enabled = rdoBtn.Enabled;
                }
                
            }   
        }

        #region IBatchEditCommonUCL 成员
        /// <summary>
        /// Entities are changed in place, and checkResult keeps only the message of the last
        /// failure. Example: title "Shoe" with prefix "New " and suffix " X" becomes "New Shoe X".
        /// </summary>
        public void TrySave(IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds)
        {
            string newTitle = string.Empty;
            //返回的错误检查数据
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();
            foreach (var item in lstNewBatchEditInfo)
            {
                newTitle = item.GetString("skutitle");
                // If no branch applies, such as find-and-replace with empty find text, the
                // original title is kept but still validated.
                if (rdoAdd.Checked)//前缀和后缀添加
                {
                    newTitle = txtPrefix.Text + newTitle + txtSuffix.Text;
                }
                else if (rdoFindAndReplace.Checked && txtFind.Text != string.Empty)
                {
                    // Every occurrence is replaced with case-sensitive matching. Example: "Red Red
                    // Hat" with find "Red" and replace "Blue" becomes "Blue Blue Hat".
                    newTitle = newTitle.Replace(txtFind.Text, txtReplace.Text);
                }
                else if (rdoReplaceAll.Checked)//全部替换
                {
                    newTitle = txtReplaceAll.Text;
                }
                
                //名称校验
                string msg = string.Empty;
                msg = checkProduct.CheckSpName(newTitle);
                // A non-empty message means the title failed the check.
                if (!string.IsNullOrEmpty(msg))
                {
                    checkResult = msg;
                    lstCheckFailIds.Add(item.GetInt("id"));
                    // continue skips the assignment below, so a failing entity ends with an empty
                    // title.
                    item["skutitle"] = string.Empty;//检查不通过,则置空
                    continue;
                }
                item["skutitle"] = newTitle;
            }
        }

        /// <summary>
        /// Only the text is cleared; the selected mode and the enabled states stay as they are.
        /// </summary>
        public void Reset()
        {
            txtPrefix.Clear();
            txtSuffix.Clear();
            txtFind.Clear();
            txtReplace.Clear();
            txtReplaceAll.Clear();
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null here, since InitializeComponent never creates the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSuffix = new NetShop.Controls.MyLabel();
            this.lblPrefix = new NetShop.Controls.MyLabel();
            this.rdoAdd = new NetShop.Controls.MyRadioButton();
            this.rdoFindAndReplace = new NetShop.Controls.MyRadioButton();
            this.rdoReplaceAll = new NetShop.Controls.MyRadioButton();
            this.lblFind = new NetShop.Controls.MyLabel();
            this.lblReplace = new NetShop.Controls.MyLabel();
            this.txtFind = new NetShop.Controls.MyTextBox();
            this.txtReplace = new NetShop.Controls.MyTextBox();
            this.txtReplaceAll = new NetShop.Controls.MyTextBox();
            this.txtSuffix = new NetShop.Controls.MyTextBox();
            this.txtPrefix = new NetShop.Controls.MyTextBox();
            this.SuspendLayout();
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Location = new System.Drawing.Point(338, 25);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.ShowSuffix = false;
            this.lblSuffix.Size = new System.Drawing.Size(41, 12);
            this.lblSuffix.SuffixColor = System.Drawing.Color.Red;
            this.lblSuffix.SuffixText = "";
            this.lblSuffix.TabIndex = 30;
            this.lblSuffix.Text = "后缀：";
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Location = new System.Drawing.Point(123, 25);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.ShowSuffix = false;
            this.lblPrefix.Size = new System.Drawing.Size(41, 12);
            this.lblPrefix.SuffixColor = System.Drawing.Color.Red;
            this.lblPrefix.SuffixText = "";
            this.lblPrefix.TabIndex = 29;
            this.lblPrefix.Text = "前缀：";
            // 
            // rdoAdd
            // 
            this.rdoAdd.AutoSize = true;
            this.rdoAdd.Checked = true;
            this.rdoAdd.Location = new System.Drawing.Point(3, 19);
            this.rdoAdd.Name = "rdoAdd";
            this.rdoAdd.Size = new System.Drawing.Size(47, 16);
            this.rdoAdd.TabIndex = 19;
            this.rdoAdd.TabStop = true;
            this.rdoAdd.Text = "增加";
            this.rdoAdd.UseVisualStyleBackColor = true;
            // 
            // rdoFindAndReplace
            // 
            this.rdoFindAndReplace.AutoSize = true;
            this.rdoFindAndReplace.Location = new System.Drawing.Point(3, 54);
            this.rdoFindAndReplace.Name = "rdoFindAndReplace";
            this.rdoFindAndReplace.Size = new System.Drawing.Size(83, 16);
            this.rdoFindAndReplace.TabIndex = 21;
            this.rdoFindAndReplace.TabStop = true;
            this.rdoFindAndReplace.Text = "查找并替换";
            this.rdoFindAndReplace.UseVisualStyleBackColor = true;
            // 
            // rdoReplaceAll
            // 
            this.rdoReplaceAll.AutoSize = true;
            this.rdoReplaceAll.Location = new System.Drawing.Point(3, 89);
            this.rdoReplaceAll.Name = "rdoReplaceAll";
            this.rdoReplaceAll.Size = new System.Drawing.Size(83, 16);
            this.rdoReplaceAll.TabIndex = 20;
            this.rdoReplaceAll.TabStop = true;
            this.rdoReplaceAll.Text = "全部更换为";
            this.rdoReplaceAll.UseVisualStyleBackColor = true;
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Enabled = false;
            this.lblFind.Location = new System.Drawing.Point(123, 56);
            this.lblFind.Name = "lblFind";
            this.lblFind.ShowSuffix = false;
            this.lblFind.Size = new System.Drawing.Size(41, 12);
            this.lblFind.SuffixColor = System.Drawing.Color.Red;
            this.lblFind.SuffixText = "";
            this.lblFind.TabIndex = 27;
            this.lblFind.Text = "查找：";
            // 
            // lblReplace
            // 
            this.lblReplace.AutoSize = true;
            this.lblReplace.Enabled = false;
            this.lblReplace.Location = new System.Drawing.Point(326, 57);
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.ShowSuffix = false;
            this.lblReplace.Size = new System.Drawing.Size(53, 12);
            this.lblReplace.SuffixColor = System.Drawing.Color.Red;
            this.lblReplace.SuffixText = "";
            this.lblReplace.TabIndex = 28;
            this.lblReplace.Text = "替换为：";
            // 
            // txtFind
            // 
            this.txtFind.Enabled = false;
            this.txtFind.Location = new System.Drawing.Point(170, 54);
            this.txtFind.Name = "txtFind";
            this.txtFind.ShowWaterMark = false;
            this.txtFind.Size = new System.Drawing.Size(127, 21);
            this.txtFind.TabIndex = 22;
            this.txtFind.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtFind.WaterMarkText = "";
            // 
            // txtReplace
            // 
            this.txtReplace.Enabled = false;
            this.txtReplace.Location = new System.Drawing.Point(385, 54);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.ShowWaterMark = false;
            this.txtReplace.Size = new System.Drawing.Size(127, 21);
            this.txtReplace.TabIndex = 23;
            this.txtReplace.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtReplace.WaterMarkText = "";
            // 
            // txtReplaceAll
            // 
            this.txtReplaceAll.Enabled = false;
            this.txtReplaceAll.Location = new System.Drawing.Point(98, 88);
            this.txtReplaceAll.Name = "txtReplaceAll";
            this.txtReplaceAll.ShowWaterMark = false;
            this.txtReplaceAll.Size = new System.Drawing.Size(414, 21);
            this.txtReplaceAll.TabIndex = 24;
            this.txtReplaceAll.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtReplaceAll.WaterMarkText = "";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(385, 17);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.ShowWaterMark = false;
            this.txtSuffix.Size = new System.Drawing.Size(127, 21);
            this.txtSuffix.TabIndex = 25;
            this.txtSuffix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSuffix.WaterMarkText = "";
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(170, 17);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.ShowWaterMark = false;
            this.txtPrefix.Size = new System.Drawing.Size(127, 21);
            this.txtPrefix.TabIndex = 26;
            this.txtPrefix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrefix.WaterMarkText = "";
            // 
            // QQEditNameUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSuffix);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.rdoAdd);
            this.Controls.Add(this.rdoFindAndReplace);
            this.Controls.Add(this.rdoReplaceAll);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.lblReplace);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.txtReplace);
            this.Controls.Add(this.txtReplaceAll);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.txtPrefix);
            this.Name = "QQEditNameUCL";
            this.Size = new System.Drawing.Size(547, 153);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
