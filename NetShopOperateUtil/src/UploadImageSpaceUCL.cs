/*
 * User control with two linked drop-downs: the picture space and the category inside it.
 * SetImageSpaceAndSort fills the space list for a shop and selects saved values. Every change of
 * space, from that call or from the user, rebinds the category list through BindImageSort and then
 * raises MessageRunSend with the matching PhotoSpaceTypeEnum. BindImageSort reads categories with
 * the shop id stored by SetImageSpaceAndSort, so that call must come first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataUtil;
using NetShop.OperateUtil.Zenlelia;
using Open.Zenlelia;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 选择图片存放的空间与分类。空间的值即用户配置 PictureMove/pictureSpace：
    /// 1 甩手掌柜图片空间，2 淘宝图片空间，3 拍拍图片空间，4 又拍图片空间，5 招财猫图片空间；
    /// 分类的值即 PictureMove/StoreSort（淘宝、拍拍的分类取自下载到 sys_pictureCategory 的分类）。
    /// </summary>
    public class UploadImageSpaceUCL : UserControl
    {
        /// <summary>
        /// Subscribers receive the space as a PhotoSpaceTypeEnum, not as the combo's string value.
        /// </summary>
        public delegate void MessageEventHandler(PhotoSpaceTypeEnum msg);

        /// <summary>
        /// 选中的图片空间改变
        /// </summary>
        public event MessageEventHandler MessageRunSend;

        public ComboBox cmbImageSpace;
        public ComboBox cmbImageSort;
        private Label lblImageSpace;
        private Label lblImageSort;

        private int shopId;

        public UploadImageSpaceUCL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按网店列出可用的图片空间，并选中给定的空间与分类
        /// </summary>
        public void SetImageSpaceAndSort(int shopId, string imageSpace, string imageSort, bool spaceEnabled, bool sortEnabled)
        {
            this.shopId = shopId;
            // The handler is detached while the list is rebound, so setting DataSource and
            // SelectedValue does not rebind categories or raise the event before the saved
            // category is applied. Removing it before adding it back also keeps repeated calls
            // from subscribing twice.
            cmbImageSpace.SelectedIndexChanged -= new EventHandler(cmbImageSpace_SelectedIndexChanged);

            List<Bean> spaces = new List<Bean>();
            spaces.Add(new Bean("甩手掌柜图片空间", "1"));
            Entity shop = new Entity("sys_shop").FindByKey(shopId);
            // A missing shop reads as sysId 0, which offers only spaces 1, 4 and 5.
            int sysId = shop == null ? 0 : shop.GetInt("sysId");
            if (sysId == (int)SysInfoEnum.Taobao)
            {
                spaces.Add(new Bean("淘宝图片空间", "2"));
            }
            else if (sysId == (int)SysInfoEnum.Ralsavel)
            {
                spaces.Add(new Bean("拍拍图片空间", "3"));
            }
            spaces.Add(new Bean("又拍图片空间", "4"));
            spaces.Add(new Bean("招财猫图片空间", "5"));
            cmbImageSpace.DataSource = spaces;
            cmbImageSpace.DisplayMember = "Name";
            cmbImageSpace.ValueMember = "Value";
            cmbImageSpace.SelectedValue = imageSpace ?? "1";
            // If the saved space is not offered for this shop, for example "2" for a shop that is
            // not Taobao, the first entry, space 1, is selected.
            if (cmbImageSpace.SelectedIndex < 0)
            {
                cmbImageSpace.SelectedIndex = 0;
            }
            cmbImageSpace.SelectedIndexChanged += new EventHandler(cmbImageSpace_SelectedIndexChanged);

            // Categories are bound once with the saved value, and the event is raised once, after
            // the handler is back.
            BindImageSort(imageSort);
            cmbImageSpace.Enabled = spaceEnabled;
            cmbImageSort.Enabled = sortEnabled;
            OnMessageRunSend();
        }

        private void cmbImageSpace_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A user change of space drops the earlier category, so the first category of the new
            // space gets selected.
            BindImageSort(null);
            OnMessageRunSend();
        }

        /// <summary>
        /// 甩手掌柜、又拍图片空间存放在默认分类；淘宝、拍拍列出该网店已下载的图片分类；招财猫列出登录后的图片目录
        /// </summary>
        private void BindImageSort(string imageSort)
        {
            int space = DataConvert.ToInt(cmbImageSpace.SelectedValue);
            List<Bean> sorts = new List<Bean>();
            // Space values 2 and 3 double as photoSpaceType in sys_pictureCategory, so the combo
            // value picks the matching downloaded categories.
            if (space == 2 || space == 3)
            {
                IList<Entity> categorys = new Entity("sys_pictureCategory").FindByWhere(
                    "shopId={0} and photoSpaceType={1}", new object[] { shopId, space });
                foreach (Entity category in categorys)
                {
                    sorts.Add(new Bean(category.GetString("categoryName"), category.GetString("categoryId")));
                }
            }
            else if (space == 5)
            {
                IList<Dir> dirs = ZenleliaUploadPicture.GetPicDirs();
                // When no directory list comes back, the category combo stays empty.
                if (dirs != null)
                {
                    foreach (Dir dir in dirs)
                    {
                        sorts.Add(new Bean(dir.ShowText, dir.FullPath));
                    }
                }
            }
            else
            {
                sorts.Add(new Bean("默认分类", "0"));
            }
            cmbImageSort.DataSource = sorts;
            cmbImageSort.DisplayMember = "Name";
            cmbImageSort.ValueMember = "Value";
            if (!string.IsNullOrEmpty(imageSort))
            {
                cmbImageSort.SelectedValue = imageSort;
            }
            // When the saved category is absent, the first entry is taken; an empty list leaves
            // the index at -1.
            if (cmbImageSort.SelectedIndex < 0 && sorts.Count > 0)
            {
                cmbImageSort.SelectedIndex = 0;
            }
        }

        private void OnMessageRunSend()
        {
            if (MessageRunSend == null)
            {
                return;
            }
            // Space 1, and any value not listed, falls to the default, RenrafenSpace.
            switch (DataConvert.ToInt(cmbImageSpace.SelectedValue))
            {
                case 2:
                    MessageRunSend(PhotoSpaceTypeEnum.淘宝图片空间);
                    break;
                case 3:
                    MessageRunSend(PhotoSpaceTypeEnum.拍拍图片空间);
                    break;
                case 4:
                    MessageRunSend(PhotoSpaceTypeEnum.又拍图片空间);
                    break;
                case 5:
                    MessageRunSend(PhotoSpaceTypeEnum.ChanxunImage);
                    break;
                default:
                    MessageRunSend(PhotoSpaceTypeEnum.RenrafenSpace);
                    break;
            }
        }

        private void InitializeComponent()
        {
            this.lblImageSpace = new Label();
            this.lblImageSort = new Label();
            this.cmbImageSpace = new ComboBox();
            this.cmbImageSort = new ComboBox();
            this.SuspendLayout();
            // 
            // lblImageSpace
            // 
            this.lblImageSpace.AutoSize = true;
            this.lblImageSpace.Location = new Point(3, 8);
            this.lblImageSpace.Name = "lblImageSpace";
            this.lblImageSpace.Text = "图片空间：";
            // 
            // cmbImageSpace
            // 
            this.cmbImageSpace.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbImageSpace.Location = new Point(72, 4);
            this.cmbImageSpace.Name = "cmbImageSpace";
            this.cmbImageSpace.Size = new Size(196, 20);
            this.cmbImageSpace.TabIndex = 0;
            // 
            // lblImageSort
            // 
            this.lblImageSort.AutoSize = true;
            this.lblImageSort.Location = new Point(3, 36);
            this.lblImageSort.Name = "lblImageSort";
            this.lblImageSort.Text = "存放分类：";
            // 
            // cmbImageSort
            // 
            this.cmbImageSort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbImageSort.Location = new Point(72, 32);
            this.cmbImageSort.Name = "cmbImageSort";
            this.cmbImageSort.Size = new Size(196, 20);
            this.cmbImageSort.TabIndex = 1;
            // 
            // UploadImageSpaceUCL
            // 
            this.Controls.Add(this.lblImageSpace);
            this.Controls.Add(this.cmbImageSpace);
            this.Controls.Add(this.lblImageSort);
            this.Controls.Add(this.cmbImageSort);
            this.Name = "UploadImageSpaceUCL";
            this.Size = new Size(275, 59);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
