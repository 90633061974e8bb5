/*
 * Shows a dialog for picking a product category by walking a tree of up to five levels, one list
 * box per level, or by keyword search. Choosing an item in one list box loads its children into
 * the next box and clears the deeper ones. A category with no children is a leaf: choosing it
 * stores its id in sortId and enables the confirm button. Search loads the matching categories
 * into searchList, rebuilds each match's ancestor chain, and replays the choices box by box so the
 * normal selection handlers fill the columns. A sysId of zero reads the sys_prdSort table; any
 * other value reads sys_sysSort filtered by that sysId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 商品类目选择
    /// </summary>
    public class ProductCatalogChoose : BaseDialog
    {
        #region 控件声明
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private global::NetShop.Controls.MyPanel panel1;
        private global::NetShop.Controls.MyPanel palChoose;
        private global::NetShop.Controls.MyPanel panel3;
        private global::NetShop.Controls.MyTextBox txtSearch;
        private global::NetShop.Controls.MyButton btnSearch;
        private global::NetShop.Controls.MyLabel lblSearch;
        private global::NetShop.Controls.MyButton btnCancel;
        private global::NetShop.Controls.MyButton btnSave;
        private global::NetShop.Controls.MyLabel lblSelect;
        private global::NetShop.Controls.MyLabel lblChooseTip;
        private ListBox listBox1;
        private ListBox listBox3;
        private ListBox listBox2;
        private ListBox listBox4;
        private ListBox listBox5;
        private global::NetShop.Controls.MyButton btnPrev;
        private global::NetShop.Controls.MyButton btnNext;

        /// <summary>
        /// Id of the chosen leaf category; 0 means nothing has been chosen yet, and btnSave_Click
        /// only accepts the dialog when this is positive.
        /// </summary>
        private int sortId = 0;
        /// <summary>
        /// Matches from the last keyword search, ordered by name; it stays null until the first
        /// search, and prev/next step through it by currentSearchIndex.
        /// </summary>
        private IList<EntityCustom> searchList;
        /// <summary>
        /// Zero selects the sys_prdSort table everywhere in this class; any other value selects
        /// sys_sysSort and adds a sysId filter.
        /// </summary>
        private int sysId;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out three rows: a 40-pixel search bar, a filling, auto-scrolling area holding five
        /// 250-pixel list boxes side by side, and a 65-pixel footer. listBox4 and listBox5 sit past
        /// the panel's width and start hidden, so the panel only scrolls once a fourth level
        /// exists. Prev and next start disabled until a search has results.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductCatalogChoose));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new NetShop.Controls.MyPanel();
            this.txtSearch = new NetShop.Controls.MyTextBox();
            this.btnPrev = new NetShop.Controls.MyButton();
            this.btnNext = new NetShop.Controls.MyButton();
            this.btnSearch = new NetShop.Controls.MyButton();
            this.lblSearch = new NetShop.Controls.MyLabel();
            this.palChoose = new NetShop.Controls.MyPanel();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.panel3 = new NetShop.Controls.MyPanel();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnSave = new NetShop.Controls.MyButton();
            this.lblSelect = new NetShop.Controls.MyLabel();
            this.lblChooseTip = new NetShop.Controls.MyLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.palChoose.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.palChoose, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(779, 440);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSearch);
            this.panel1.Controls.Add(this.btnPrev);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.lblSearch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(773, 34);
            this.panel1.TabIndex = 0;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(66, 8);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.ShowWaterMark = false;
            this.txtSearch.Size = new System.Drawing.Size(247, 21);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSearch.WaterMarkText = "";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnPrev
            // 
            this.btnPrev.Enabled = false;
            this.btnPrev.Location = new System.Drawing.Point(406, 6);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(75, 23);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.Text = "上一个";
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(487, 6);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "下一个";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(325, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(6, 12);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.ShowSuffix = false;
            this.lblSearch.Size = new System.Drawing.Size(53, 12);
            this.lblSearch.SuffixColor = System.Drawing.Color.Red;
            this.lblSearch.SuffixText = "";
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "类目搜索";
            //
            // palChoose
            // 
            this.palChoose.AutoScroll = true;
            this.palChoose.Controls.Add(this.listBox5);
            this.palChoose.Controls.Add(this.listBox4);
            this.palChoose.Controls.Add(this.listBox3);
            this.palChoose.Controls.Add(this.listBox2);
            this.palChoose.Controls.Add(this.listBox1);
            this.palChoose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palChoose.Location = new System.Drawing.Point(3, 43);
            this.palChoose.Name = "palChoose";
            this.palChoose.Size = new System.Drawing.Size(773, 329);
            this.palChoose.TabIndex = 1;
            // 
            // listBox5
            // 
            this.listBox5.FormattingEnabled = true;
            this.listBox5.ItemHeight = 12;
            this.listBox5.Location = new System.Drawing.Point(1031, 7);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(250, 304);
            this.listBox5.TabIndex = 4;
            this.listBox5.Visible = false;
            this.listBox5.SelectedIndexChanged += new System.EventHandler(this.listBox5_SelectedIndexChanged);
            // 
            // listBox4
            // 
            this.listBox4.FormattingEnabled = true;
            this.listBox4.ItemHeight = 12;
            this.listBox4.Location = new System.Drawing.Point(775, 7);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(250, 304);
            this.listBox4.TabIndex = 3;
            this.listBox4.Visible = false;
            this.listBox4.SelectedIndexChanged += new System.EventHandler(this.listBox4_SelectedIndexChanged);
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.ItemHeight = 12;
            this.listBox3.Location = new System.Drawing.Point(519, 7);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(250, 304);
            this.listBox3.TabIndex = 2;
            this.listBox3.SelectedIndexChanged += new System.EventHandler(this.listBox3_SelectedIndexChanged);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(260, 7);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(250, 304);
            this.listBox2.TabIndex = 1;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(3, 7);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(250, 304);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Controls.Add(this.lblSelect);
            this.panel3.Controls.Add(this.lblChooseTip);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 378);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(773, 59);
            this.panel3.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(695, 29);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(606, 29);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelect.ForeColor = System.Drawing.Color.Brown;
            this.lblSelect.Location = new System.Drawing.Point(118, 7);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.ShowSuffix = false;
            this.lblSelect.Size = new System.Drawing.Size(70, 14);
            this.lblSelect.SuffixColor = System.Drawing.Color.Red;
            this.lblSelect.SuffixText = "";
            this.lblSelect.TabIndex = 1;
            this.lblSelect.Text = "lblSelect";
            // 
            // lblChooseTip
            // 
            this.lblChooseTip.AutoSize = true;
            this.lblChooseTip.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChooseTip.Location = new System.Drawing.Point(5, 7);
            this.lblChooseTip.Name = "lblChooseTip";
            this.lblChooseTip.ShowSuffix = false;
            this.lblChooseTip.Size = new System.Drawing.Size(119, 14);
            this.lblChooseTip.SuffixColor = System.Drawing.Color.Red;
            this.lblChooseTip.SuffixText = "";
            this.lblChooseTip.TabIndex = 0;
            this.lblChooseTip.Text = "您选择的分类是：";
            // 
            // ProductCatalogChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 440);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ProductCatalogChoose";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择商品类目";
            this.Load += new System.EventHandler(this.ProductCatalogChoose_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.palChoose.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 类目ID
        /// </summary>
        public int SortId
        {
            // Read this only after the dialog returns OK; before then it may be 0.
            get { return sortId; }
        }
        /// <summary>
        /// 类目名称
        /// </summary>
        public string SortName
        {
            // Returns the label text, which holds the whole path joined with " > " (for example "A
            // > B > C"), not just the leaf name.
            get { return this.lblSelect.Text; }
        }

        private bool firstSearch = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProductCatalogChoose()
        {
            InitializeComponent();
            // The icon has to be set after InitializeComponent so the form exists to receive it.
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sysId"></param>
        public ProductCatalogChoose(int sysId)
            : this()
        {
            // Chains to the parameterless constructor first, so the controls exist before sysId is
            // stored.
            this.sysId = sysId;
        }

        /// <summary>
        /// Runs on every load, so a reused dialog starts with no choice and the save button
        /// disabled until a leaf is picked. Only the root level (parentId 0) is loaded here; deeper
        /// boxes fill as the user picks.
        /// </summary>
        private void ProductCatalogChoose_Load(object sender, EventArgs e)
        {
            this.sortId = 0;
            this.lblSelect.Text = null;
            this.btnSave.Enabled = false;
            InitListBox(listBox1, 0);
        }

        /// <summary>
        /// 长度不足时根据中英文自动补齐
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetBlank(string str)
        {
            // Pads a name to 36 columns and appends ">" to mark a category that has children.
            // Characters below 255 count as one column and all others as two; for example a
            // two-character Chinese name counts 4, so 32 spaces are added before ">". A name
            // already 36 columns or wider gets no padding, only the ">".
            char[] cs = str.ToCharArray();
            int len = 0;
            for (int index = 0; index < cs.Length; index++)
            {
                if (cs[index] < 255)
                {
                    len++;
                }
                else
                {
                    len += 2;
                }
            }

            len = 36 - len;
            for (int i = 0; i < len; i++)
            {
                str += " ";
            }
            return str + ">";
        }

        /// <summary>
        /// Reverses GetBlank for display: drops the trailing "&gt;" and trims the padding. Because
        /// Trim strips both ends, leading spaces in the name are lost too; names without "&gt;" are
        /// returned unchanged.
        /// </summary>
        private string GetNoBlank(string str)
        {
            if (str.EndsWith(">"))
            {
                return str.Substring(0, str.Length - 1).Trim();
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// 初始化ListBox
        /// </summary>
        /// <param name="box"></param>
        /// <param name="parentId"></param>
        private void InitListBox(ListBox box, int parentId)
        {
            // Queries the children of parentId that are not deleted and binds them to box as Bean
            // items whose Value is the id string. Items with child > 0 are padded by GetBlank so
            // they show a ">" marker. When no rows come back, the box gets an empty source and
            // display settings are left unset, which the level handlers read as "the parent is a
            // leaf".
            ArrayList list = new ArrayList();
            IList<Entity> _list;
            if (sysId != 0)
            {
                _list = new Entity("sys_sysSort").FindByWhere("sysId=" + sysId + "and parentId=" + parentId + " and del=0");
            }
            else
            {
                _list = new Entity("sys_prdSort").FindByWhere("parentId=" + parentId + " and del=0");
            }
            foreach (Entity entity in _list)
            {
                string name = entity.GetString("name");
                if (entity.GetInt("child") > 0)
                {
                    name = GetBlank(name);
                }

                Bean bean = new Bean();
                bean.Value = entity.GetString("id");
                bean.Name = name;
                list.Add(bean);
            }
            box.DataSource = list;
            if (list.Count > 0)
            {
                box.DisplayMember = "name";
                box.ValueMember = "value";
                // Clearing the selection keeps the first child from looking chosen; the handlers
                // ignore this change because the box is not focused.
                box.SelectedIndex = -1;
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Focused check means only user-driven or search-driven changes cascade; selection
            // changes raised while DataSource is rebound are ignored. SearchSort calls Focus
            // before setting SelectedItem so that its changes pass this check.
            if (listBox1.Focused)
            {
                int id = DataConvert.ToInt(listBox1.SelectedValue);
                if (id > 0)
                {
                    this.lblSelect.Text = GetNoBlank(listBox1.Text);
                    // Every deeper level is cleared first so no columns are left from an earlier
                    // branch; listBox4 and listBox5 are also hidden again.
                    listBox2.DataSource = null;
                    listBox3.DataSource = null;
                    listBox4.DataSource = null;
                    listBox5.DataSource = null;
                    listBox4.Visible = false;
                    listBox5.Visible = false;
                    InitListBox(listBox2, id);
                    // Children mean the choice is not final, so save stays disabled; no children
                    // makes this a leaf and its id becomes sortId.
                    if (listBox2.Items.Count > 0)
                    {
                        this.btnSave.Enabled = false;
                    }
                    else
                    {
                        this.btnSave.Enabled = true;
                        sortId = listBox1.SelectedValue == null ? 0 : Convert.ToInt32(listBox1.SelectedValue);
                    }
                }
            }
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox2.Focused)
            {
                int id = DataConvert.ToInt(listBox2.SelectedValue);
                if (id > 0)
                {
                    // The label path is rebuilt from the visible text of each box, with GetNoBlank
                    // removing the padding and ">" markers.
                    this.lblSelect.Text = GetNoBlank(listBox1.Text) + " > " + GetNoBlank(listBox2.Text);
                    listBox3.DataSource = null;
                    listBox4.DataSource = null;
                    listBox5.DataSource = null;
                    listBox4.Visible = false;
                    listBox5.Visible = false;
                    InitListBox(listBox3, id);
                    if (listBox3.Items.Count > 0)
                    {
                        this.btnSave.Enabled = false;
                    }
                    else
                    {
                        this.btnSave.Enabled = true;
                        sortId = listBox2.SelectedValue == null ? 0 : Convert.ToInt32(listBox2.SelectedValue);
                    }
                }
            }
        }

        private void listBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox3.Focused)
            {
                int id = DataConvert.ToInt(listBox3.SelectedValue);
                if (id > 0)
                {
                    this.lblSelect.Text = GetNoBlank(listBox1.Text) + " > " + GetNoBlank(listBox2.Text) + " > " + GetNoBlank(listBox3.Text);
                    listBox4.DataSource = null;
                    listBox5.DataSource = null;
                    InitListBox(listBox4, id);
                    // From this level down, the next box only becomes visible when it actually has
                    // children.
                    if (listBox4.Items.Count > 0)
                    {
                        this.listBox4.Visible = true;
                        this.btnSave.Enabled = false;
                    }
                    else
                    {
                        this.listBox4.Visible = false;
                        this.btnSave.Enabled = true;
                        sortId = listBox3.SelectedValue == null ? 0 : Convert.ToInt32(listBox3.SelectedValue);
                    }
                }
                // Runs even when the id check fails, scrolling the panel so the newly shown (or
                // hidden) fourth column comes into view.
                MoveScrollBar(listBox4);
            }
        }

        private void listBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox4.Focused)
            {
                int id = DataConvert.ToInt(listBox4.SelectedValue);
                if (id > 0)
                {
                    this.lblSelect.Text = GetNoBlank(listBox1.Text) + " > " + GetNoBlank(listBox2.Text) + " > " + GetNoBlank(listBox3.Text) + " > " + GetNoBlank(listBox4.Text);
                    listBox5.DataSource = null;
                    InitListBox(listBox5, id);
                    if (listBox5.Items.Count > 0)
                    {
                        this.listBox5.Visible = true;
                        this.btnSave.Enabled = false;
                    }
                    else
                    {
                        this.listBox5.Visible = false;
                        this.btnSave.Enabled = true;
                        sortId = listBox4.SelectedValue == null ? 0 : Convert.ToInt32(listBox4.SelectedValue);
                    }
                }
                MoveScrollBar(listBox5);
            }
        }

        /// <summary>
        /// The fifth level has no deeper box, so any choice here is final: the id is stored and
        /// save is enabled without checking for children.
        /// </summary>
        private void listBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox5.Focused)
            {
                this.lblSelect.Text = GetNoBlank(listBox1.Text) + " > " + GetNoBlank(listBox2.Text) + " > " + GetNoBlank(listBox3.Text) + " > " + GetNoBlank(listBox4.Text) + " > " + GetNoBlank(listBox5.Text);
                sortId = listBox5.SelectedValue == null ? 0 : Convert.ToInt32(listBox5.SelectedValue);
                this.btnSave.Enabled = true;
            }
        }
        private void MoveScrollBar(Control ctl)
        {
            this.palChoose.ScrollControlIntoView(ctl);
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only keyword does nothing, which also keeps LoadListView from
            // running with nothing to match.
            if (string.IsNullOrEmpty(this.txtSearch.Text.Trim()))
            {
                return;
            }
            // LoadListView resets currentSearchIndex to 0 and replaces searchList, so every new
            // search starts at its first match.
            LoadListView();
            SearchSort(0);
            ChangeButtonEnabled();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Steps back one match and replays it; the guard stops the index from going below
            // zero.
            if (currentSearchIndex > 0)
            {
                currentSearchIndex--;
                SearchSort(currentSearchIndex);
                ChangeButtonEnabled();
            }
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Steps forward one match; the guard keeps the index within searchList.
            if (currentSearchIndex < searchList.Count - 1)
            {
                currentSearchIndex++;
                SearchSort(currentSearchIndex);
                ChangeButtonEnabled();
            }
        }

        /// <summary>
        /// With matches, prev is enabled except on the first one and next is enabled except on the
        /// last; a single match disables both.
        /// </summary>
        private void ChangeButtonEnabled()
        {
            if (searchList.Count == 0)
            {
                this.btnPrev.Enabled = false;
                this.btnNext.Enabled = false;
                return;
            }
            if (currentSearchIndex == 0)
            {
                this.btnPrev.Enabled = false;
            }
            else
            {
                this.btnPrev.Enabled = true;
            }
            if (currentSearchIndex == searchList.Count - 1)
            {
                this.btnNext.Enabled = false;
            }
            else
            {
                this.btnNext.Enabled = true;
            }
        }

        private void SearchSort(int currentSearchIndex)
        {
            // An empty result only shows a message; the columns and the current choice are left as
            // they were.
            if (searchList.Count == 0)
            {
                MessageBox.Show("抱歉，没有找到相关的类目");
                return;
            }
            try
            {
                // SelectSort returns the match's ancestor chain root first, so entry index belongs
                // in listBox(index + 1). For example a chain [5, 12, 30] selects 5 in listBox1, 12
                // in listBox2 and 30 in listBox3.
                IList<Entity> list = SelectSort(searchList[currentSearchIndex].GetInt("id"));
                for (int index = 0; index < list.Count;index++ )
                {
                    Entity cur = list[index];
                    string curId = cur.GetString("id");
                    // Controls.Find looks through nested panels by name; a chain longer than five
                    // levels finds no box and those deeper entries are skipped.
                    Control[] controls = this.Controls.Find("listBox" + (index + 1).ToString(), true);
                    if (controls != null && controls.Length > 0)
                    {
                        ListBox listbox = (ListBox)Controls.Find("listBox" + (index + 1).ToString(), true)[0];
                        if (listbox.Items.Count > 0)
                        {
                            foreach (object obj in listbox.Items)
                            {
                                Bean bean = obj as Bean;
                                if (bean != null && bean.Value == curId)
                                {
                                    // Focus comes before SelectedItem so the level handler passes
                                    // its Focused check and loads the next box before the loop
                                    // reaches it.
                                    listbox.Focus();
                                    listbox.SelectedItem = obj;
                                    break;
                                }
                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any failure while walking the chain is logged and shown, and no exception
                // reaches the caller.
                ExceptionLog.WriteLog(ex, "搜索类目失败");
                MessageBox.Show("搜索类目失败，" + ex.Message);
            }
        }

        private void SearchSort()
        {
            if (string.IsNullOrEmpty(this.txtSearch.Text.Trim()))
            {
                return;
            }
            try {
                if (firstSearch)
                {
                    LoadListView();
                    firstSearch = false;
                    this.btnSearch.Text = "下一个";
                }
                if (currentSearchIndex >= searchList.Count)
                {
                    MessageBox.Show("已到达搜索末端", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    firstSearch = true;
                    currentSearchIndex = 0;
                    this.btnSearch.Text = "搜索";
                    return;
                }
                if (searchList.Count > 0)
                {
                    IList<Entity> list = SelectSort(searchList[currentSearchIndex].GetInt("id"));
                    for (int index = 0; index < list.Count;index++ )
                    {
                        Entity cur = list[index];
                        string curId = cur.GetString("id");
                        Control[] controls = this.Controls.Find("listBox" + (index + 1).ToString(), true);
                        if (controls != null && controls.Length > 0)
                        {
                            ListBox listbox = (ListBox)Controls.Find("listBox" + (index + 1).ToString(), true)[0];
                            if (listbox.Items.Count > 0)
                            {
                                foreach (object obj in listbox.Items)
                                {
                                    Bean bean = obj as Bean;
                                    if (bean != null && bean.Value == curId)
                                    {
                                        listbox.Focus();
                                        listbox.SelectedItem = obj;
                                        break;
                                    }
                                }
                            }
                        }
                    }                    
                }
                currentSearchIndex++;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "搜索类目失败");
                MessageBox.Show("搜索类目失败，" + ex.Message);
            }
        }

        /// <summary>
        /// Editing the keyword makes the current matches stale, so both step buttons are disabled
        /// until the next search.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            btnPrev.Enabled = false;
            btnNext.Enabled = false;
        }

        /// <summary>
        /// Position in searchList of the match currently shown; reset to 0 by LoadListView.
        /// </summary>
        private int currentSearchIndex = 0;
        /// <summary>
        /// 加载类目的ListView
        /// </summary>
        private void LoadListView()
        {
            // The index is reset before the empty-keyword return, so it is zero even when
            // searchList is left unchanged.
            currentSearchIndex = 0;
            string keywords = this.txtSearch.Text.Trim();
            if (string.IsNullOrEmpty(keywords))
            {
                return;
            }
            // Single quotes are doubled so the keyword stays inside the quoted like pattern.
            keywords = keywords.Replace("'", "''");
            string sql;
            if (sysId != 0)
            {
                sql = "select a.id,a.name from sys_sysSort a where a.del=0 and a.sysId=" + sysId;
                // A category matches when the keyword appears in its name or in its path column,
                // so a search can also hit categories whose ancestors contain the keyword.
                sql += " and ((a.name like '%"+keywords+"%') or (a.path like '%"+keywords+"%'))";
                sql += " order by a.name asc";
            }
            else
            {
                sql = "select a.id,a.name from sys_prdSort a where a.del=0 and ((a.name like '%" + keywords + "%') or (a.path like '%" + keywords + "%')) order by a.name asc";
            }
            searchList = DbUtil.FindBySql(sql);
        }

        private IList<Entity> SelectSort(int sysSortId)
        {
            // SetSortList collects the chain from the given node up to the root; the reverse loop
            // turns it root first. For example node 30 with parent 12, whose parent is 5 at the
            // top, gives [30, 12, 5], returned as [5, 12, 30].
            IList<Entity> list = new List<Entity>();
            SetSortList(list, sysSortId);
            IList<Entity> newList = new List<Entity>();
            for (int index = list.Count - 1; index >= 0; index--)
            {
                newList.Add(list[index]);
            }
            return newList;
        }

        /// <summary>
        /// Recursive walk upward: adds the node, then follows parentId until a parentId of zero or
        /// less or a missing row ends it. A missing starting row leaves the list empty, so
        /// SearchSort selects nothing.
        /// </summary>
        private void SetSortList(IList<Entity> list, int sortid)
        {
            if (list == null)
            {
                throw new Exception("第一个参数不能为空");
            }
            Entity entity;
            if (sysId != 0)
            {
                entity = new Entity("sys_sysSort");
            }
            else
            {
                entity = new Entity("sys_prdSort");
            }
            entity = entity.FindByKey(sortid);
            if (entity == null)
                return;
            list.Add(entity);
            int parentSortId = entity.GetInt("parentId");
            if (parentSortId <= 0)
            {
                return;
            }
            SetSortList(list, parentSortId);
        }

        #region-按钮事件
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The dialog is hidden before the check; only a positive sortId closes it with OK,
            // which callers use as the signal to read SortId and SortName.
            this.Hide();
            if (this.sortId > 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                ExceptionLog.WriteLog("选择类目失败");
                MessageBox.Show("选择类目失败");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult leaves the caller without an OK result.
            this.Close();
        }
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same path as the search button; null sender and
            // args are fine because btnSearch_Click reads neither.
            if (e.KeyCode == Keys.Enter)
            {
                this.btnSearch_Click(null, null);
            }
        }
        #endregion

    }
}
