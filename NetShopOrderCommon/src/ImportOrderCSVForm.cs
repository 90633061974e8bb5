/*
 * Runs a two-step wizard dialog that imports orders from a selected file into a shop. The
 * constructor puts a first step for choosing the file and shop into the panel. btnNext_Click
 * checks payment status, the file and the shop, then swaps in a second step that runs the import.
 * While the import runs, the close button and form closing both go through cancellation.
 * ImportComplete then restores normal closing and records SuccessCount, and after a failure
 * btnPrev rebuilds the first step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    public class ImportOrderCSVForm : Form
    {
        ImportOrderFirstSetpUC firstStep;
        ImportOrderSecondSetpUC secondStep;
        /// <summary>
        /// Set to 1 when the second step is shown and never reset here; the closing prompt checks
        /// it together with secondStep.
        /// </summary>
        int curStep;
        /// <summary>
        /// The shop passed by the caller, used only to seed the first step; the import itself reads
        /// firstStep.shopId.
        /// </summary>
        int shopId;
        private IContainer components;
        private MyButton btnClose;
        private MyButton btnNext;
        private Panel pannelMain;
        private MyButton btnPrev;
        /// <summary>
        /// Set only when the import completes. It stays 0 if the form closes earlier.
        /// </summary>
        public int SuccessCount { get; set; }
        public ImportOrderCSVForm(int shopId)
        {   
            InitializeComponent();
            this.shopId = shopId;
            this.Icon = LoginOnLine.GetIcon();
            IntialUC();
        }

        /// <summary>
        /// Replaces whatever the panel holds with a new first step and wires its selection events
        /// to enable or disable btnNext. The new instance has not raised either event yet, so
        /// btnNext is enabled explicitly.
        /// </summary>
        private void IntialUC()
        { 
            
            firstStep = new ImportOrderFirstSetpUC(shopId);
            firstStep.NoShopsSelected += new EventHandler(firstStep_NoShopsSelected);
            firstStep.SomeShopsSelected += new EventHandler(firstStep_SomeShopsSelected);
            firstStep.Initial(shopId);
            firstStep.Dock = DockStyle.Fill;
            pannelMain.Controls.Clear();
            pannelMain.Controls.Add(firstStep);
            this.btnNext.Visible = true;
            this.btnNext.Enabled = true;
            this.btnClose.Text = "关闭";
        }

        void firstStep_SomeShopsSelected(object sender, EventArgs e)
        {
            this.btnNext.Enabled = true;
        }

        void firstStep_NoShopsSelected(object sender, EventArgs e)
        {
            this.btnNext.Enabled = false;
        }

        /// <summary>
        /// Raised by the second step when the import ends. It rewires btnClose from CancelImport
        /// back to btnClose_Click and drops the closing prompt, so the form then closes without
        /// asking.
        /// </summary>
        void ImportComplete(object sender, ImportCompleteEventArgs e)
        {
            bool isSuccess = e.isSuccess;
            // Going back a step is offered only after a failed import.
            if (!isSuccess)
            {
                this.btnPrev.Visible = true;
                this.btnPrev.Focus();
            }
            this.SuccessCount = e.successCount;
            this.btnClose.Text = e.btnText;
            this.FormClosing -= new FormClosingEventHandler(ImportCsvForm_FormClosing);
            // Once the import has finished, the close button closes the form again instead of
            // cancelling.
            this.btnClose.Click += new EventHandler(btnClose_Click);
            this.btnClose.Click -= new EventHandler(secondStep.CancelImport);
            // Detaches the selection events so the first step still held in the field no longer
            // toggles btnNext.
            this.firstStep.NoShopsSelected -= new EventHandler(firstStep_NoShopsSelected);
            this.firstStep.SomeShopsSelected -= new EventHandler(firstStep_SomeShopsSelected);

        }



        /// <summary>
        /// Attached only by btnNext_Click and removed by ImportComplete, so this runs only between
        /// the start and the end of an import.
        /// </summary>
        private void ImportCsvForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (curStep == 1 && secondStep != null)
            {


                // Only asks while the second step is showing. Yes stops the import and lets the
                // form close. No keeps the form open.
                DialogResult result = MessageBox.Show("订单导入还没有完成，取消导入后，可能会造成数据不一致，仍确定不导入吗？", "提示",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    secondStep.CancelImport(this, new EventArgs());
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            bool hasdeposit = true;
            // No import starts while the charge controller reports that payment is needed.
            hasdeposit = NetShop.OperateUtil.ChargeController.NeedPayIntermediate();           
            if(hasdeposit) return;

            // The designer sets this text and nothing here changes it, so the guard passes on
            // every click.
            if(this.btnNext.Text == "开始导入")
            {

                if (String.IsNullOrEmpty(firstStep.selectedFile))
                {
                    MessageBox.Show("请选择需要导入的文件");
                    return;
                }

                // A shopId of 0 means no shop was picked.
                if (firstStep.shopId == 0)
                {
                    MessageBox.Show("请选择订单导入的网店。");
                    return;
                }
                
	            // Removing the first step from the panel does not dispose it; firstStep still
	            // supplies the shop and file to the second step below.
	            this.pannelMain.Controls.Clear();

                // With btnNext hidden, btnClose is the only button until ImportComplete shows
                // btnPrev after a failure.
                this.btnNext.Visible = false;
	            this.btnClose.Text = "停止导入";

                secondStep = new ImportOrderSecondSetpUC();
                secondStep.ImportComplete += new ImportCompleteEventHandler(ImportComplete);
                secondStep.Dock = DockStyle.Fill;

                this.pannelMain.Controls.Add(secondStep);

                curStep = 1;
                // While importing, the close button stops the import instead of closing the form.
                // Removing CancelImport before adding it keeps a single subscription.
                this.btnClose.Click -= this.btnClose_Click;
	            this.btnClose.Click -= this.secondStep.CancelImport;
	            this.btnClose.Click += this.secondStep.CancelImport;
                // The same remove-then-add pattern keeps the closing prompt from being attached
                // twice when btnPrev leads to a second import.
                this.FormClosing -= new FormClosingEventHandler(ImportCsvForm_FormClosing);
                this.FormClosing += new FormClosingEventHandler(ImportCsvForm_FormClosing);
    			
	            // Called only after ImportComplete and the stop handler are attached, so a
	            // completion raised from inside this call still reaches the form.
	            secondStep.Intial(1,this.firstStep.shopId, firstStep.selectedFile);	

                //记录操作日志
                OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.导入订单, string.Empty);
            }

        }

       

     
        /// <summary>
        /// Attached by the designer, detached while an import runs, and re-attached by
        /// ImportComplete.
        /// </summary>
        void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reachable only after a failed import, because btnPrev is shown nowhere else.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Builds a new first step with fresh event subscriptions.
            IntialUC();
            this.btnNext.Visible = true;
            this.btnPrev.Visible = false;
        }

        /// <summary>
        /// InitializeComponent never assigns components, so only base.Dispose runs here, and it
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnNext starts disabled and btnPrev starts hidden at the same location. IntialUC enables
        /// btnNext, and btnPrev appears only once btnNext has been hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pannelMain = new Panel();
            this.btnNext = new MyButton();
            this.btnClose = new MyButton();
            this.btnPrev = new MyButton();
            this.SuspendLayout();
            // 
            // pannelMain
            // 
            this.pannelMain.Location = new Point(14, 12);
            this.pannelMain.Name = "pannelMain";
            this.pannelMain.Size = new Size(546, 150);
            this.pannelMain.TabIndex = 8;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNext.BackColor = SystemColors.Control;
            this.btnNext.Enabled = false;
            this.btnNext.ForeColor = Color.Black;
            this.btnNext.Location = new Point(395, 172);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "开始导入";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.BackColor = SystemColors.Control;
            this.btnClose.ForeColor = Color.Black;
            this.btnClose.Location = new Point(485, 172);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new Point(395, 172);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(75, 23);
            this.btnPrev.TabIndex = 101;
            this.btnPrev.Text = "返回上一步";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Visible = false;
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            // 
            // ImportOrderCSVForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(574, 209);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.pannelMain);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportOrderCSVForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "导入订单";
            this.ResumeLayout(false);
        }

    }
}
