/*
 * Builds a mapping step from a product's old size values to the new system's size values. The
 * constructor loads both lists through ProductBaseController. It lays each old value out as a
 * label, and adds a row to comparePanel holding a label and a "cmb_size" combo box. Each box's Tag
 * is a copied entity that combobox_SelectedIndexChanged fills with the chosen new value. Check
 * validates those choices and may ask the user whether to skip ahead. GetNewSizeEntityList and
 * GetOldSizeEntityList then read back the mapped copies and the matching originals.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using NetShop.Client.Controller;
using DataUtil;
using NetShop.Controls;
using NetShop.Common;
using Renrafen.CommonUtil;
using System.Drawing;

namespace NetShop.Client
{
    /// <summary>
    /// 转换属性第二步：将旧尺码属性值转换成新的尺码属性值
    /// </summary>
    public partial class TransSizeUCL : UserControl  
    {
        /// <summary>
        /// 是否跳过该步骤
        /// </summary>
        public bool IsJumpThisSetp { get; set; }
        /// <summary>
        /// Each list is built once in the constructor. newSizeList holds one copy per oldSizeList
        /// entry at the same index, and those copies serve as combo box tags.
        /// </summary>
        ProductBaseController productBaseController = null;
        IList<Entity> oldSizeList = null;
        IList<Entity> newSizeList = null;
        IList<Entity> newProductSizeList = null;
        /// <summary>
        /// Current row count in oldSizePanel; it starts at 1 for the first row of labels.
        /// </summary>
        int sizeRowNumber = 1;
        /// <summary>
        /// Incremented before each comparePanel row is placed, so the first row sees 2 and row n
        /// sees n+1.
        /// </summary>
        int newSizeRowNumber = 1;
        /// <summary>
        /// Replaced on every AddOldToNewSize call, so it ends up holding the option list built for
        /// the last row; combobox_Click restores items from it.
        /// </summary>
        IList<Bean> beanList = null;

        /// <summary>
        /// 旧尺码属性
        /// </summary>
        /// <param name="spItemId"></param>
        public TransSizeUCL(int spItemId)
        {
            InitializeComponent();
            productBaseController = new ProductBaseController();
            this.oldSizeList = GetOldSizePropList(spItemId);
            this.newProductSizeList = productBaseController.GetNewProductSize(spItemId);

            // The copies must exist for every entity before any row is built, because
            // AddOldToNewSize looks up its tag by the entity's index in oldSizeList.
            this.newSizeList = new List<Entity>();
            foreach (Entity entity in this.oldSizeList)
            {
                this.newSizeList.Add(CopySizeEntity(entity));
            }
            foreach (Entity entity in this.oldSizeList)
            {
                AddOldSizeLabel(entity);
                AddOldToNewSize(entity, spItemId);
            }
            // With no old sizes, both panels hold only their designer controls and the scroll
            // checks are skipped.
            if (this.oldSizeList.Count > 0)
            {
                // The last control added is the lowest old-size label, so its bottom edge decides
                // whether the panel needs a scroll bar.
                Label lblOlds = oldSizePanel.Controls[oldSizePanel.Controls.Count - 1] as Label;
                if (lblOlds.Location.Y + lblOlds.Height > oldSizePanel.Height)
                {
                    oldSizePanel.VerticalScroll.Visible = true;
                    
                }
                else
                {
                    oldSizePanel.VerticalScroll.Visible = false;
                   
                }
                // Each row adds its label first and then its combo box, so the last control here
                // is the final row's combo box.
                Control lblNew = comparePanel.Controls[comparePanel.Controls.Count - 1];
                if (lblNew.Location.Y + lblNew.Height > comparePanel.Height)
                {
                    comparePanel.VerticalScroll.Visible = true;
                    comparePanel.VerticalScroll.Enabled = true;
                }
                else
                {
                    comparePanel.VerticalScroll.Visible = false;
                   
                }
            }
          
        }
        /// <summary>
        /// 添加旧尺码数据
        /// </summary>
        /// <param name="entity"></param>
        private void AddOldSizeLabel(Entity entity)
        {
            // Holds at least the two designer labels, and the last one, lblOldSize at first, is
            // the label the new one is placed after.
            int lblIndex = oldSizePanel.Controls.Count;
            Label lblOld = oldSizePanel.Controls[lblIndex - 1] as Label;
            Label lblSizeValue = new Label();
            lblSizeValue.Text = entity.GetString("customPropertyValue");
            lblSizeValue.Name = "lbl_" + entity.GetString("id");
            lblSizeValue.Tag = entity.GetString("id");
            lblSizeValue.AutoSize = true;
            lblSizeValue.BorderStyle = BorderStyle.FixedSingle;
            //添加尺码名称并排显示
            if (lblOld.Location.X + lblOld.Width + lblSizeValue.Width + 10 < oldSizePanel.Width)
            {
               
                lblSizeValue.Location = new Point(lblOld.Location.X + lblOld.Width + 10, lblOld.Location.Y);
            }
            else
            {
                sizeRowNumber++;
                // New rows start at lblOldSize's X and step down by the label height plus 5. With
                // lblOldSize at Y 27 and height 12, the second row lands at 27 + 17 × 1 = 44.
                lblSizeValue.Location = new Point(lblOldSize.Location.X, lblOldSize.Location.Y + (this.lblOldSize.Height + 5 )* (sizeRowNumber - 1));
            }
            oldSizePanel.Controls.Add(lblSizeValue);
            if (lblSizeValue.Location.Y + lblSizeValue.Height > oldSizePanel.Height)
            {
                oldSizePanel.VerticalScroll.Enabled = true;
                oldSizePanel.VerticalScroll.Visible = true;


            }
        }
        /// <summary>
        /// 添加旧尺码属性值与新尺码属性值的对应关系
        /// </summary>
        /// <param name="entity"></param>
        private void AddOldToNewSize(Entity entity, int spItemId)
        {
            newSizeRowNumber++;
            // Taken before this row's label is added, so a value of 0 means this is the first row.
            int cmpIndex = comparePanel.Controls.Count;
            Label lblOld = new Label();
            lblOld.Text = entity.GetString("customPropertyValue");
            lblOld.Name = "lblold_" + entity.GetString("id");
            lblOld.Tag = entity.GetString("id");
            lblOld.AutoSize = true;
            lblOld.BorderStyle = BorderStyle.FixedSingle;


            ComboBox comboBoxNewSize = new ComboBox();
            // Every row's box gets this same name; Check and combobox_Click find all of them with
            // Controls.Find, and GetNewSizeEntityList matches on "cmb".
            comboBoxNewSize.Name = "cmb_size";
            //添加新数据列表
            comboBoxNewSize.Width = 150;
            // Fills the box with the "请选择尺码" placeholder (value "0") followed by every new size,
            // so index 0 is always the placeholder.
            this.beanList = GetNewProductSize(this.newProductSizeList, comboBoxNewSize);
            // The tag is the copy at the same index, so later selections change newSizeList and
            // leave oldSizeList untouched.
            comboBoxNewSize.Tag = this.newSizeList[oldSizeList.IndexOf(entity)];
            comboBoxNewSize.DisplayMember = "Name";
            comboBoxNewSize.ValueMember = "Value";
            comboBoxNewSize.DropDownStyle = ComboBoxStyle.DropDownList;
            //设置click事件
            comboBoxNewSize.Click += new EventHandler(combobox_Click);
            comboBoxNewSize.SelectedIndexChanged += new EventHandler(combobox_SelectedIndexChanged);

            this.comparePanel.Controls.Add(lblOld);
            if (cmpIndex == 0)
            {
                lblOld.Location = new Point(10, 5);
                comboBoxNewSize.Location = new Point(200, 5);
            }
            else
            {
                // The control just before this row is the previous row's combo box. Its height
                // sets the row pitch.
                ComboBox cmb = this.comparePanel.Controls[cmpIndex - 1] as ComboBox;
                // Gives y = (5 + h) × (n − 2) + 5 for box height h and newSizeRowNumber n. For the
                // second row, with h = 20 and n = 3, that is 25 × 1 + 5 = 30.
                lblOld.Location = new Point(10, (5 + cmb.Height) * (newSizeRowNumber - 2) + 5);
                comboBoxNewSize.Location = new Point( 200, lblOld.Location.Y );
            }
            
            bool exist = false;
            // When a new size has the same display name as the old value, the box is set to that
            // name and locked. Otherwise it starts on the placeholder and stays editable.
            foreach (Bean bean in this.beanList)
            {
                if (bean.Name == lblOld.Text)
                {
                    comboBoxNewSize.Text = lblOld.Text;
                    comboBoxNewSize.Enabled = false;
                    exist = true;
                    break;
                }
            }

            if(!exist)
            {
                comboBoxNewSize.SelectedIndex = 0;
                comboBoxNewSize.Enabled = true;
            }


            this.comparePanel.Controls.Add(comboBoxNewSize);
        }
        /// <summary>
        /// 初始化旧尺码属性值
        /// </summary>
        /// <returns></returns>
        private IList<Entity> GetOldSizePropList(int spItemId)
        {
            return productBaseController.GetOldProductSize(spItemId);
        }
       /// <summary>
        /// 选择转换后的尺码属性值后做的配置
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        void combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tag is the copied entity from newSizeList, so the chosen value is written onto
            // the copy and not onto the original old entity.
            ComboBox combox = sender as ComboBox;
            Entity oldEntity = combox.Tag as Entity;
            Bean bean = combox.SelectedItem as Bean;
            //赋予新的值
            oldEntity["customPropertyValueId"] = DataConvert.ToInt(bean.Value);
            oldEntity["customPropertyValueName"] = bean.Name;
            // The old value's text is kept as the alias, so the old name stays attached to the new
            // value.
            oldEntity["customPropertyAliasName"] = oldEntity["customPropertyValue"];
            combox.Tag = oldEntity;
        }
        /// <summary>
        /// 获取尺码属性值
        /// </summary>
        /// <param name="newProductSizeList"></param>
        /// <param name="combobox"></param>
        /// <returns></returns>
        private IList<Bean> GetNewProductSize(IList<Entity> newProductSizeList, ComboBox combobox)
        {
            // Each Bean is added both to the returned list and to the box's Items, so the two hold
            // the same objects in the same order.
            Bean bean = null;
            IList<Bean> beanlist = new List<Bean>();
            bean = new Bean();
            bean.Name = "请选择尺码";
            bean.Value = "0";
            beanlist.Add(bean);
            combobox.Items.Add(bean);
            foreach (Entity entity in newProductSizeList)
            {
                bean = new Bean();
                bean.Name = entity.GetString("name");
                bean.Value = entity.GetString("value");
                beanlist.Add(bean);
                combobox.Items.Add(bean);
            }
            return beanlist;
        }

        /// <summary>
        /// First puts back every beanList option missing from this box, matching on Name and Value.
        /// Restored items are appended at the end. It then removes any option already selected in
        /// another box, so one new size cannot be picked twice from the list.
        /// </summary>
        void combobox_Click(object sender, EventArgs e)
        {
            ComboBox combobox = sender as ComboBox;
            
            bool isExist;
            foreach (Bean bean1 in beanList)
            {
                isExist = false;
                
                foreach (Bean bean2 in combobox.Items)
                {
                    if (bean2.Name == bean1.Name && bean2.Value == bean1.Value)
                    {
                        
                        isExist = true;
                        break;
                    }
                }
                
                if (!isExist)
                {
                    combobox.Items.Add(bean1);
                }
            }
            //排除掉已经选择的
            Control[] cbs = newSizepanel.Controls.Find("cmb_size", true);
            ComboBox tempCb;
            Bean sizeSeleBean;
            foreach (Control control in cbs)
            {
                tempCb = control as ComboBox;
                sizeSeleBean = tempCb.SelectedItem as Bean;
                // Skips the clicked box itself, and skips boxes still on the placeholder, whose
                // value is "0".
                if (tempCb.GetHashCode() != combobox.GetHashCode() && sizeSeleBean.Value != "0")
                {
                    int index = -1;
                    foreach (Bean bean1 in combobox.Items)
                    {
                        if (bean1.Name == sizeSeleBean.Name && sizeSeleBean.Value == bean1.Value)
                        {
                            index = combobox.Items.IndexOf(bean1);
                            break;
                        }
                    }
                    if (index != -1)
                    {
                        combobox.Items.RemoveAt(index);
                    }
                    
                }
            }
        }
        /// <summary>
        /// 复制原尺码属性值 (目的：发布产品是会用到旧尺码属性值，用old new转换储存)
        /// </summary>
        /// <param name="oldEntity"></param>
        /// <returns></returns>
        private Entity CopySizeEntity(Entity oldEntity)
        {
            // Copies nine fields one by one into a new Entity, so edits made through a combo box
            // tag do not reach the old entity.
            Entity newEntity = new Entity("sp_customPropertyValue");
            newEntity["id"] = oldEntity["id"];
            newEntity["sysId"] = oldEntity["sysId"];
            newEntity["customPropertyId"] = oldEntity["customPropertyId"];
            newEntity["customPropertyName"] = oldEntity["customPropertyName"];
            newEntity["customPropertyValue"] = oldEntity["customPropertyValue"];
            newEntity["modifyTime"] = oldEntity["modifyTime"];
            newEntity["customPropertyValueId"] = oldEntity["customPropertyValueId"];
            newEntity["customPropertyAliasName"] = oldEntity["customPropertyAliasName"];
            newEntity["picFile"] = oldEntity["picFile"];
            return newEntity;
        }
        /// <summary>
        /// 返回需要更新的尺码属性值
        /// </summary>
        /// <returns></returns>
        public IList<Entity> GetOldSizeEntityList()
        {
            // Keeps only old entities whose id appears among the mapped copies. The list is pruned
            // in place and the field itself is returned, so later calls and the count comparison
            // in Check see the shorter list.
            bool isExist = false;
            IList<Entity> newList = GetNewSizeEntityList();
            // Walks backwards so that removing an item does not shift the indexes still to be
            // visited.
            for (int i = oldSizeList.Count - 1; i >= 0; i--)
            {
                isExist = false;
                foreach (Entity entity in newList)
                {
                    if (oldSizeList[i].GetInt("id") == entity.GetInt("id"))
                    {
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    oldSizeList.Remove(oldSizeList[i]);
                }
            }
            return this.oldSizeList;
        }

        public IList<Entity> GetNewSizeEntityList()
        {
            IList<Entity> newSizeList = new List<Entity>();
            Control.ControlCollection controls = this.comparePanel.Controls;
            Entity newEntity = null;
            foreach (Control control in controls)
            {
                // Only combo boxes carry an entity tag; the labels in this panel are skipped by
                // name.
                if (control.Name.Contains("cmb"))
                {
                    newEntity = control.Tag as Entity;
                    // Compares the stored value as a string against "0", which leaves out rows
                    // still on the placeholder.
                    if (newEntity.GetString("customPropertyValueId") != "0")
                    {
                        newSizeList.Add(newEntity);
                    }
                }
            }
            return newSizeList;
        }
        /// <summary>
        /// 检查是否设置完成
        /// </summary>
        /// <returns></returns>
        public bool Check()
        {
            // A return of true means the step is not finished and the caller should stay; false
            // means it may move on.
            bool ret = false;
            bool noSelectWarn = false;
            string errInfo = string.Empty;
            IList<Entity> newEntityList = new List<Entity>();
            Control[] comboboxs = newSizepanel.Controls.Find("cmb_size", true);
            Entity newEntity;
            foreach (Control control in comboboxs)
            {
                newEntity = control.Tag as Entity;
                //如果没有选择任何属性值
                if (newEntity.GetInt("customPropertyValueId") != 0)
                {
                    newEntityList.Add(newEntity);
                }
                else
                {
                    noSelectWarn = true;
                }
            }
            //对选择过的规格属性值进行判断
            for (int i = 0; i < newEntityList.Count - 1; i++)
            {
                for (int j = i + 1; j < newEntityList.Count; j++)
                {
                    if (newEntityList[i].GetInt("customPropertyValueId") == newEntityList[j].GetInt("customPropertyValueId"))
                    {
                        errInfo += "一个新尺码只能对应一个旧尺码!";
                        ret = true;
                        return ret;
                    }
                }
            }

            // Prompts when some box is still unmapped, or when there are more old sizes than new
            // options, so some old values can't all be mapped. OK sets IsJumpThisSetp and returns
            // false, while Cancel returns true.
            if (noSelectWarn || oldSizeList.Count > newProductSizeList.Count)
            {
                DialogResult dg = MessageBox.Show(this, "未设置对应关系的数据，将不能自动转换而丢失。" + Environment.NewLine + 
               "建议全部设置好后，再进行下一步。" + Environment.NewLine +Environment.NewLine +"您确定现在就进入到下一步吗？", "数据转换提示",
               MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dg == DialogResult.OK)
                {
                    IsJumpThisSetp = true;
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }
           
            return ret;
        }

        /// <summary>
        /// panel画边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Panel_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            // Draws a gray border inset 2 px from the left and top edges. For a 394 × 100 panel
            // the rectangle is (2, 2, 389, 95), which ends 3 px short of the right and bottom
            // edges.
            e.Graphics.DrawRectangle(Pens.Gray, new Rectangle(2, 2, panel.Width - 5, panel.Height - 5));
        }
    }
}
