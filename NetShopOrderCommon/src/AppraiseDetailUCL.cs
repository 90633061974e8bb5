/*
 * Shows and collects the appraisal for one order line. The constructor reads the product and line
 * ids from the entity, and Load then calls the controller three times in order. First it loads the
 * photo. Next, Initial builds the reason check boxes and stores each level's code in its radio
 * button's Tag. Last, the saved appraisal is matched against those Tags. CheckDTO validates the
 * text against the checked radio's caption and joins the chosen reasons into the shared dto, and
 * GetDetailDTO fills the rest of dto and returns it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShopEngine;

namespace NetShop.OrderCommon
{
    public partial class AppraiseDetailUCL : UserControl
    {

        /// <summary>
        /// This is one shared instance. OnLoad may replace it by ref, CheckDTO writes
        /// BadAppraiseReason into it, and GetDetailDTO fills the other fields and returns it.
        /// </summary>
        private AppraiseDetailDTO dto;

        AppraiseDetailController Controller;
        RadioButton rdoAppraiseLevel;
        string productName = "";
        int productID;
        int orderProductID;
        /// <summary>
        /// After CheckDTO this holds the checked radio's caption, but after GetDetailDTO it holds
        /// that radio's Tag code. If no radio is checked, the earlier value stays.
        /// </summary>
        string appraiseLevel = "";
        int sysId;

        public AppraiseDetailUCL(Entity entity, int sysid)
        {
            InitializeComponent();
            sysId = sysid;
            // InitializeComponent has already run, so the child controls exist even when a null
            // entity throws here.
            if (entity == null)
            {
                throw new Exception("请传入正确的参数");
            }
            productID = entity.GetInt("productId");
            orderProductID = entity.GetInt("id");
            productName = entity.GetString("productName");
            Controller = new AppraiseDetailController();
            // Checking rdoGood raises the shared handler, which hides the reason panel and the
            // title before Load runs.
            rdoGood.Checked = true;
            labelTitle.Visible = false;
            dto = new AppraiseDetailDTO();
        }


        private void AppraiseDetailUCL_Load(object sender, EventArgs e)
        {
            #region 加载产品图片

            AppraiseDetailDTO photoDTO = new AppraiseDetailDTO();
            Exception photoEx = null;
            // The photo is looked up by the order line id only, and any failure is reported
            // through photoEx.
            Controller.OnLoadPhoto(new AppraiseDetailDTO() { orderProductID = orderProductID }, ref photoDTO, ref photoEx);
            AfterLoadPhoto(photoDTO, photoEx);

            #endregion

            #region 加载评价等级和差评原因

            photoDTO = new AppraiseDetailDTO();
            photoEx = null;
            DataTable dtAppraise = new DataTable();
            DataTable dtAppraiseLevel = new DataTable();
            // OnLoad fills both tables and may replace dto by ref, and photoEx is reset beforehand
            // so an earlier photo error is not reported again.
            Controller.OnLoad(sysId, ref dtAppraise, ref dtAppraiseLevel, ref dto, ref photoEx);
            // Initial gets the newly created photoDTO, not the dto from OnLoad, so the saved level
            // and reasons are applied by the next step instead.
            this.Initial(dtAppraise, dtAppraiseLevel, photoDTO, photoEx);

            #endregion

            #region 加载评价内容和评价等级

            photoDTO = new AppraiseDetailDTO();
            photoEx = null;
            // This must run after Initial, because the saved level is matched against the Tags
            // that Initial sets on the radio buttons.
            Controller.OnLoadAppraiseProduct(new AppraiseDetailDTO() { orderProductID = orderProductID }, ref photoDTO, ref photoEx);
            AfterLoadAppraiseProduct(photoDTO, photoEx);

            #endregion

            groupBox1.Text = productName;
        }


        public bool CheckDTO()
        {
            // Only the checked radio button sets appraiseLevel, and its caption is used here, not
            // its Tag code.
            foreach (Control rdo in paneappraiseLevel.Controls)
            {
                if (rdo is RadioButton && (rdo as RadioButton).Checked)
                {
                    appraiseLevel = (rdo as RadioButton).Text;
                }
            }

            // A caption other than the three listed matches no case and falls through to the final
            // return true.
            switch (appraiseLevel)
            {
                case "好评":
                    {
                        // A good appraisal may have empty content; only the limit of 120
                        // characters after trimming applies.
                        if (txtContent.Text.Trim().Length > 120)
                        {
                            MessageBox.Show("评价内容最多只能填写120个字", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                case "中评":
                    {
                        if (txtContent.Text.Trim() == "")
                        {
                            MessageBox.Show("请填写评价内容!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        if (txtContent.Text.Trim().Length > 120)
                        {
                            MessageBox.Show("评价内容最多只能填写120个字", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        // The empty check comes first, so this catches 1 to 9 characters. For
                        // example, a trimmed text of 5 characters fails here.
                        if (txtContent.Text.Trim().Length < 10)
                        {
                            MessageBox.Show("评价内容不能少于10个字", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        return true;
                    }
                case "差评":
                    {
                        IList<string> reasons = this.GetSelectedBadReason();
                        // One or two reasons are allowed. For sysId 1 the reason panel is hidden, so
                        // no reason is required there.
                        if (sysId != (int)SysInfoEnum.Taobao && reasons.Count <= 0)
                        {
                            MessageBox.Show("请选择差评原因！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        // This limit applies on every platform, Taobao included.
                        if (reasons.Count > 2)
                        {
                            MessageBox.Show("选择的差评原因不能超过2个！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        if (txtContent.Text.Trim() == "")
                        {
                            MessageBox.Show("请填写评价内容！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        if (txtContent.Text.Trim().Length > 120)
                        {
                            MessageBox.Show("评价内容最多只能填写120个字", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        if (txtContent.Text.Trim().Length < 10)
                        {
                            MessageBox.Show("评价内容不能少于10个字", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }

                        // The reason codes are joined with '|' in panel order. For example, the
                        // codes "3" and "7" become "3|7", and no reasons give "".
                        string strBadReason = "";
                        for (int i = 0; i < reasons.Count; i++)
                        {
                            if (i == 0)
                            {
                                strBadReason = reasons[i];
                            }
                            else
                            {
                                strBadReason = strBadReason + "|" + reasons[i];
                            }
                        }
                        // Only a bad appraisal writes BadAppraiseReason. For good or middle, dto
                        // keeps whatever value it already had.
                        dto.BadAppraiseReason = strBadReason;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Call this after CheckDTO has returned true. It relies on Initial having put the level
        /// code in each radio's Tag.
        /// </summary>
        public AppraiseDetailDTO GetDetailDTO()
        {
            foreach (Control rdo in paneappraiseLevel.Controls)
            {
                if (rdo is RadioButton && (rdo as RadioButton).Checked)
                {
                    appraiseLevel = (rdo as RadioButton).Tag.ToString();
                }
            }
            dto.AppraiseLevel = appraiseLevel;
            dto.AppraiseContent = txtContent.Text.Trim();
            dto.ProductName = productName;
            dto.ProductID = productID;
            dto.orderProductID = orderProductID;
            return dto;
        }

        private void rdoGood_CheckedChanged(object sender, EventArgs e)
        {

            // Checking a radio in the panel unchecks the previous one, so this runs twice for each
            // switch; the unchecked call returns at once.
            rdoAppraiseLevel = sender as RadioButton;
            if (!rdoAppraiseLevel.Checked)
            {
                return;
            }
            switch (rdoAppraiseLevel.Text)
            {
                case "好评":
                    // The reason label and lb2 are left as they were; only the reason panel, lb3
                    // and the title are hidden.
                    lb3.Visible = false;
                    panelBadReason.Visible = false;
                    labelTitle.Visible = false;
                    break;

                case "中评":
                    lb3.Visible = true;
                    panelBadReason.Visible = false;
                    labelTitle.Visible = true;
                    labelTitle.Text = "请您在作出中评前，先与买家进行沟通。并在评价内容中说明真实的原因。";
                    break;

                case "差评":
                    // On other platforms the reason panel and its label keep their current
                    // visibility.
                    if (sysId == (int)SysInfoEnum.Taobao)
                    {
                        lbAppraiseReason.Visible = false;
                        panelBadReason.Visible = false;
                    }
                    else if (sysId == (int)SysInfoEnum.Ralsavel)
                    {
                        lb2.Visible = true;
                        lbAppraiseReason.Visible = true;
                        panelBadReason.Visible = true;
                    }
                    lb3.Visible = true;
                    labelTitle.Visible = true;

                    labelTitle.Text = "您在作出差评前，先与买家进行沟通。请认真选择真实的差评原因，并填写评价内容。";

                    break;

            }

        }
        /// <summary>
        /// 初始化差评原因
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dto"></param>
        private void InitialBadAppraiseReason(DataTable dt, AppraiseDetailDTO dto)
        {
            // With a null table the existing check boxes are kept.
            if (dt == null)
            {
                return;
            }
            // Clearing first lets a repeated call rebuild the boxes without duplicates.
            panelBadReason.Controls.Clear();

            CheckBox chkNew = null;
            CheckBox chkOld = null;

            foreach (DataRow da in dt.Rows)
            {
                chkNew = new CheckBox();
                chkNew.AutoSize = true;
                chkNew.Text = da["enumItemName"].ToString().Trim();
                // The Tag stores the reason code, which GetSelectedBadReason returns and
                // AfterLoadAppraiseProduct matches.
                string value = da["value"].ToString();

                chkNew.Tag = value;

                panelBadReason.Controls.Add(chkNew);
                chkNew.Top = 0;
                if (chkOld == null)
                {
                    chkNew.Left = 0;
                }
                else
                {
                    // The boxes are laid out left to right with a 5 pixel gap. For example, a
                    // previous box at Left 0 with Width 60 puts this one at Left 65.
                    chkNew.Left = chkOld.Left + chkOld.Width + 5;
                }
                // IndexOf is a substring test, so with a stored reason of "12" a row whose value
                // is "1" is also checked.
                if (dto.BadAppraiseReason != null && dto.BadAppraiseReason.IndexOf(value) >= 0)
                {
                    chkNew.Checked = true;
                }
                chkOld = chkNew;
            }
        }

        /// <summary>
        /// 选中的差评原因
        /// </summary>
        /// <returns></returns>
        private IList<string> GetSelectedBadReason()
        {
            // The codes come from each checked box's Tag in panel order. With none checked, the
            // list is empty.
            IList<string> list = new List<string>();
            for (int i = 0; i < panelBadReason.Controls.Count; i++)
            {
                CheckBox reasonBox = panelBadReason.Controls[i] as CheckBox;
                if (reasonBox != null && reasonBox.Checked)
                {
                    list.Add(reasonBox.Tag.ToString());
                }
            }
            return list;
        }

        /// <summary>
        /// 读取产品图片后操作
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="ex"></param>
        private void AfterLoadPhoto(AppraiseDetailDTO dto, Exception ex)
        {
            if (ex == null)
            {
                // The picture box loads the image from this path or URL; the call only assigns the
                // location.
                picImg.ImageLocation = dto.ProductPhoto;
            }
            else
            {
                MessageBox.Show("获取图片失败。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// 读取产品评价后操作
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="ex"></param>
        private void AfterLoadAppraiseProduct(AppraiseDetailDTO dto, Exception ex)
        {
            if (ex == null)
            {
                // Assigning the content happens whether or not a level was saved.
                txtContent.Text = dto.AppraiseContent;
                if (dto.AppraiseLevel != null)
                {
                    // Matching uses the trimmed Tag. Checking a radio raises the shared handler,
                    // so the reason panel and title follow the saved level.
                    if (rdoGood.Tag != null && rdoGood.Tag.ToString().Trim() == dto.AppraiseLevel)
                    {
                        rdoGood.Checked = true;
                    }
                    if (rdoMiddle.Tag != null && rdoMiddle.Tag.ToString().Trim() == dto.AppraiseLevel)
                    {
                        rdoMiddle.Checked = true;
                    }
                    if (rdoBad.Tag != null && rdoBad.Tag.ToString().Trim() == dto.AppraiseLevel)
                    {
                        rdoBad.Checked = true;
                    }
                }
                if (dto.BadAppraiseReason != null)
                {
                    // The stored reasons are split on '|', the separator that CheckDTO writes.
                    // Each part is matched exactly against a box's trimmed Tag, and only the first
                    // matching box is checked.
                    string[] reasons = dto.BadAppraiseReason.Split('|');
                    foreach (string item in reasons)
                    {
                        for (int i = 0; i < panelBadReason.Controls.Count; i++)
                        {
                            CheckBox reasonBox = panelBadReason.Controls[i] as CheckBox;
                            if (reasonBox != null && reasonBox.Tag != null && reasonBox.Tag.ToString().Trim() == item)
                            {
                                reasonBox.Checked = true;
                                break;
                            }
                        }
                    }

                }

            }
            else
            {
                MessageBox.Show("加载评价信息出错。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// 初始化差评原因，评价等级
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dtAppraiseLevel"></param>
        /// <param name="dto"></param>
        /// <param name="ex"></param>
        public void Initial(DataTable dt, DataTable dtAppraiseLevel, AppraiseDetailDTO dto, Exception ex)
        {
            if (ex == null)
            {
                #region 初始化差评原因

                InitialBadAppraiseReason(dt, dto);

                #endregion

                #region 初始化评价等级

                // The level codes are found by caption. For example, a row with enumItemName "中评"
                // and value "2" sets rdoMiddle.Tag to "2".
                foreach (DataRow da in dtAppraiseLevel.Rows)
                {
                    if (da["enumItemName"].ToString() == "好评")
                    {
                        rdoGood.Tag = da["value"].ToString();
                    }

                    if (da["enumItemName"].ToString() == "中评")
                    {
                        rdoMiddle.Tag = da["value"].ToString();
                    }
                    if (da["enumItemName"].ToString() == "差评")
                    {
                        rdoBad.Tag = da["value"].ToString();
                    }
                }
                // A null level defaults to good. A level that matches no Tag leaves the current
                // selection unchanged.
                if (dto.AppraiseLevel == null || dto.AppraiseLevel == rdoGood.Tag.ToString())
                {
                    rdoGood.Checked = true;
                    return;
                }
                if (dto.AppraiseLevel == rdoMiddle.Tag.ToString())
                {
                    rdoMiddle.Checked = true;
                    return;
                }
                if (dto.AppraiseLevel == rdoBad.Tag.ToString())
                {
                    rdoBad.Checked = true;
                    return;
                }

                #endregion
            }
            else
            {
                // On a load error no reason boxes are built and no level Tags are set.
                MessageBox.Show("投诉原因加载出错。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
