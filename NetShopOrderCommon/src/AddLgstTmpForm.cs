/*
 * A modal dialog for creating or editing a courier-slip print template, working on the
 * LogisticsTemplateDTO passed into the constructor. When the form loads, it fills the inputs from
 * that DTO and binds the company list from the controller. Pressing OK validates the inputs,
 * checks the name against existing templates, copies a newly chosen background image into the
 * TemplatePhoto folder and writes everything back into the same DTO. For a new template it also
 * builds a default set of 38 label layouts. It then sets DialogResult to OK, so the caller reads
 * its result from the object it passed in. Key handlers keep the size and offset boxes to digits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShopEngine;
using Renrafen.CommonUtil;
using System.Text.RegularExpressions;
using NetShop.Common;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShop.Controls;

namespace NetShop.OrderCommon
{
    public partial class AddLgstTmpForm : Form
    {
        /// <summary>
        /// Supplies the logistics company table and the list of existing templates used for
        /// duplicate-name checks.
        /// </summary>
        private AddLgstTmpController addLgstTmpController = null;


        /// <summary>
        /// Shared with the caller: Initialize reads it, and btnOk_Click overwrites its fields in
        /// place, so the caller sees the edits only through this object.
        /// </summary>
        private LogisticsTemplateDTO logisticsTemplateDTO;


        public AddLgstTmpForm(LogisticsTemplateDTO logisticsTemplateDTO)
        {
            InitializeComponent();
            // The controller is created before Load fires, which is when Initialize first uses it.
            this.Icon = LoginOnLine.GetIcon();
            this.logisticsTemplateDTO = logisticsTemplateDTO;
            addLgstTmpController = new AddLgstTmpController();
        }

        private void AddLgstTmpForm_Load(object sender, EventArgs e)
        {
            coblogisticsName.Enabled = true;
            // A positive LogisticsId marks an existing template; zero means new, which btnOk_Click
            // also uses to decide whether to generate default labels.
            if (this.logisticsTemplateDTO.LogisticsId > 0)
            {
                this.Text = "修改快递单模板";
                coblogisticsName.Enabled = true;
            }
            else
                this.Text = "增加快递单模板";
            // Base templates keep their name, so the name box is locked while size, image, offsets
            // and company stay editable.
            if (logisticsTemplateDTO.IsBase)
                txtTmpName.ReadOnly = true;
            else
                txtTmpName.ReadOnly = false;
            Initialize();
        }


        private void Initialize()
        {
            txtTmpName.Text = logisticsTemplateDTO.LogisticsCode;
            // A width or height that converts to 0 (empty or unparsable) falls back to 230 or 127
            // millimetres, both inside the ranges btnOk_Click accepts.
            if (DataConvert.ToDouble(logisticsTemplateDTO.Width) != 0)
                txtWith.Text = logisticsTemplateDTO.Width;
            else
                txtWith.Text = "230";
            if (DataConvert.ToDouble(logisticsTemplateDTO.Height) != 0)
                txtHeight.Text = logisticsTemplateDTO.Height;
            else
                txtHeight.Text = "127";
            if (!String.IsNullOrEmpty(logisticsTemplateDTO.BackgroundImage))
                txtFilePath1.Text = logisticsTemplateDTO.BackgroundImage;
            else
                txtFilePath1.Text = "";
            txtLeft.Text = logisticsTemplateDTO.LeftOffset.ToString();
            txtTop.Text = logisticsTemplateDTO.TopOffset.ToString();
            // The table must carry "name" and "id" columns. SelectedValue is later parsed as an
            // int from the "id" column.
            DataTable dtLogistics = addLgstTmpController.GetLogisticsCompany();
            if (dtLogistics != null)
            {
                coblogisticsName.DisplayMember = "name";
                coblogisticsName.ValueMember = "id";
                coblogisticsName.DataSource = dtLogistics;
                // With no stored company, a fixed row index is selected. This needs the table to
                // have at least 13 rows.
                if (logisticsTemplateDTO.ShipCompanyId != 0)
                    AppUtil.SelectCobItem(coblogisticsName, logisticsTemplateDTO.ShipCompanyId.ToString());
                else
                    coblogisticsName.SelectedIndex = 12;
            }
        }

        //保存
        private void btnOk_Click(object sender, EventArgs e)
        {


            // The checks run in order, and the first failure shows a message and leaves the dialog
            // open without changing the DTO.
            if (!Validator.RequerdField(txtTmpName.Text.Trim()))
            {
                MessageBox.Show("请填写模板名!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Exception ex = null;
            // Any error from the controller stops the save, so a name is never accepted without
            // being compared to the stored list.
            List<LogisticsTemplateDTO> listLogisticsTmp = addLgstTmpController.GetTmpName(out ex);
            if (ex != null)
            {
                MessageBox.Show("获取模板出错", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            foreach (LogisticsTemplateDTO item in listLogisticsTmp)
            {
                // When editing, the template's own current name is skipped, so it can be saved
                // unchanged. The input is trimmed and both sides are lower-cased, so " SF"
                // collides with an existing "sf".
                if (logisticsTemplateDTO.LogisticsId > 0)
                {
                    if (item.LogisticsCode != logisticsTemplateDTO.LogisticsCode)
                    {
                        if (txtTmpName.Text.Trim().ToLower() == item.LogisticsCode.ToLower())
                        {
                            MessageBox.Show("请检查模板名称(忽略大小写，忽略首尾空格),请勿重名!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
                else
                {
                    if (txtTmpName.Text.Trim().ToLower() == item.LogisticsCode.ToLower())
                    {
                        MessageBox.Show("请检查模板名称(忽略大小写，忽略首尾空格),请勿重名!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

            }
            if (!Validator.RequerdField(txtFilePath1.Text.Trim()))
            {
                MessageBox.Show("请填写快递单背景图!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!Validator.RequerdField(txtWith.Text.Trim()))
            {
                MessageBox.Show("请填写宽度!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!Validator.Numeric(txtWith.Text.Trim()))
            {
                MessageBox.Show("宽度必须填正整数型!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!Validator.Numeric(txtHeight.Text.Trim()))
            {
                MessageBox.Show("高度必须填正整数型!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Width must lie in 140..288 inclusive and height in 80..188. The width and height
            // boxes accept only digits and at most 4 characters.
            if (int.Parse(txtWith.Text.Trim()) > 288 || int.Parse(txtWith.Text.Trim()) < 140)
            {
                MessageBox.Show("请检查宽度，范围要求在200-288之间", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!Validator.RequerdField(txtHeight.Text.Trim()))
            {
                MessageBox.Show("请填写高度!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (int.Parse(txtHeight.Text.Trim()) > 188 || int.Parse(txtHeight.Text.Trim()) < 80)
            {
                MessageBox.Show("请检查宽度，范围要求在100-188之间", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (coblogisticsName.SelectedIndex < 0)
            {
                MessageBox.Show("请选择所属物流公司!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // "-4" passes and "-5" is rejected. Only the top offset has a lower bound here.
            if (DataConvert.ToInt(txtTop.Text) < -4)
            {
                MessageBox.Show("下偏移不能小于-4!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string strImgPath = string.Empty;
            string sDestPath = string.Empty;
            string FatherPath;
            // A path already starting with TemplatePhoto\ is a stored relative path from an
            // earlier save and is reused as is. Any other path is a newly picked file.
            if (txtFilePath1.Text.Trim().StartsWith("TemplatePhoto\\"))
            {
                strImgPath = txtFilePath1.Text.Trim();
            }
            else
            {
                // The new file is copied under the application directory with a generated name
                // that keeps the source extension, for example C:\x\slip.jpg becomes
                // TemplatePhoto\<new name>.jpg. Only the relative part is stored in the DTO.
                FatherPath = AppConfig.CurrentDomainDirectory;
                strImgPath = "TemplatePhoto\\";

                FileUtil.CreatDir(FatherPath + strImgPath);
                strImgPath = strImgPath + FileUtil.GetNewFileName() + "." + FileUtil.GetFileExt(txtFilePath1.Text.Trim());
                sDestPath = FatherPath + strImgPath;
                File.Copy(txtFilePath1.Text.Trim(), sDestPath);
            }

            logisticsTemplateDTO.LogisticsCode = txtTmpName.Text.Trim();
            logisticsTemplateDTO.BackgroundImage = strImgPath;
            logisticsTemplateDTO.Width = txtWith.Text.Trim();
            logisticsTemplateDTO.Height = txtHeight.Text.Trim();
            logisticsTemplateDTO.ShipCompanyId = int.Parse(coblogisticsName.SelectedValue.ToString());
            if (string.IsNullOrEmpty(txtLeft.Text))
                logisticsTemplateDTO.LeftOffset = 0;
            else
                logisticsTemplateDTO.LeftOffset = DataConvert.ToDouble(txtLeft.Text);
            if (string.IsNullOrEmpty(txtTop.Text))
                logisticsTemplateDTO.TopOffset = 0;
            else
                logisticsTemplateDTO.TopOffset = DataConvert.ToDouble(txtTop.Text);
            logisticsTemplateDTO.Show = true;
            // Labels are generated only for new templates, so edits keep whatever label list the
            // DTO already holds.
            if (logisticsTemplateDTO.LogisticsId == 0)
            {
                CreateLogisticsTemplateLables();
            }

            // Setting DialogResult closes the modal dialog and signals the caller to persist the
            // updated DTO.
            this.DialogResult = DialogResult.OK;

        }

        //创建模板对应的快递单数据
        private void CreateLogisticsTemplateLables()
        {
            // Builds 38 labels laid out in rows at y = 4, 45, 96, 143, 190 and 237. Each label is
            // 114 wide with a 15 gap, so column n sits at x = 4 + 129*n. For example, i = 3 gives
            // x = 262.
            List<LablesDTO> listLayout = new List<LablesDTO>();
            // Every label starts from the same defaults (SimSun 11, charset 134, black, 114x27,
            // shown). The branches below change only the position, name, visibility and sometimes
            // the size.
            for (int i = 1; i <= 38; i++)
            {
                int locationX = 0;
                LablesDTO lblDto = new LablesDTO();
                lblDto.FontBold = false;
                lblDto.FontCharset = "134";
                lblDto.FontColorRGB = "0,0,0";
                lblDto.FontHeight = "11";
                lblDto.FontItalic = false;
                lblDto.FontName = "宋体";
                lblDto.FontStrikeout = false;
                lblDto.FontUnderLine = false;
                lblDto.Show = true;
                lblDto.LabelSize = "114, 27";
                lblDto.IsBase = false;
                lblDto.Del = 0;
                lblDto.PrototypeId = 0;
                if (i == 1)
                {
                    lblDto.Location = "4,4";
                    lblDto.Name = "发货日期";
                }
                else if (i > 1 && i < 7)
                {
                    locationX = 4 + 114 * (i - 1) + 15 * (i - 1);
                    lblDto.Location = locationX + ",4";
                    switch (i)
                    {
                        case 2: lblDto.Name = "发货地址"; break;
                        case 3: lblDto.Name = "始发城市"; break;
                        case 4: lblDto.Name = "发货人公司名称"; break;
                        case 5: lblDto.Name = "发货人手机"; break;
                        case 6: lblDto.Name = "发货人"; break;
                    }
                }
                else if (i == 7)
                {
                    lblDto.Location = "4,45";
                    lblDto.Name = "发货人邮编";
                }
                else if (i > 7 && i < 13)
                {
                    locationX = 4 + 114 * (i - 7) + 15 * (i - 7);
                    lblDto.Location = locationX + ",45";
                    // The three seller custom fields (i = 10..12) are created hidden.
                    if (i > 9 && i < 13)
                        lblDto.Show = false;
                    switch (i)
                    {
                        case 8: lblDto.Name = "发货人签名"; break;
                        case 9: lblDto.Name = "发货人电话"; break;
                        case 10: lblDto.Name = "卖家自定义1"; break;
                        case 11: lblDto.Name = "卖家自定义2"; break;
                        case 12: lblDto.Name = "卖家自定义3"; break;

                    }
                }
                else if (i == 13)
                {
                    lblDto.Location = "4,96";
                    lblDto.Name = "收货人地址";
                }
                else if (i > 13 && i < 19)
                {
                    locationX = 4 + 114 * (i - 13) + 15 * (i - 13);
                    lblDto.Location = locationX + ",96";
                    switch (i)
                    {
                        case 14: lblDto.Name = "所在城市"; break;
                        case 15: lblDto.Name = "收货人单位名称"; break;
                        case 16: lblDto.Name = "收货人手机"; break;
                        case 17: lblDto.Name = "收货人名称"; break;
                        case 18: lblDto.Name = "收货人邮编"; break;
                    }
                }
                else if (i == 19)
                {
                    lblDto.Location = "4,143";
                    lblDto.Name = "收货人电话";
                }
                else if (i > 19 && i < 24)
                {
                    locationX = 4 + 114 * (i - 19) + 15 * (i - 19);
                    lblDto.Location = locationX + ",143";
                    if (i > 20 && i < 24)
                        lblDto.Show = false;
                    switch (i)
                    {
                        case 20: lblDto.Name = "买家账号"; break;
                        case 21: lblDto.Name = "买家自定义1"; break;
                        case 22: lblDto.Name = "买家自定义2"; break;
                        case 23: lblDto.Name = "买家自定义3"; break;
                    }
                }
                else if (i > 22 && i < 27)
                {
                    locationX = 4 + 114 * (i-23) + 15 * (i-23);
                    lblDto.Location = locationX + ",190";
                    if (i > 23 && i < 27)
                        lblDto.Show = false;
                    switch (i)
                    {
                        case 24: lblDto.Name = "直接打印1"; break;
                        case 25: lblDto.Name = "直接打印2"; break;
                        case 26: lblDto.Name = "直接打印3"; break;
                    }
                }
                else if (i >= 27 && i <= 31)
                {
                    // The five goods fields (i = 27..31) all sit hidden at 4,237, the same spot as
                    // the visible combined goods field created at i = 36.
                    switch (i)
                    {
                        case 27: lblDto.Name = "商品名称"; break;
                        case 28: lblDto.Name = "商品简称"; break;
                        case 29: lblDto.Name = "销售属性（仅显示值）"; break;
                        case 30: lblDto.Name = "数量/总计"; break;
                        case 31: lblDto.Name = "商家编码"; break;

                    }
                    lblDto.Show = false;
                    lblDto.Location = "4,237";
                }
                else if (i >= 32 && i <= 35)
                {
                    locationX = 4 + 114 * (i - 31) + 15 * (i - 31);
                    lblDto.Location = locationX + ",237";
                    lblDto.Show = false;
                    switch (i)
                    {
                        case 32: lblDto.Name = "便签"; break;
                        case 33: lblDto.Name = "买家留言"; break;
                        case 34: lblDto.Name = "卖家留言"; break;
                        case 35: lblDto.Name = "订单编号"; break;
                    }
                }
                else if (i == 36)
                {
                    lblDto.Name = "商品信息";
                    lblDto.Show = true;
                    lblDto.Location = "4,237";
                }
                else if (i == 37)
                {
                    lblDto.Show = false;
                    // i = 37 lands at x = 4 + 114 + 15 = 133 on the y = 96 row, with a smaller
                    // fractional size than the other labels.
                    locationX = 4 + 114 * (i - 36) + 15 * (i - 36);
                    lblDto.Name = "所在省";
                    lblDto.Location = locationX + ",96";
                    lblDto.LabelSize = "26.1938,4.2875";
                }
                else if (i == 38)
                {
                    lblDto.Show = false;
                    // i = 38 works out to 4 + 114*1 + 15*2 = 148, also on the y = 96 row.
                    locationX = 4 + 114 * (i - 37) + 15 * (i - 36);
                    lblDto.Name = "所在地区(县)";
                    lblDto.Location = locationX + ",96";
                    lblDto.LabelSize = "28.1938,4.2875";
                }
                listLayout.Add(lblDto);
            }
            // Replaces any existing label list on the DTO with the generated 38 entries.
            logisticsTemplateDTO.ListLabels = listLayout;
        }


        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close here leaves DialogResult unset, and the DTO edits made by btnOk_Click happen
            // only on a successful save.
            this.Close();
        }

        //检查图片文件是否超过指定大小
        public void ValidatePhotoSize(string fullPath)
        {
            FileInfo file = new FileInfo(fullPath);
            long maxSize;
            // The configured ImgSize is multiplied by 1024 before it is compared, so it is read as
            // kilobytes. The fallback 120*1024 is multiplied again, giving 125,829,120 bytes.
            if (!long.TryParse(AppConfig.GetConfig("AppConfig", "Basic", "ImgSize"), out maxSize))
                maxSize = 120 * 1024;
            if (file.Length > maxSize * 1024)
            {
                MessageBox.Show("图片文件超过指定大小", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After telling the user, it throws so the calling code stops its current step.
                throw new Exception("图片文件超过指定大小");

            }
        }


        //选择文件按钮
        private void btnBrowers_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog pFileDialog = new OpenFileDialog();
                // Only .jpg files are offered, and FileUtil.IsImage is checked as well before the
                // path is accepted.
                pFileDialog.Filter = "JPG图片(*.jpg)|*.jpg";
                if (pFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string selectFilePath = pFileDialog.FileName;
                    if (!String.IsNullOrEmpty(selectFilePath))
                    {
                        if (
                            FileUtil.IsImage(selectFilePath))
                        {
                            // The path is written only when the event came from btnBrowers, which
                            // is the only control wired to this handler.
                            if (sender.Equals(btnBrowers))
                            {
                                this.txtFilePath1.Text = selectFilePath;
                            }
                        }
                        else
                        {
                            MessageBox.Show("请选择格式正确的图片文件", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            catch (BaseException bex)
            {
                MessageBox.Show(bex.Message);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "选择快递单背景图时出现异常");
            }
        }

        /// <summary>
        /// 处理用户输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWith_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The pattern is tested against the single typed character, not the whole text, so any
            // non-digit other than backspace is dropped by setting Handled.
            if (!Regex.Match(e.KeyChar.ToString(), @"^[0-9]*$").Success && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 处理用户输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Regex.Match(e.KeyChar.ToString(), @"^[0-9]*$").Success && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selecting the whole text on mouse-up makes the next keystrokes replace the value instead
        /// of adding to it. The left-offset box is also wired here.
        /// </summary>
        private void txtWith_MouseUp(object sender, MouseEventArgs e)
        {
            this.txtWith.SelectAll();
        }

        /// <summary>
        /// The top-offset box is wired to this handler too, but it selects the height box's text.
        /// </summary>
        private void txtHeight_MouseUp(object sender, MouseEventArgs e)
        {
            this.txtHeight.SelectAll();
        }

        private void txtLeft_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only one character is tested at a time, so '-' is accepted anywhere and as often as
            // typed, while '.' is rejected even though the boxes start as "0.0".
            if (!Regex.Match(e.KeyChar.ToString(), @"^[-]{0,1}[0-9]*$").Success && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
    }
}
