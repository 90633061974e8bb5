/*
 * Builds a control for mapping a product's existing colors onto a fixed set of twelve color
 * families. The constructor fetches the item's old color entities through ProductBaseController,
 * then for each one adds a bordered label to oldColorPanel and a label-plus-ComboBox row to
 * comparePanel. Each ComboBox carries its entity in Tag, and its selection handler writes
 * customPropertyValueId back into that same entity, so GetOldColorEntityList returns the updated
 * entities. Check reports unmapped entries, and Panel_Paint draws the gray frame used by every
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;

namespace NetShop.Client 
{
    public partial class TransColorUCL : UserControl
    {
        ProductBaseController productBaseController;
        /// <summary>
        /// Row counter for the wrapped old-color labels; row 1 is the row of the designer's
        /// lblOldColor caption.
        /// </summary>
        int colorRowNumber = 1;
        /// <summary>
        /// Incremented before each mapping row is laid out, so the first row sees 2; the layout
        /// formula subtracts 2 to turn this into a zero-based row index.
        /// </summary>
        int newColorRowNumber=1;
        /// <summary>
        /// The same entity objects are placed in each ComboBox's Tag, so selections made in the UI
        /// change this list in place.
        /// </summary>
        IList<Entity> OldColorList;
        int itemId;
        public TransColorUCL(int spItemId)
        {
            InitializeComponent();
            productBaseController = new ProductBaseController();
            itemId = spItemId;
            OldColorList = GetOldProductColor(spItemId);
            foreach (Entity entity in OldColorList)
            {
                // 原有产品颜色面板
                AddOldColorLabel(entity);
                // 原有颜色对应新颜色面板
                AddOldToNewColor(entity);
            }


            // Skipped on an empty list because comparePanel would then have no children and
            // indexing its last control would throw.
            if (OldColorList.Count > 0)
            {
                // 判断原有颜色面板是否可以滚动
                System.Windows.Forms.Label lbl = oldColorPanel.Controls[oldColorPanel.Controls.Count - 1] as Label;
                // The last child is the most recently added color label, which is the lowest one,
                // so its bottom edge decides whether the content overflows.
                if (lbl.Location.Y + lbl.Height > oldColorPanel.Height)
                {
                    oldColorPanel.VerticalScroll.Visible = true;
                }
                else
                {
                    oldColorPanel.VerticalScroll.Visible = false;
                }
                // 判断原颜色对应的新颜色面板是否可以滚动
                Control ctl = comparePanel.Controls[comparePanel.Controls.Count - 1];

                // The last control added to comparePanel is the ComboBox of the final row.
                if (ctl.Location.Y + ctl.Height > comparePanel.Height)
                {
                    comparePanel.VerticalScroll.Visible = true;
                }
                else
                {
                    comparePanel.VerticalScroll.Visible = false;
                }
            }
        }
        // 产品已有颜色子面板事件
        private void AddOldColorLabel(Entity entity)
        {
            // With no colors added yet, the last child is lblOldColor (it is added after
            // lblOldProp in the designer), so the first color label is placed to the right of the
            // caption.
            int count = oldColorPanel.Controls.Count;
            System.Windows.Forms.Label referenceLabel = oldColorPanel.Controls[count - 1] as System.Windows.Forms.Label;
           

            System.Windows.Forms.Label lblColor = new Label();
            lblColor.Text = entity.GetString("customPropertyValue");
            lblColor.Name = "lbl_" + entity.GetString("id");
            lblColor.Tag = entity.GetString("id");
            lblColor.AutoSize = true;
            lblColor.BorderStyle = BorderStyle.FixedSingle;
            // Flows labels left to right with a 10px gap and wraps when the next label would reach
            // the panel width. For example, the first label after the caption (X 25, width 41)
            // starts at X 76, Y 27.
            if (referenceLabel.Location.X + referenceLabel.Width + lblColor.Width + 10
                < oldColorPanel.Width)
            {
                lblColor.Location = new System.Drawing.Point(referenceLabel.Location.X + referenceLabel.Width + 10
                    , referenceLabel.Location.Y);
            }
            else
            {
                // Wrapped rows return to the caption's X. With the caption at Y 27 and height 12,
                // row 2 starts at Y 27 + 17 = 44.
                colorRowNumber++;
                lblColor.Location = new System.Drawing.Point(
                    lblOldColor.Location.X
                    , lblOldColor.Location.Y + (lblOldColor.Height + 5) * (colorRowNumber - 1));
            }

            oldColorPanel.Controls.Add(lblColor);
            if (lblColor.Location.Y + lblColor.Height > oldColorPanel.Height)
            {
                oldColorPanel.VerticalScroll.Enabled = true;
                oldColorPanel.VerticalScroll.Visible = true;
            }
        }
        // 原有颜色为各个新色系颜色
        private void AddOldToNewColor(Entity entity)
        {
            newColorRowNumber++;

            int count = comparePanel.Controls.Count;
            System.Windows.Forms.Label oldlabel = new Label();
            // Prefers the alias name and falls back to the raw property value when the alias is
            // null or empty.
            if (entity.GetString("customPropertyAliasName") != null
                && entity.GetString("customPropertyAliasName") != "")
            {
                oldlabel.Text = entity.GetString("customPropertyAliasName");
            }
            else
            {
                oldlabel.Text = entity.GetString("customPropertyValue");
            }
            oldlabel.Name = "lblold_" + entity.GetString("id");
            oldlabel.Tag = entity.GetString("id");
            oldlabel.BorderStyle = BorderStyle.FixedSingle;

            ComboBox box = new ComboBox();
            box.Name = "cmbColorSystem" + this.newColorRowNumber.ToString();
            box.Width = 100;
            GetAllColorSystem(box);
            box.Tag = entity;
            box.DisplayMember = "Name";
            box.ValueMember = "Value";
            // The handler is attached before any index is chosen below, so the automatic selection
            // already stores a value id on the entity.
            box.SelectedIndexChanged += new EventHandler(combobox_SelectedIndexChanged);

            if (count == 0)
            {
                oldlabel.Location = new System.Drawing.Point(10, 5);
                box.Location = new System.Drawing.Point(200, 5);
            }
            else
            {
                // The previous row's ComboBox is the last child because each row adds its label
                // first and its box second.
                ComboBox lastBox = comparePanel.Controls[count - 1] as ComboBox;
                // Row spacing is the box height plus 5. For example, with a box height of 20, the
                // second row sits at (5 + 20) * 1 + 5 = 30.
                oldlabel.Location = new System.Drawing.Point(10, (5 + lastBox.Height) * (newColorRowNumber - 2) + 5);
                box.Location = new System.Drawing.Point(200, oldlabel.Location.Y);
            }

            comparePanel.Controls.Add(oldlabel);
            comparePanel.Controls.Add(box);

            bool selectIndex = false;
            // Picks the first family whose first character appears in the color text. For example,
            // a color text containing the character that starts 红色系 selects that family.
            foreach (Bean b in box.Items)
            {
                if (oldlabel.Text.Trim().Contains(b.Name.Substring(0, 1)))
                {
                    selectIndex = true;
                    box.SelectedIndex = box.Items.IndexOf(b);
                    break;
                }
            }
            if (!selectIndex)
            {
                // Index 11 is the last item added by GetAllColorSystem, the 其他 entry.
                box.SelectedIndex = 11;
            }
        }

        private void combobox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox combox = sender as ComboBox;
            Entity entity = combox.Tag as Entity;
            // Looks up the id for the chosen family's name and stores it on the entity shared with
            // OldColorList.
            entity["customPropertyValueId"] = productBaseController.GetColorValueId(itemId, (combox.SelectedItem as Bean).Name);
            combox.Tag = entity;
        }
        // 验证颜色是否全部转换
        public bool Check()
        {
            // A return of true means a missing mapping was found and the user was warned; false
            // means none was found.
            bool ret = false;
            Control[] controls = newColorPanel.Controls.Find("ComboBox", true);
            foreach (Control control in controls)
            {
                Entity entity = control.Tag as Entity;
                // A value id of 0 stops the loop at the first such entry, so only one message box
                // is shown.
                if (entity.GetInt("customPropertyValueId") == 0)
                {
                    System.Windows.Forms.MessageBox.Show("请先选择颜色对应的色系！");
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        // 获取已有产品颜色list
        private IList<Entity> GetOldProductColor(int spItemId)
        {
            IList<Entity> colorList =  productBaseController.GetOldProductColor(spItemId);

            return colorList;
        }
        // 获取系统所有颜色系统
        private void GetAllColorSystem(ComboBox combobox)
        {
            // The items are added in Value order 0 to 11, so each item's index in the ComboBox
            // equals its Value, and index 0 is the placeholder prompt.
            Bean bean1 = new Bean();
            bean1.Name = "请选择色系";
            bean1.Value = "0";
            combobox.Items.Add(bean1);

            Bean bean = new Bean();
            bean.Name = "黑色系";
            bean.Value = "1";
            combobox.Items.Add(bean);

            Bean bean2 = new Bean();
            bean2.Name = "白色系";
            bean2.Value = "2";
            combobox.Items.Add(bean2);

            Bean bean3 = new Bean();
            bean3.Name = "灰色系";
            bean3.Value = "3";
            combobox.Items.Add(bean3);

            Bean bean4 = new Bean();
            bean4.Name = "棕色系";
            bean4.Value = "4";
            combobox.Items.Add(bean4);

            Bean bean5 = new Bean();
            bean5.Name = "红色系";
            bean5.Value = "5";
            combobox.Items.Add(bean5);

            Bean bean6 = new Bean();
            bean6.Name = "橙色系";
            bean6.Value = "6";
            combobox.Items.Add(bean6);

            Bean bean7 = new Bean();
            bean7.Name = "黄色系";
            bean7.Value = "7";
            combobox.Items.Add(bean7);

            Bean bean11 = new Bean();
            bean11.Name = "紫色系";
            bean11.Value = "8";
            combobox.Items.Add(bean11);

            Bean bean8 = new Bean();
            bean8.Name = "蓝色系";
            bean8.Value = "9";
            combobox.Items.Add(bean8);

            Bean bean9 = new Bean();
            bean9.Name = "绿色系";
            bean9.Value = "10";
            combobox.Items.Add(bean9);

            Bean bean10 = new Bean();
            bean10.Name = "其他";
            bean10.Value = "11";
            combobox.Items.Add(bean10);


        }


        

        public IList<Entity> GetOldColorEntityList()
        {
            return OldColorList;
        }

        private void Panel_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            // Draws the frame 2px inside the panel, so its right and bottom edges lie at Width - 3
            // and Height - 3.
            e.Graphics.DrawRectangle(Pens.Gray, new System.Drawing.Rectangle(2, 2, panel.Width - 5, panel.Height - 5));
        }
    }

    public partial class EditProductCode4: BaseUC
    {
        public EditProductCode4()
        {
            InitializeComponent();
            // Stores the replacement-code text box and the sell-attribute checkbox in Tag as an
            // array of input controls.
            this.Tag = new Control[] { txtReplaceCode, chkUpdateSell4 };
        }
    }
}
