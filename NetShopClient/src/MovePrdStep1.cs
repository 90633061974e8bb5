/*
 * Backs the first page of a product-copy wizard, where the user picks a source shop and a target
 * shop from two image combo boxes. The constructor builds the controls and fills both boxes
 * through LoadShop, which calls BindShop once per box. Each bind queries the current user's
 * undeleted shops and stores the entity list in the box's Tag, matched by index to its items.
 * ValidateStep reads those Tags at the selected index to set the two shop id fields, and
 * CurStepSetInfo passes those ids on, so its values mean something only after a successful
 * ValidateStep. The new-shop link opens a dialog and rebinds both boxes when it returns OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using NetShop.Controls;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    public class MovePrdStep1 : BaseMovePrdStep
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose only runs
        /// the base disposal.
        /// </summary>
        private IContainer components = null;
        private MyLabel label1;
        private MyGroupBox groupBox1;
        private MyGroupBox groupBox2;
        private MyLabel label3;
        private MyLabel label2;
        private MyLabel label4;
        private MyLinkLabel linkBtnNewShop;
        private MyImageComboBox cobSourceShops;
        private MyImageComboBox cobTargetShops;

        /// <summary>
        /// These hold the id column of the chosen shops and stay 0 until ValidateStep sets them.
        /// </summary>
        private int sourceShopId = 0;
        private int targetShopId = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the labels, group boxes and the two drop-down lists, and wires the
        /// link click and Load handlers. Layout is suspended while children are added and resumed
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new MyLabel();
            this.groupBox1 = new MyGroupBox();
            this.cobSourceShops = new MyImageComboBox();
            this.groupBox2 = new MyGroupBox();
            this.cobTargetShops = new MyImageComboBox();
            this.label3 = new MyLabel();
            this.label2 = new MyLabel();
            this.label4 = new MyLabel();
            this.linkBtnNewShop = new MyLinkLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 31);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new Size(197, 12);
            this.label1.SuffixColor = Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 0;
            this.label1.Text = "你打算从哪个网店中复制商品数据？";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.cobSourceShops);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(18, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(619, 69);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择源数据网店";
            // 
            // cobSourceShops
            // 
            this.cobSourceShops.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobSourceShops.FormattingEnabled = true;
            this.cobSourceShops.ImageList = null;
            this.cobSourceShops.Location = new Point(282, 25);
            this.cobSourceShops.Name = "cobSourceShops";
            this.cobSourceShops.Size = new Size(253, 20);
            this.cobSourceShops.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.cobTargetShops);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new Point(18, 132);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(619, 69);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "请选择目标网店";
            // 
            // cobTargetShops
            // 
            this.cobTargetShops.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cobTargetShops.FormattingEnabled = true;
            this.cobTargetShops.ImageList = null;
            this.cobTargetShops.Location = new Point(282, 25);
            this.cobTargetShops.Name = "cobTargetShops";
            this.cobTargetShops.Size = new Size(253, 20);
            this.cobTargetShops.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(13, 31);
            this.label3.Name = "label3";
            this.label3.ShowSuffix = false;
            this.label3.Size = new Size(233, 12);
            this.label3.SuffixColor = Color.Red;
            this.label3.SuffixText = "";
            this.label3.TabIndex = 0;
            this.label3.Text = "你打算将商品数据复制到哪一个网店中去？";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 243);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new Size(167, 12);
            this.label2.SuffixColor = Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 6;
            this.label2.Text = "如果您还未配置网店?  请单击";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(239, 243);
            this.label4.Name = "label4";
            this.label4.ShowSuffix = false;
            this.label4.Size = new Size(65, 12);
            this.label4.SuffixColor = Color.Red;
            this.label4.SuffixText = "";
            this.label4.TabIndex = 7;
            this.label4.Text = "马上配置！";
            // 
            // linkBtnNewShop
            // 
            this.linkBtnNewShop.AutoSize = true;
            this.linkBtnNewShop.Location = new Point(181, 243);
            this.linkBtnNewShop.Name = "linkBtnNewShop";
            this.linkBtnNewShop.Size = new Size(53, 12);
            this.linkBtnNewShop.TabIndex = 8;
            this.linkBtnNewShop.TabStop = true;
            this.linkBtnNewShop.Text = "新建网店";
            this.linkBtnNewShop.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkBtnNewShop_LinkClicked);
            // 
            // MovePrdStep1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.linkBtnNewShop);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "MovePrdStep1";
            this.Size = new Size(654, 354);
            this.Load += new EventHandler(this.MovePrdStep1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shops are bound here, before the Load event, so both combo boxes already hold their
        /// items when MovePrdStep1_Load turns on owner drawing.
        /// </summary>
        public MovePrdStep1()
        {
            InitializeComponent();

            LoadShop();
        }

        private void MovePrdStep1_Load(object sender, EventArgs e)
        {
            cobSourceShops.DropDownStyle = ComboBoxStyle.DropDownList;
            // Owner drawing is needed for the ImageList icons to be drawn beside each item.
            cobSourceShops.DrawMode = DrawMode.OwnerDrawVariable;

            // The target box gets the same settings as the source box, so both lists draw their
            // shop icons.
            cobTargetShops.DropDownStyle = ComboBoxStyle.DropDownList;
            cobTargetShops.DrawMode = DrawMode.OwnerDrawVariable;
        }

        /// <summary>
        /// 绑定网店列表
        /// </summary>
        private void BindShop(MyImageComboBox comboBox)
        {
            // Shops are filtered by the logged-in user's name. A null name skips the escaping, and
            // string.Format writes it into the query as an empty string.
            string userName = LoginOnLine.CurLoginUser.UserName;
            if (userName != null)
            {
                // The user name goes into a quoted SQL literal, so a single quote in it is doubled
                // to keep it from ending the string.
                userName = userName.Replace("'", "''");
            }

            // Default shops come first, then by sysId, right after the placeholder row.
            IList<Entity> list = new Entity("sys_Shop").FindByWhere(string.Format("isDelete = 0 and renrafenUserName = '{0}' order by isDefault desc, sysId asc", userName));

            IList<Bean> dataSource = new List<Bean>();

            // A new list is built on each bind, and images are added in the same order as the
            // items.
            ImageList imgList = new ImageList();

            // The null entry, the empty Bean and the blank image form a placeholder row at index
            // 0, so the entity list, the items and the images share the same indices.
            list.Insert(0, null);
            dataSource.Insert(0, new Bean("", ""));

            imgList.Images.Add(Client.Properties.Resources.blank);

            // The loop skips the placeholder null and appends one display item per shop, in query
            // order.
            foreach (Entity shop in list)
            {
                if (shop != null)
                {
                    int sysId = shop.GetInt("sysid");
                    string strInfo = string.Empty;

                    // The shop's sysid picks both the icon and the text prefix shown before its
                    // name. A value that matches no case leaves the prefix empty.
                    switch (SysInfoGetter.GetSysInfo(sysId))
                    {
                        case SysInfoEnum.Amazon:
                            imgList.Images.Add(Client.Properties.Resources.amazon);
                            strInfo = "卓越网店：";
                            break;
                        case SysInfoEnum.PPG:
                            imgList.Images.Add(Client.Properties.Resources.ralsavel);
                            strInfo = "拍拍网店：";
                            break;
                        case SysInfoEnum.Taobao:
                            imgList.Images.Add(Client.Properties.Resources.taobao);
                            strInfo = "淘宝网店：";
                            break;
                        case SysInfoEnum.Pinju:
                            imgList.Images.Add(Client.Properties.Resources.品聚ICO);
                            strInfo = "品聚网店：";
                            break;
                    }

                    // The display text is the prefix plus the name column, and the value is the id
                    // column as a string. For example, a shop with id 7 carries the value "7".
                    Bean bean = new Bean(strInfo + shop.GetString("name"), shop.GetString("id"));
                    dataSource.Add(bean);
                }
            }

            // ValidateStep reads this list by SelectedIndex to get the shop entity, so it must
            // stay aligned with the DataSource.
            comboBox.Tag = list;
            comboBox.DataSource = dataSource;
            // These name the Bean properties that are read for each item's text and value.
            comboBox.DisplayMember = "Name";
            comboBox.ValueMember = "Value";
            comboBox.ImageList = imgList;

            // Index 0 is the placeholder, so a fresh bind shows no shop chosen and ValidateStep
            // rejects the page until the user picks one.
            if (comboBox.Items.Count >= 1)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 加载网店信息
        /// </summary>
        private void LoadShop()
        {
            try
            {
                BindShop(cobSourceShops);
                BindShop(cobTargetShops);
            }
            catch (Exception ex)
            {
                // The error is logged and shown but not rethrown, so construction finishes with
                // whatever was bound.
                ExceptionLog.WriteLog(ex, "加载网店信息时出现异常");
                MessageBox.Show("加载网店信息时出现异常," + ex.Message);
            }
        }

        /// <summary>
        /// 建立新网店
        /// </summary>
        private void linkBtnNewShop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The dialog is modal, so the rebind below runs only after it closes, and only on
                // OK. Cancel keeps the current selections.
                Form dialog = new ShopDialog();
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Rebinding resets both boxes to the placeholder, so the user must choose
                    // again.
                    LoadShop();
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "新建网店失败");
                MessageBox.Show("新建网店失败，" + ex.Message);
            }
        }

        /// <summary>
        /// Returns null when the step is valid, otherwise the message to show. Checks run in order
        /// and the first failure is returned.
        /// </summary>
        public override string ValidateStep()
        {
            // 判断是否获取网店
            if (cobSourceShops.Items.Count <= 0 || cobTargetShops.Items.Count <= 0)
            {
                return "请先新建网店";
            }

            if (cobSourceShops.SelectedIndex < 0)
            {
                return "请选择源数据网店";
            }

            if (cobTargetShops.SelectedIndex < 0)
            {
                return "请选择目标网店";
            }

            IList<Entity> list = null;
            int index = cobSourceShops.SelectedIndex;

            // Tag entries line up with item indices, so a null here means the placeholder row is
            // selected rather than a real shop.
            if ((cobSourceShops.Tag as IList<Entity>)[index] == null)
            {
                return "请选择源数据网店";
            }
            else
            {
                list = cobSourceShops.Tag as IList<Entity>;
                // Worked case: with shops A and B after the placeholder, Tag is [null, A, B].
                // Choosing the third item gives index 2, so B's id column becomes sourceShopId.
                sourceShopId = list[index].GetInt("id");
            }

            // The source id is already stored at this point, so a call that fails on the target
            // still leaves sourceShopId updated while targetShopId keeps its old value.
            index = cobTargetShops.SelectedIndex;

            if ((cobTargetShops.Tag as IList<Entity>)[index] == null)
            {
                return "请选择目标网店";
            }
            else
            {
                list = cobTargetShops.Tag as IList<Entity>;
                targetShopId = list[index].GetInt("id");
            }


            // Shops are compared by their id column, not by list position.
            if (sourceShopId == targetShopId)
            {
                return "源数据网店和目标网店必须选择不同的网店";
            }

            // This is reached only when both ids are set and differ, for example 3 and 8.
            return null;
        }

        public override IList<object> CurStepSetInfo()
        {
            IList<object> list = new List<object>();
            // Order matters: index 0 is the source shop id and index 1 the target. Both are 0
            // until ValidateStep assigns them.
            list.Add(sourceShopId);
            list.Add(targetShopId);

            return list;
        }
    }
}
