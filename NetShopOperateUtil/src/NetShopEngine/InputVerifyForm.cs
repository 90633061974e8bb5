/*
 * Builds, in code, a fixed-size dialog that shows a verification-code picture gathered by a flow
 * and collects the characters the user types. The picture path is taken relative to the program
 * directory, the same form GatherUtil returns. GetVerifyCode returns the text box content with
 * surrounding spaces removed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 输入验证码：显示流程采集到的验证码图片，由用户输入图片上的字符
    /// </summary>
    public class InputVerifyForm : Form
    {
        private readonly PictureBox picVerify = new PictureBox();
        private readonly TextBox txtVerify = new TextBox();
        private readonly Button btnOk = new Button();

        /// <param name="shop">网店</param>
        /// <param name="fileName">验证码图片（相对程序目录）</param>
        public InputVerifyForm(Entity shop, string fileName)
        {
            // When a shop is given, the shop's name column is appended to the title.
            this.Text = "请输入验证码" + (shop == null ? string.Empty : "-" + shop.GetString("name"));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(260, 130);

            this.picVerify.Location = new Point(12, 12);
            this.picVerify.Size = new Size(236, 50);
            this.picVerify.SizeMode = PictureBoxSizeMode.Zoom;
            string path = Path.Combine(AppConfig.CurrentDomainDirectory, (fileName ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar));
            // A missing picture leaves the picture box empty without raising an error, and the
            // dialog still opens.
            if (File.Exists(path))
            {
                this.picVerify.ImageLocation = path;
            }

            this.txtVerify.Location = new Point(12, 72);
            this.txtVerify.Size = new Size(150, 21);

            this.btnOk.Text = "确定";
            this.btnOk.Location = new Point(172, 70);
            this.btnOk.Size = new Size(76, 24);
            // With DialogResult set, clicking OK closes a dialog shown with ShowDialog and returns
            // OK. AcceptButton makes Enter do the same.
            this.btnOk.DialogResult = DialogResult.OK;

            this.AcceptButton = this.btnOk;
            this.Controls.Add(this.picVerify);
            this.Controls.Add(this.txtVerify);
            this.Controls.Add(this.btnOk);
        }

        /// <summary>
        /// 用户输入的验证码
        /// </summary>
        public string GetVerifyCode()
        {
            return this.txtVerify.Text.Trim();
        }
    }
}
