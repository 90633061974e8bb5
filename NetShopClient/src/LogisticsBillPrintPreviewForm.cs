/*
 * Courier-bill print preview dialog. The constructor binds the caller's print document to the
 * preview control and stores the page count. Load then fills the page combo with 1..totalCount and
 * syncs the navigation buttons. Each navigation path updates the 1-based curIndex, moves the
 * preview through ChangePage and re-runs ChangeButtonState, which also keeps the combo selection
 * in step. Printing is handed back to the owner form before the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 快递单打印预览类
    /// </summary>
    public class LogisticsBillPrintPreviewForm : BaseForm
    {
        /// <summary>
        /// 当前页索引
        /// </summary>
        private int curIndex;
        /// <summary>
        /// 总页数
        /// </summary>
        private int totalCount;

        /// <summary>
        /// 快递单打印预览类构造
        /// </summary>
        /// <param name="pDoc">打印文档</param>
        /// <param name="totalPage">总页数</param>
        public LogisticsBillPrintPreviewForm(MyPrintDocument pDoc, int totalPage)
        {
            InitializeComponent();

            // 设置图标
            this.Icon = LoginOnLine.GetIcon();

            // Replaces the document created in InitializeComponent with the caller's document, so
            // both fields refer to the same object.
            this.pDoc = pDoc;

            //总页码
            totalCount = totalPage;

            //绑定打印预览界面
            this.printPreDoc.Document = pDoc;

            // Page index is 1-based here; ChangePage converts it to the preview's 0-based
            // StartPage.
            this.curIndex = 1;
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void LogisticsBillPrintPreviewForm_Load(object sender, EventArgs e)
        {
            //放大倍数
            this.printPreDoc.Zoom = 1;
            //从第一页开始显示
            this.printPreDoc.StartPage = 0;
            this.AutoScroll = false; 

            // The designer creates the preview hidden; it becomes visible only after zoom and
            // start page are set.
            this.printPreDoc.Show();

            //总页码
            for (int i = 1; i <= totalCount; i++)
            {
                this.cobPic.Items.Add(i);
            }
            // The handler is attached after the items are filled. The ChangeButtonState call below
            // sets SelectedIndex, which fires it once for page 1.
            this.cobPic.SelectedIndexChanged +=new EventHandler(cobPic_SelectedIndexChanged);

            //初始化页面追踪按钮状态
            this.ChangeButtonState();

        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                Form owner =this.Owner;
                // The owner is identified by its Name string. An owner with any other name prints
                // nothing, but the dialog still closes. A null Owner throws, and the catch shows
                // the error while the dialog stays open.
                if (owner.Name == "LogisticsBillAdvancedPrintForm")
                {
                    ((LogisticsBillAdvancedPrintForm)owner).beginPrintingPage();
                }
                else if(owner.Name == "OrdersPrintForm")
                {
                    ((OrdersPrintForm)(owner)).beginPrintingPage();
                }

                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        #region 页面追踪功能

        /// <summary>
        /// 修改按钮可用状态
        /// </summary>
        private void ChangeButtonState()
        {
            // && binds tighter than ||, so this reads (curIndex == 1 && totalCount == 1) ||
            // totalCount == 0. For example, a single page disables all four buttons.
            if (curIndex == 1 && curIndex == totalCount || totalCount == 0)
            {
                this.btnFirstPic.Enabled = false;
                this.btnPrePic.Enabled = false;

                this.btnNextPic.Enabled = false;
                this.btnLastPic.Enabled = false;
            }
            else if (curIndex == 1 && curIndex < totalCount)
            {
                this.btnFirstPic.Enabled = false;
                this.btnPrePic.Enabled = false;

                this.btnNextPic.Enabled = true;
                this.btnLastPic.Enabled = true;
            }
            else if (curIndex == totalCount && curIndex > 1)
            {
                this.btnFirstPic.Enabled = true;
                this.btnPrePic.Enabled = true;

                this.btnNextPic.Enabled = false;
                this.btnLastPic.Enabled = false;
            }

            // Pages strictly between the first and last enable every button. For example, page 2
            // of 3.
            if (curIndex > 1 && curIndex < totalCount)
            {
                this.btnFirstPic.Enabled = true;
                this.btnPrePic.Enabled = true;

                this.btnNextPic.Enabled = true;
                this.btnLastPic.Enabled = true;
            }


            // Keeps the combo in step with curIndex. Setting SelectedIndex re-enters
            // cobPic_SelectedIndexChanged. The nested pass sets the same index and so raises no
            // further event. The guard skips this when there are no items, for example when
            // totalCount is 0.
            if (cobPic.Items.Count >= curIndex)
            {
                this.cobPic.SelectedIndex = curIndex - 1;
            }

        }

        private void btnFirstPic_Click(object sender, EventArgs e)
        {
            this.curIndex = 1;
            ChangePage(curIndex);
            ChangeButtonState();
        }

        private void btnPrePic_Click(object sender, EventArgs e)
        {
            // ChangeButtonState disables this button on page 1, so the decrement is reached from
            // page 2 or later.
            this.curIndex--;
            if (curIndex > 0 || curIndex <= totalCount)
            {
                ChangePage(curIndex);
                ChangeButtonState();
            }
        }

        private void btnNextPic_Click(object sender, EventArgs e)
        {
            // ChangeButtonState disables this button on the last page, so the increment is reached
            // only before the last page.
            this.curIndex++;
            if (curIndex > 0 || curIndex <= totalCount)
            {
                ChangePage(curIndex);
                ChangeButtonState();
            }
        }

        private void btnLastPic_Click(object sender, EventArgs e)
        {
            this.curIndex = this.totalCount;
            ChangePage(curIndex);
            ChangeButtonState();
        }

        private void cobPic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are the integers 1..totalCount, so the displayed text is the page number
            // itself.
            this.curIndex = int.Parse(this.cobPic.Text);
            ChangePage(curIndex);
            ChangeButtonState();
        }

        private void ChangePage(int page)
        {
            // Converts the 1-based page to the control's 0-based StartPage. For example, page 3
            // gives StartPage 2.
            this.printPreDoc.StartPage = page - 1;
        }


        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogisticsBillPrintPreviewForm));
            this.printPreDoc = new NetShop.Controls.MyPrintPreviewControl();
            this.pDoc = new NetShop.Controls.MyPrintDocument();
            this.lbl2 = new NetShop.Controls.MyLabel();
            this.lbl1 = new NetShop.Controls.MyLabel();
            this.cobPic = new NetShop.Controls.MyComboBox();
            this.btnLastPic = new NetShop.Controls.MyButton();
            this.btnNextPic = new NetShop.Controls.MyButton();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.btnPrePic = new NetShop.Controls.MyButton();
            this.btnFirstPic = new NetShop.Controls.MyButton();
            this.btnPrint = new NetShop.Controls.MyButton();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // printPreDoc
            // 
            this.printPreDoc.AutoZoom = false;
            this.printPreDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreDoc.Location = new System.Drawing.Point(0, 0);
            this.printPreDoc.Name = "printPreDoc";
            this.printPreDoc.Size = new System.Drawing.Size(838, 652);
            this.printPreDoc.TabIndex = 6;
            this.printPreDoc.Visible = false;
            this.printPreDoc.Zoom = 1;
            // 
            // lbl2
            // 
            this.lbl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(716, 11);
            this.lbl2.Name = "lbl2";
            this.lbl2.ShowSuffix = false;
            this.lbl2.Size = new System.Drawing.Size(17, 12);
            this.lbl2.SuffixColor = System.Drawing.Color.Red;
            this.lbl2.SuffixText = "";
            this.lbl2.TabIndex = 9;
            this.lbl2.Text = "张";
            // 
            // lbl1
            // 
            this.lbl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(623, 12);
            this.lbl1.Name = "lbl1";
            this.lbl1.ShowSuffix = false;
            this.lbl1.Size = new System.Drawing.Size(17, 12);
            this.lbl1.SuffixColor = System.Drawing.Color.Red;
            this.lbl1.SuffixText = "";
            this.lbl1.TabIndex = 8;
            this.lbl1.Text = "第";
            // 
            // cobPic
            // 
            this.cobPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cobPic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobPic.FormattingEnabled = true;
            this.cobPic.Location = new System.Drawing.Point(646, 8);
            this.cobPic.Name = "cobPic";
            this.cobPic.Size = new System.Drawing.Size(65, 20);
            this.cobPic.TabIndex = 5;
            // 
            // btnLastPic
            // 
            this.btnLastPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastPic.Location = new System.Drawing.Point(540, 5);
            this.btnLastPic.Name = "btnLastPic";
            this.btnLastPic.Size = new System.Drawing.Size(75, 25);
            this.btnLastPic.TabIndex = 4;
            this.btnLastPic.Text = "最后张";
            this.btnLastPic.UseVisualStyleBackColor = false;
            this.btnLastPic.Click += new System.EventHandler(this.btnLastPic_Click);
            // 
            // btnNextPic
            // 
            this.btnNextPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextPic.Location = new System.Drawing.Point(459, 5);
            this.btnNextPic.Name = "btnNextPic";
            this.btnNextPic.Size = new System.Drawing.Size(75, 25);
            this.btnNextPic.TabIndex = 3;
            this.btnNextPic.Text = "后一张";
            this.btnNextPic.UseVisualStyleBackColor = false;
            this.btnNextPic.Click += new System.EventHandler(this.btnNextPic_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.lbl2);
            this.myPanel1.Controls.Add(this.lbl1);
            this.myPanel1.Controls.Add(this.cobPic);
            this.myPanel1.Controls.Add(this.btnLastPic);
            this.myPanel1.Controls.Add(this.btnNextPic);
            this.myPanel1.Controls.Add(this.btnPrePic);
            this.myPanel1.Controls.Add(this.btnFirstPic);
            this.myPanel1.Controls.Add(this.btnPrint);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel1.Location = new System.Drawing.Point(0, 652);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(838, 44);
            this.myPanel1.TabIndex = 5;
            // 
            // btnPrePic
            // 
            this.btnPrePic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrePic.Location = new System.Drawing.Point(378, 5);
            this.btnPrePic.Name = "btnPrePic";
            this.btnPrePic.Size = new System.Drawing.Size(75, 25);
            this.btnPrePic.TabIndex = 2;
            this.btnPrePic.Text = "前一张";
            this.btnPrePic.UseVisualStyleBackColor = false;
            this.btnPrePic.Click += new System.EventHandler(this.btnPrePic_Click);
            // 
            // btnFirstPic
            // 
            this.btnFirstPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFirstPic.Location = new System.Drawing.Point(297, 5);
            this.btnFirstPic.Name = "btnFirstPic";
            this.btnFirstPic.Size = new System.Drawing.Size(75, 25);
            this.btnFirstPic.TabIndex = 1;
            this.btnFirstPic.Text = "第一张";
            this.btnFirstPic.UseVisualStyleBackColor = false;
            this.btnFirstPic.Click += new System.EventHandler(this.btnFirstPic_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(741, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 25);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // LogisticsBillPrintPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 696);
            this.Controls.Add(this.printPreDoc);
            this.Controls.Add(this.myPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "LogisticsBillPrintPreviewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快递单打印预览";
            this.Load += new System.EventHandler(this.LogisticsBillPrintPreviewForm_Load);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private NetShop.Controls.MyPrintPreviewControl printPreDoc;
        /// <summary>
        /// Overwritten in the constructor by the document passed in.
        /// </summary>
        private NetShop.Controls.MyPrintDocument pDoc;
        private NetShop.Controls.MyLabel lbl2;
        private NetShop.Controls.MyLabel lbl1;
        private NetShop.Controls.MyComboBox cobPic;
        private NetShop.Controls.MyButton btnLastPic;
        private NetShop.Controls.MyButton btnNextPic;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyButton btnPrePic;
        private NetShop.Controls.MyButton btnFirstPic;
        private NetShop.Controls.MyButton btnPrint;

    }
}
