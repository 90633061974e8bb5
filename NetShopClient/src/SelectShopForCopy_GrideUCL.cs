/*
 * Shows the shops a new product can be copied to as check boxes, one row per shop system, and
 * reports the user's choice. Initialize rebuilds the rows and, depending on the source product's
 * system, disables rows the product cannot be copied to and adds a red warning. Each check box
 * keeps its shop id in Tag and its name in Text, and DicShopIdAndShopName collects the checked
 * ones. Check refuses an empty choice with a message box. Every check change enables or disables
 * the btnNextStep button on the form returned by NewProduct_GrideForm.GetNewProduct_GrideForm.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using DataUtil;
using NetShopEngine;
using NetShop.Controls;

namespace NetShop.Client
{
    //新增商品时，选择复制网店
    public partial class SelectShopForCopy_GrideUCL : BaseUC
    {
        public SelectShopForCopy_GrideUCL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes 0 as the source system, so the disabling and warnings below apply only if 0
        /// equals one of the system values compared there.
        /// </summary>
        public void Initialize(IList<Entity> lstShops)
        {
            Initialize(lstShops, 0);
        }

        /// <summary>
        /// Rebuilds the list from scratch as one full-width row per shop system, stacked top-down
        /// in flpShops. Shops whose system is not Amazon, Ralsavel or TaoBao get no check box.
        /// </summary>
        public void Initialize(IList<Entity> lstShops,int sourceSysId)
        {
            this.flpShops.Controls.Clear();
            // Despite its name, this row only receives TaoBao shops; Ralsavel shops go to flpRalsavel.
            MyFlowLayoutPanel flpTaobaoRalsavel = new MyFlowLayoutPanel();
            flpTaobaoRalsavel.Width = flpShops.Width;
            flpTaobaoRalsavel.Height = 30;

            MyFlowLayoutPanel flpRalsavel = new MyFlowLayoutPanel();
            flpRalsavel.Width = flpShops.Width;
            flpRalsavel.Height = 30;

            MyFlowLayoutPanel flpAmazon = new MyFlowLayoutPanel();
            flpAmazon.Width = flpShops.Width;
            flpAmazon.Height = 30;

            string shopId = string.Empty;
            string shopName = string.Empty;
            int sysId = 0;
            MyCheckBox chk = null;
            Graphics g = null;
            float textWidth = 0.0f;
            foreach (Entity shop in lstShops)
            {
                shopId = shop.GetString("id");
                shopName = shop.GetString("name");
                sysId = shop.GetInt("sysId");

                chk = new MyCheckBox();
                // Each check box gets its own 12-pixel font, and MeasureString below uses the same
                // font so the measured width matches the drawn text.
                Font f = new System.Drawing.Font("宋体", 12, System.Drawing.GraphicsUnit.Pixel);
                chk.Font = f;
                chk.Height = 26;
                chk.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
                chk.Text = shopName;
                chk.Tag = shopId;
                chk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                chk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                chk.CheckedChanged += new EventHandler(chkShop_CheckedChanged);

                // The system id is mapped to SysInfoEnum. For a system with no case here, the new
                // check box is added to no row and never shown.
                switch (SysInfoGetter.GetSysInfo(sysId))
                {
                    case SysInfoEnum.Amazon:
                        chk.Image = global::NetShop.Client.Properties.Resources.amazon;
                        g = chk.CreateGraphics();
                        System.Drawing.SizeF sf = g.MeasureString(chk.Text, f);
                        textWidth = sf.Width;
                        // Width is the image width plus the rounded-up text width plus the
                        // horizontal margins (0 here) plus 22. For example, a 16-pixel icon and
                        // 47.3-pixel text give 16 + 48 + 0 + 0 + 22 = 86.
                        chk.Width = chk.Image.Width + Convert.ToInt32(Math.Ceiling(textWidth)) + chk.Margin.Left + chk.Margin.Right + 22;
                        g.Dispose();
                        flpAmazon.Controls.Add(chk);
                        break;
                    case SysInfoEnum.Ralsavel:
                        {
                            chk.Image = global::NetShop.Client.Properties.Resources.ralsavel;
                            g = chk.CreateGraphics();
                            System.Drawing.SizeF sf1 = g.MeasureString(chk.Text, f);
                            textWidth = sf1.Width;
                            chk.Width = chk.Image.Width + Convert.ToInt32(Math.Ceiling(textWidth)) + chk.Margin.Left + chk.Margin.Right + 22;
                            g.Dispose();
                            flpRalsavel.Controls.Add(chk);
                        }
                        break;
                    case SysInfoEnum.Taobao:
                        chk.Image = global::NetShop.Client.Properties.Resources.taobao;
                        g = chk.CreateGraphics();
                        textWidth = g.MeasureString(chk.Text, f).Width;
                        chk.Width = chk.Image.Width + Convert.ToInt32(Math.Ceiling(textWidth)) + chk.Margin.Left + chk.Margin.Right + 22;
                        g.Dispose();
                        flpTaobaoRalsavel.Controls.Add(chk);
                        break;
                }
            }
            // Empty rows are left out, so a system with no shops takes no vertical space.
            if (flpTaobaoRalsavel.Controls.Count > 0)
            {
                this.flpShops.Controls.Add(flpTaobaoRalsavel);
            }
            if (flpRalsavel.Controls.Count > 0)
            {
                this.flpShops.Controls.Add(flpRalsavel);
            }
            // flpShops was cleared at the start, so a nonzero count here means a TaoBao or Ralsavel
            // row was added. The warning goes after those rows and before the Amazon row.
            if (flpShops.Controls.Count > 0 && sourceSysId == (int)SysInfoEnum.Amazon)
            {
                // Disabling a row panel disables the check boxes in it, so for an Amazon source
                // only the Amazon row stays selectable.
                flpTaobaoRalsavel.Enabled = false;
                flpRalsavel.Enabled = false;
                MyLabel lblWarn2 = new MyLabel();
                lblWarn2.AutoSize = true;
                lblWarn2.ForeColor = System.Drawing.Color.Red;
                lblWarn2.Text = "新增商品时，暂不支持将商品从卓越网店复制到淘宝、拍拍网店。如果您要复制该商品到淘宝、拍拍网店，请使用“商品复制”工具。";
                flpShops.Controls.Add(lblWarn2);
            }
            if (flpAmazon.Controls.Count > 0)
            {
                this.flpShops.Controls.Add(flpAmazon);
                // The reverse rule for TaoBao and Ralsavel sources: the Amazon row is disabled and
                // its warning is placed after it.
                if (sourceSysId == (int)SysInfoEnum.Taobao || sourceSysId == (int)SysInfoEnum.Ralsavel)
                {
                    flpAmazon.Enabled = false;
                    MyLabel lblWarn1 = new MyLabel();
                    lblWarn1.AutoSize = true;
                    lblWarn1.ForeColor = System.Drawing.Color.Red;
                    lblWarn1.Text = "新增商品时，暂不支持将商品从淘宝、拍拍网店复制到卓越网店。如果您要复制该商品到卓越网店，请使用“商品复制”工具。";
                    flpShops.Controls.Add(lblWarn1);
                }
            }
        }

        /// <summary>
        /// Walks two levels, first the rows and warning labels, then their children; the labels
        /// have no children, so they add nothing. Tag holds the id as a string and is converted to
        /// int here, and two checked boxes with the same id would make Dictionary.Add throw.
        /// </summary>
        public Dictionary<int, string> DicShopIdAndShopName
        {
            get
            {
                Dictionary<int, string> dic = new Dictionary<int, string>();
                MyCheckBox chk = null;
                foreach(Control panel in flpShops.Controls)
                {
                    foreach(Control item in panel.Controls)
                    {
                        chk = item as MyCheckBox;
                        if (chk != null && chk.Checked)
                        {
                            dic.Add(Renrafen.CommonUtil.DataConvert.ToInt(chk.Tag), chk.Text);
                        }
                    }
                }
                return dic;
            }
        }

        /// <summary>
        /// Searches only the form's direct children for btnNextStep and does nothing if it is not
        /// found. The button is enabled as soon as any check box in any row is checked, and
        /// disabled when none are.
        /// </summary>
        private void chkShop_CheckedChanged(object sender, EventArgs e)
        {
            NewProduct_GrideForm gridenewform = NewProduct_GrideForm.GetNewProduct_GrideForm();
            Control[] c = gridenewform.Controls.Find("btnNextStep", false);
            if (c.Length == 0)
            {
                return;
            }
            MyButton btnNext = c[0] as MyButton;

            MyCheckBox chk = null;
            foreach (Control panel in flpShops.Controls)
            {
                foreach (Control item in panel.Controls)
                {
                    chk = item as MyCheckBox;
                    if (chk.Checked)
                    {
                        btnNext.Enabled = true;
                        return;
                    }
                }
            }
            btnNext.Enabled = false;
        }

        /// <summary>
        /// Reads the property, which rebuilds the dictionary from the check boxes, to count the
        /// checked shops.
        /// </summary>
        public bool Check()
        {
            if (DicShopIdAndShopName.Count == 0)
            {
                MessageBox.Show("请选择网店!");
                return false;
            }
            
            return true;
        }
    }
}
