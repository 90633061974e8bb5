/*
 * Edits the remark on one order. When the form loads, the controller fills a remark DTO and a
 * product table for the stored order ID, and AfterLoad copies them into the read-only order
 * fields, the flag radio buttons and the grid. The user picks one of five visible flags and types
 * a remark while a byte count updates below the box. Save turns the checked button into a flag
 * number and validates it with Check. It then sends a DTO through the controller, and AfterCommit
 * either returns OK or shows an error. Clicking a product name opens a product URL built from
 * configuration.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using NetShop.Common;
using NetShop.Controls;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using NetShop.OperateUtil;

namespace NetShop.Client.ObdeVio.Trade.Form
{
    /// <summary>
    /// 订单备注
    /// </summary>
    public partial class QQOrderRemarkForm : NetShop.Client.BaseForm
    {
        /// <summary>
        /// Applied to the grid's row template in AfterLoad; it matches the 40-pixel template height
        /// set in the designer.
        /// </summary>
        private int RowHeight = 40;
        private OrderRemarkController orderRemarkController;

        /// <summary>
        /// Zero means no order, and btnCommit_Click refuses to save in that case.
        /// </summary>
        private int orderId = 0;
        private string detailUrl = string.Empty;
        /// <summary>
        /// Public so the caller can set it before showing the form; it is passed unchanged to the
        /// controller's commit call.
        /// </summary>
        public bool isUpload = false;
        /// <summary>
        /// Filled from the loaded DTO and sent back in the commit DTO, so a save keeps the shop the
        /// order was loaded with.
        /// </summary>
        private int ShopID = 0;//所属店铺

        #region 加载逻辑
        public QQOrderRemarkForm(int orderId, string detailUrl)
            : base()
        {
            // Only stores the arguments; the order data itself is fetched in the Load handler,
            // after the controls exist.
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.detailUrl = detailUrl;
            this.orderId = orderId;
            orderRemarkController = new OrderRemarkController();
        }
        #endregion

        #region 加载之后业务处理逻辑
        public void AfterLoad(OrderRemarkDTO dto,DataTable dt)
        {
            ShopID = dto.ShopID;
            txt_ordercode.Text = dto.OrderCode;
            txt_buyerNick.Text = dto.BuyerNick;
            txt_tradeTime.Text = dto.tradeTime.ToString("yyyy-MM-dd HH:mm:ss").Trim();
            txt_remarkContent.Text = dto.OrderRemark;
            // Flags 1 to 5 select the matching visible button; any other value, including 0,
            // selects the hidden rbt_0, so no visible flag appears chosen and Check will demand
            // one on save.
            switch (dto.OrderRemarkFlag)
            {
                case 1:
                    rbt_check(false, true, false, false, false, false);
                    break;
                case 2:
                    rbt_check(false, false, true, false, false, false);
                    break;
                case 3:
                    rbt_check(false, false, false, true, false, false);
                    break;
                case 4:
                    rbt_check(false, false, false, false, true, false);
                    break;
                case 5:
                    rbt_check(false, false, false, false, false, true);
                    break;
                default:
                    rbt_check(true, false, false, false, false, false);
                    break;
            }

            // Rows bind to the designer columns through their DataPropertyName, such as
            // productName, price, nums, adjustFee and totalPrice.
            dataGridView1.DataSource = dt;
            dataGridView1.RowTemplate.Height = RowHeight;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.ClearSelection();
            // Refreshes the byte count even when the loaded remark equals the current text and no
            // TextChanged event fires.
            getTextCount();
        }
        /// <summary>
        /// When saving is disabled, only the upload message is shown and DialogResult stays unset.
        /// Setting DialogResult closes a modal dialog and returns OK to
        /// the caller.
        /// </summary>
        public void AfterCommit(Exception ex, bool enableSave)
        {
            // A false enableSave from the controller means another task is uploading; the form
            // stays open with the user's input.
            if (!enableSave)
            {
                MessageBox.Show("当前操作已有任务正在上传，请稍后再保存。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (ex == null)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("保存订单备注失败。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        /// <summary>
        /// 根据给定的长和宽创建一个image对象
        /// </summary>
        /// <param name="height">高度</param>
        /// <param name="width">宽度</param>
        /// <returns></returns>
        private static Image GetImage(string path, int height, int width)
        {
            FileStream fs = new FileStream(path, FileMode.Open);
            Image img = Image.FromStream(fs);
            decimal ratio = 1;
            // The image is scaled to fit inside the box with its aspect ratio kept: for a 400x200
            // image and a 100x100 box, imgratio 2 exceeds boxratio 1, so ratio is 100/400 = 0.25
            // and the bitmap is 100x50.
            decimal imgratio = Convert.ToDecimal(Convert.ToDecimal(img.Width) / Convert.ToDecimal(img.Height));
            decimal boxratio = Convert.ToDecimal(Convert.ToDecimal(width) / Convert.ToDecimal(height));

            if (imgratio > boxratio)
            {
                ratio = Convert.ToDecimal(Convert.ToDecimal(width) / Convert.ToDecimal(img.Width));
            }
            else
            {
                ratio = Convert.ToDecimal(Convert.ToDecimal(height) / Convert.ToDecimal(img.Height));
            }

            //按指定大小创建bitmap对象
            Bitmap bmp = new Bitmap((int)(img.Width * ratio), (int)(img.Height * ratio));
            Graphics g = Graphics.FromImage(bmp);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // Draws the image inset by 2 pixels on each side, so the 100x50 bitmap holds it in a
            // 96x46 rectangle.
            g.DrawImage(img, new System.Drawing.Rectangle(2, 2, bmp.Width - 4, bmp.Height - 4));
            g.Dispose();
            fs.Close();

            return bmp;
        }

        #region 界面输入验证
        /// <summary>
        /// 界面输入验证
        /// </summary>
        private bool Check(int flag, ref string msg)
        {
            //备注标记，必选
            if (flag > 0)
            {
                //备注内容，限定长度为125个汉字，250个字节
                int strlen = Encoding.Default.GetBytes(txt_remarkContent.Text.Trim()).Length;
                // Counts bytes of the trimmed text in the system default encoding, not characters;
                // the text box's MaxLength of 250 limits characters only, so this is the check
                // that enforces the byte limit.
                if (strlen > 250)
                {
                    msg = "备注内容不能超过125汉字，250个字节。";
                    return false;
                }

                return true;
            }
            else
            {
                msg = "请选择备注标记。";
                return false;
            }
        }
        #endregion

        #region RadioButton选择
        /// <summary>
        /// Only runs the block for an argument that is true: the chosen button is checked first,
        /// then all six are set from the arguments. If every argument is false, no button changes.
        /// </summary>
        private void rbt_check(bool b_0, bool b_1, bool b_2, bool b_3, bool b_4, bool b_5)
        {
            if (b_0 == true)
            {
                rbt_0.Checked = b_0;
                rbt_1.Checked = b_1;
                rbt_2.Checked = b_2;
                rbt_3.Checked = b_3;
                rbt_4.Checked = b_4;
                rbt_5.Checked = b_5;
            }
            if (b_1 == true)
            {
                rbt_1.Checked = b_1;
                rbt_0.Checked = b_0;
                rbt_2.Checked = b_2;
                rbt_3.Checked = b_3;
                rbt_4.Checked = b_4;
                rbt_5.Checked = b_5;
            }
            if (b_2 == true)
            {
                rbt_2.Checked = b_2;
                rbt_0.Checked = b_0;
                rbt_1.Checked = b_1;
                rbt_3.Checked = b_3;
                rbt_4.Checked = b_4;
                rbt_5.Checked = b_5;
            }
            if (b_3 == true)
            {
                rbt_3.Checked = b_3;
                rbt_0.Checked = b_0;
                rbt_1.Checked = b_1;
                rbt_2.Checked = b_2;
                rbt_4.Checked = b_4;
                rbt_5.Checked = b_5;
            }
            if (b_4 == true)
            {
                rbt_4.Checked = b_4;
                rbt_0.Checked = b_0;
                rbt_1.Checked = b_1;
                rbt_2.Checked = b_2;
                rbt_3.Checked = b_3;
                rbt_5.Checked = b_5;
            }
            if (b_5 == true)
            {
                rbt_5.Checked = b_5;
                rbt_0.Checked = b_0;
                rbt_1.Checked = b_1;
                rbt_2.Checked = b_2;
                rbt_3.Checked = b_3;
                rbt_4.Checked = b_4;
            }
        }
        #endregion

        #region 获取备注字节数，还能输入的字节数
        private void getTextCount()
        {
            string remarkText = txt_remarkContent.Text.Trim();

            int strlen = Encoding.Default.GetBytes(remarkText).Length;

            // The label says characters, but the number shown is the same default-encoding byte
            // count that Check tests against 250.
            lb_message.Text = "您已经输入了 " + strlen.ToString() + " 个字符,总共可以输入250字符。提示：备注内容只能自己看到。";

        }
        private void txt_remarkContent_TextChanged(object sender, EventArgs e)
        {
            getTextCount();
        }
        #endregion

        private void QQOrderRemarkForm_Load(object sender, EventArgs e)
        {
            //订单编号，备注标记，备注内容
            OrderRemarkDTO orderRemarkDTO = new OrderRemarkDTO();
            DataTable data = new DataTable();
            // The controller fills both ref arguments from a DTO that carries only the order ID;
            // AfterLoad then shows them.
            orderRemarkController.OnLoad(new OrderRemarkDTO { OrderID = orderId }, ref orderRemarkDTO, ref data);
            this.AfterLoad(orderRemarkDTO, data);
        }

        #region DataGridView显示数据的超链接
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //当前行的索引
            if (e.RowIndex < 0)
            {
                // 如果不是表内的点击不做处理
                return;
            }
            // The link column is found by its header text, so changing the 商品名称 header in the
            // designer stops links from opening.
            if (dataGridView1.Columns[e.ColumnIndex].HeaderText == "商品名称")
            {
                DataRowView gridRow = dataGridView1.Rows[e.RowIndex].DataBoundItem as DataRowView;
                // Read from the hidden productOnlineKey column of the bound row, not from the
                // visible cell.
                string productOnlineKey = gridRow["productOnlineKey"].ToString();

                string productUrl = SysConfig.GetSysConfig("Url", "ObdeVio", "OrderProductUrl");
                string urlPath = string.Empty;
                if (!string.IsNullOrEmpty(productUrl))
                {
                    // The configured value is a format string, and the key replaces its {0}
                    // placeholder; if the setting is empty, nothing opens.
                    urlPath = string.Format(productUrl, productOnlineKey);
                    CommonMethod.OpenUrlUseDefaultBrowser(urlPath);
                }
            }
        }
        #endregion

        #region 保存/取消 按钮事件
        private void btnCommit_Click(object sender, EventArgs e)
        {
            string msg = null;

            // Radio buttons in one container allow one checked at a time, so at most one test
            // below matches; flag stays 0 when only the hidden rbt_0 is checked or none is.
            int flag = 0;
            if (rbt_0.Checked == true)
                flag = 0;
            if (rbt_1.Checked == true)
                flag = 1;
            if (rbt_2.Checked == true)
                flag = 2;
            if (rbt_3.Checked == true)
                flag = 3;
            if (rbt_4.Checked == true)
                flag = 4;
            if (rbt_5.Checked == true)
                flag = 5;

            if (this.Check(flag, ref msg))//符合条件的提交到数据库
            {
                if (this.orderId != 0)
                {
                    Exception ex = null;
                    bool enableSave = true;
                    // Sends trimmed text, the same trimmed value that Check measured, together
                    // with the shop and detail URL kept from loading.
                    orderRemarkController.OnCommmit(new OrderRemarkDTO { OrderID = this.orderId, DetailUrl = detailUrl, ShopID = ShopID, OrderCode = txt_ordercode.Text.Trim(), OrderRemark = txt_remarkContent.Text.Trim(), OrderRemarkFlag = flag }, isUpload, ref ex, ref enableSave);
                    this.AfterCommit(ex, enableSave);
                }
                else
                {
                    MessageBox.Show("没有选择订单，不能保存备注。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else  //不符合条件的弹出提示
            {
                MessageBox.Show(msg, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a modal caller gets Cancel and nothing is
            // saved.
            this.Close();
        }
        #endregion
    }
}
