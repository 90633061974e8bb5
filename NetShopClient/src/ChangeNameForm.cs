/*
 * A modal rename dialog for one product shows the current name read-only and a live byte count of
 * the new one. On commit it trims the new name and validates it locally, asks the controller
 * whether the name is taken, and then saves it through the same controller. The constructor only
 * stores the identifiers and the old name, and the Load handler copies that name into the
 * read-only box. A failed save closes the dialog with Cancel, while a failed check keeps it open
 * and shows the reason.
 */
namespace NetShop.Client
{
    using NetShop.Client.Controller;
    using NetShop.Controls;
    using NetShop.OperateUtil;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class ChangeNameForm : Form
    {
        private IContainer components = null;
        private MyButton btnCancel;
        private MyButton btnCommit;
        private MyLabel lb_message;
        private MyLabel myLabel1;
        private MyLabel myLabel2;
        /// <summary>
        /// The one controller instance is used both for the uniqueness lookup in CheckName and for
        /// the save in the commit handler.
        /// </summary>
        private ChangeNameController presenter = new ChangeNameController();
        private string prd_id;
        private string prd_name;
        private MyTextBox txt_newName;
        private MyTextBox txt_oldName;
        private string id;

        /// <summary>
        /// The three values are only stored here, because the form's controls and events have to
        /// exist first. id and prd_id are passed to the controller unchanged.
        /// </summary>
        public ChangeNameForm(string id, string prd_id, string prd_name)
        {
            this.InitializeComponent();
            base.Icon = LoginOnLine.GetIcon();
            this.id = id;
            this.prd_id = prd_id;
            this.prd_name = prd_name;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            // Trimmed so that leading or trailing spaces neither count toward the length nor make
            // an unchanged name look different.
            string newName = this.txt_newName.Text.ToString().Trim();
            bool succeeded = true;
            string msg = null;
            // CheckName fills msg only on failure, and every failing branch sets it, so the error
            // branch below always has text to show.
            succeeded = this.CheckName(newName, ref msg);
            if (succeeded)
            {
                DataUtil.Entity entity = null;
                succeeded = this.presenter.SaveProductName(this.id, this.prd_id, newName, out entity);
                if (succeeded)
                {
                    MessageBox.Show("商品改名成功。", "成功提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The caller reads the updated entity from Tag. Setting DialogResult closes a
                    // modal dialog, so both outcomes end it, while a failed check leaves it open.
                    base.Tag = entity;
                    base.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("商品改名失败。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    base.DialogResult = DialogResult.Cancel;
                }
            }
            else if (!string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(msg, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure: same as the old name,
        /// then empty, then too long, then too short, then already taken.
        /// </summary>
        private bool CheckName(string newName, ref string msg)
        {
            bool valid = true;
            // An exact, case-sensitive comparison against the name passed in.
            if (this.prd_name == newName)
            {
                msg = "新名称不能与原名称相同  ";
                valid = false;
                return valid;
            }
            if (string.IsNullOrEmpty(newName))
            {
                msg = "新名称不能为空  ";
                valid = false;
                return valid;
            }
            // Encoding.Default is the system ANSI code page, so the limit is in bytes, not
            // characters. On a double-byte code page each Chinese character counts as two bytes,
            // so 30 Chinese characters reach 60 bytes.
            if (Encoding.Default.GetByteCount(newName) > 60)
            {
                msg = "商品名称不能大于30个汉字或60个字节";
                valid = false;
                return valid;
            }
            // On a double-byte code page, one Chinese character is 2 bytes and is rejected, while
            // two are 4 bytes and pass. For ASCII text, "ab" fails and "abc" passes.
            if (Encoding.Default.GetByteCount(newName) < 3)
            {
                msg = "商品名称不能小于2个汉字或3个字节";
                valid = false;
            }
            // The too-short branch does not return by itself, so this guard is what keeps a short
            // name from reaching the server lookup.
            if (!valid)
            {
                return valid;
            }
            // The uniqueness lookup runs only after every local check has passed, and any count
            // above zero is treated as a clash.
            if (this.presenter.CheckName(this.prd_id, newName) > 0)
            {
                msg = "已存在名字为“" + newName + "”的商品";
                valid = false;
            }
            return valid;
        }

        private void ChangeNameForm_Load(object sender, EventArgs e)
        {
            this.txt_oldName.Text = this.prd_name;
        }

        /// <summary>
        /// The label's initial designer text is replaced the first time the user types.
        /// </summary>
        private void txt_newName_TextChanged(object sender, EventArgs e)
        {
            // This counts the untrimmed text, so it can differ from the count used on commit.
            this.lb_message.Text = "你已输入" + Encoding.Default.GetByteCount(this.txt_newName.Text.ToString()) + "个字符,商品名字大于3个字符，小于60字符";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are created and positioned. The TextChanged,
        /// Click and Load handlers are wired here, so none of them fire before this method runs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChangeNameForm));
            this.myLabel1 = new MyLabel();
            this.txt_newName = new MyTextBox();
            this.myLabel2 = new MyLabel();
            this.btnCommit = new MyButton();
            this.btnCancel = new MyButton();
            this.lb_message = new MyLabel();
            this.txt_oldName = new MyTextBox();
            base.SuspendLayout();
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new Point(9, 13);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new Size(41, 12);
            this.myLabel1.SuffixColor = Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "原名称";
            this.txt_newName.Location = new Point(0x3f, 0x2a);
            this.txt_newName.Name = "txt_newName";
            this.txt_newName.Size = new Size(0x1ad, 0x15);
            this.txt_newName.TabIndex = 1;
            this.txt_newName.TextChanged += new EventHandler(this.txt_newName_TextChanged);
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new Point(9, 0x2d);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = true;
            this.myLabel2.Size = new Size(0x2f, 12);
            this.myLabel2.SuffixColor = Color.Red;
            this.myLabel2.SuffixText = "*";
            this.myLabel2.TabIndex = 2;
            this.myLabel2.Text = "新名称*";
            this.btnCommit.Location = new Point(0x150, 0x65);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new Size(0x4b, 0x17);
            this.btnCommit.TabIndex = 3;
            this.btnCommit.Text = "确定";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new EventHandler(this.btnCommit_Click);
            this.btnCancel.Location = new Point(0x1a1, 0x65);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.lb_message.AutoSize = true;
            this.lb_message.ForeColor = Color.Blue;
            this.lb_message.Location = new Point(0x3d, 0x4b);
            this.lb_message.Name = "lb_message";
            this.lb_message.ShowSuffix = false;
            this.lb_message.Size = new Size(0x161, 12);
            this.lb_message.SuffixColor = Color.Red;
            this.lb_message.SuffixText = "";
            this.lb_message.TabIndex = 7;
            this.lb_message.Text = "你已输入0个字符，商品名字大于3个字符，小于60字符(30个汉字)";
            this.txt_oldName.BackColor = Color.White;
            this.txt_oldName.Location = new Point(0x3e, 10);
            this.txt_oldName.Name = "txt_oldName";
            this.txt_oldName.ReadOnly = true;
            this.txt_oldName.Size = new Size(0x1ad, 0x15);
            this.txt_oldName.TabIndex = 8;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1f6, 0x88);
            base.Controls.Add(this.txt_oldName);
            base.Controls.Add(this.lb_message);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnCommit);
            base.Controls.Add(this.myLabel2);
            base.Controls.Add(this.txt_newName);
            base.Controls.Add(this.myLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ChangeNameForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "商品更名";
            base.Load += new EventHandler(this.ChangeNameForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

    }
}
