using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NetShop.Client.Controller;
using NetShop.OperateUtil;
using System.Drawing;
using System.Text.RegularExpressions;
using NetShop.Client.DTO;
using System.Data;
using NetShopEngine;
using Renrafen.CommonUtil;
using DataUtil;
using SelneNo.Domain;

namespace NetShop.Client
{
    public partial class ObdeVioProductKeyValueForm : BaseForm
    {
        /// <summary>
        /// One controller instance serves every operation. BindKeyPropertyIng, BindSellProIng and
        /// BindEditObdeVioFromValue each overwrite ExcCode and the progress settings before handing
        /// it to a WaitExcFinishForm, so those fields must be set before BeginExc. The other calls
        /// on it (GetChildProperty, GetSysProValueList, GetPropertyByKey and the like) are plain
        /// synchronous calls.
        /// </summary>
        private ObdeVioEditKeyPropertyController obdeVioEditKeyPropertyController;
        /// <summary>
        /// 类目id
        /// </summary>
        private int _categoryId = 0; 
        /// <summary>
        /// 店铺中已存在的销售属性
        /// </summary>
        private Dictionary<string, ObdeVioItemSellPropertyDTO> existSellProInShop;
        /// <summary>
        /// 选择的销售属性
        /// </summary>
        private Dictionary<string, ObdeVioItemSellPropertyDTO> newAddSellPro;
        /// <summary>
        /// 已存在的销售属性
        /// </summary>
        private Dictionary<string, Dictionary<string, EntityCustom>> dicExistSelectSellPro;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int _ShopId { set; get; }
        /// <summary>
        /// 商品ID编辑时使用
        /// </summary>
        private int ItemId = 0;
        /// <summary>
        /// Keys of the chosen sales properties joined with '|'. Filled by btnSellPro_Click, by
        /// BindSellProIng when the category has no sales properties, or by BindEditSellProIng.
        /// btnOk_Click treats an empty value as a category without sales properties.
        /// </summary>
        private string _skuAttr = string.Empty;
        /// <summary>
        /// Key-property string in "Keys:value|Keys:value" form. It is copied into every new DTO's
        /// SpuKeyAttr, and btnOk_Click refuses to close while it is empty.
        /// </summary>
        private string _spuAttr = string.Empty;
        /// <summary>
        /// Readable key-property string in "Name:value" pairs. It is copied into SpuKeyInfo of new
        /// DTOs.
        /// </summary>
        private string _spuAttrInfo = string.Empty;
        /// <summary>
        /// Grows by one "Name:keys|" entry for each sales property bound in the dictionary overload
        /// of BindSellProperty. It is never trimmed and is returned as the first element of the
        /// result array.
        /// </summary>
        private string _saleProInfo = string.Empty;
        

        /// <summary>
        /// New-item constructor. The category stays 0, so the Load handler hides pnlPro until a
        /// category is chosen.
        /// </summary>
        public ObdeVioProductKeyValueForm()
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            obdeVioEditKeyPropertyController = new ObdeVioEditKeyPropertyController();
            // Created here so that btnOk_Click and BindSelectItemList find a map even before any
            // sales value is chosen.
            newAddSellPro = new Dictionary<string, ObdeVioItemSellPropertyDTO>();
        }

        /// <summary>
        /// Edit-mode constructor. The owner must call EditObdeVioProdutctKeyValue afterwards to load
        /// the item.
        /// </summary>
        public ObdeVioProductKeyValueForm(int categortyid, int itemId)
        {
            // Unlike the default constructor, this one does not set the form icon.
            InitializeComponent();
            // With a positive category id the Load handler leaves pnlPro visible.
            this._categoryId = categortyid;
            this.ItemId = itemId;
            obdeVioEditKeyPropertyController = new ObdeVioEditKeyPropertyController();
            newAddSellPro = new Dictionary<string, ObdeVioItemSellPropertyDTO>();
        }

        /// <summary>
        /// pnlPro holds every key-property input. It stays hidden until a category exists, either
        /// from the edit constructor or from btnSelectSort_Click.
        /// </summary>
        private void ObdeVioProductKeyValueForm_Load(object sender, EventArgs e)
        {
            if (_categoryId <= 0)
            {
                pnlPro.Visible = false;
            }
        }

        /// <summary>
        /// Opens the shop-category picker for _ShopId. A different category discards all key, sales
        /// and combination state and loads the new category's key properties. Picking the same
        /// category again only refreshes the text box.
        /// </summary>
        private void btnSelectSort_Click(object sender, EventArgs e)
        {
            ObdeVioChooseShopSortForm chooseSortForm = new ObdeVioChooseShopSortForm(_ShopId);
            if (chooseSortForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtSortName.Text = chooseSortForm.SysSortName;
                // Reselecting the current category skips the reset, so inputs the user has already
                // filled in survive.
                if (_categoryId != chooseSortForm.SysSortId)
                {
                    // existSellProInShop and dicExistSelectSellPro are emptied here, but
                    // newAddSellPro is not. It is rebuilt on the next selection change in the
                    // sales controls.
                    existSellProInShop = new Dictionary<string, ObdeVioItemSellPropertyDTO>();
                    dicExistSelectSellPro = new Dictionary<string, Dictionary<string, EntityCustom>>();
                    _skuAttr = string.Empty;
                    _spuAttr = string.Empty;
                    _spuAttrInfo = string.Empty;
                    _saleProInfo = string.Empty;
                    _categoryId = chooseSortForm.SysSortId;

                    // ClearData must run before BindKeyPropertyIng. BindKeyProperty inserts the
                    // new panels at index 0, and any panels left from the old category would
                    // otherwise stay below them.
                    ClearData();
                    BindKeyPropertyIng();
                }
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        private void ClearData()
        {
            // Removes every dynamic child of flpKeyProperty: key panels and the checkbox row. The
            // designer panels pnlBtn and pnlSellMsg are kept because the later steps show and hide
            // them.
            for (int i = 0; i < flpKeyProperty.Controls.Count; i++)
            {
                Panel pnlControl = flpKeyProperty.Controls[i] as Panel;
                if (pnlControl != pnlBtn && pnlControl != pnlSellMsg)
                {
                    flpKeyProperty.Controls.Remove(flpKeyProperty.Controls[i]);
                    // Removing a child shifts the following ones down by one, so the index is
                    // stepped back to avoid skipping the next control.
                    i--;
                }
            }
            // Removes the sales-value controls as well as the grid columns, which BindSellProperty
            // adds again for the next category.
            flpSellPro.Controls.Clear();
            dgvSelectItem.Rows.Clear();
            dgvSelectItem.Columns.Clear();
            dgvDelItem.Rows.Clear();
            dgvDelItem.Columns.Clear();
        }

        /// <summary>
        /// 获取关键属性
        /// </summary>
        public void BindKeyPropertyIng()
        {
            // ExcCode selects the operation that the controller runs for the wait form. The
            // remaining settings only drive the progress display.
            obdeVioEditKeyPropertyController.ExcCode = "GetKeyProperty";
            obdeVioEditKeyPropertyController.ExcText = "获取关键属性";
            obdeVioEditKeyPropertyController.ExcName = "获取关键属性";
            obdeVioEditKeyPropertyController.CurOpereateInfo = "正在获取关键属性，请稍候";
            obdeVioEditKeyPropertyController.MaxProgress = 100;
            obdeVioEditKeyPropertyController.AutoChangeProgerss = true;
            obdeVioEditKeyPropertyController.TimerInterval = 100;

            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            // The category id is the only argument. The outcome is read from the wait form's Tag
            // as soon as BeginExc returns.
            waitExcFinishForm.BeginExc(obdeVioEditKeyPropertyController, new object[] { this._categoryId });
            ExcResult excResult = waitExcFinishForm.Tag as ExcResult;
            // A missing or empty result leaves the panels untouched and the buttons as they were.
            if (excResult == null || excResult.ResultList == null || excResult.ResultList.Count <= 0)
            {
                return ;
            }
            // The first result maps each key property to its list of allowed values. If the cast
            // yields null, BindKeyProperty returns without adding anything.
            IDictionary<Entity, IList<Entity>> dicKeyPro = excResult.ResultList[0] as IDictionary<Entity, IList<Entity>>;
            // Index 0 places the top-level key properties above pnlSellMsg and pnlBtn.
            this.BindKeyProperty(dicKeyPro, 0);
            // Key-entry stage: only the key-property confirm button is shown. The sales message
            // and btnSellPro appear only after GetSellPro succeeds.
            btnKeyPro.Visible = true;
            btnSellPro.Visible = false;
            pnlPro.Visible = true;
            pnlSellMsg.Visible = false;
        }

        /// <summary>
        /// Builds one 350x30 panel per entry, holding a label first and an input second, and
        /// inserts it at index. Later scans rely on that layout: a key panel has exactly two
        /// children, and Controls[1] is the input. Valuetype 0 gives a combo box filled from the
        /// value list, Valuetype 2 gives a text box, and any other type gives a label-only panel
        /// that later scans ignore. Each input's Tag holds the whole KeyValuePair, so the handlers
        /// can read the property entity back.
        /// </summary>
        public void BindKeyProperty(IDictionary<Entity, IList<Entity>> dicKeyPro,int index)
        {
            if (dicKeyPro == null)
            {
                return;
            }
            //控件原始高度
            int oldHeight = flpKeyProperty.Height;
            // Every panel is moved to the same index, so entries end up in reverse enumeration
            // order. With index 0 and entries A then B, the list reads B, A, followed by the
            // existing panels.
            foreach (KeyValuePair<Entity,IList<Entity>> keyValue in dicKeyPro)
            {
                Entity entity = keyValue.Key;
                Panel controlsPanel = new Panel();
                controlsPanel.Name = "panel"+entity.GetString("Name");
                controlsPanel.Size = new Size(350, 30);
                controlsPanel.BackColor = Color.Transparent;

                Label label = new Label();
                label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
                label.Name = "lbl"+entity.GetString("Name");
                label.Location = new System.Drawing.Point(20, 5);
                label.Text = entity.GetString("Name")+"："; 
                controlsPanel.Controls.Add(label);

                // Valuetype 0 means the value comes from a fixed list.
                if (entity.GetInt("Valuetype") == 0)
                {
                    ComboBox comboBox = new ComboBox();
                    comboBox.FormattingEnabled = true;
                    comboBox.Location = new System.Drawing.Point(120, 5);
                    comboBox.Name = "com" + entity.GetString("Name");
                    comboBox.Size = new System.Drawing.Size(121, 20);
                    // Later handlers cast Tag back to KeyValuePair<Entity, IList<Entity>>, so any
                    // input placed in a key panel needs this exact Tag type.
                    comboBox.Tag = keyValue;
                    comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                    List<Bean> dataSourceList = new List<Bean>();
                    foreach (Entity comboBoxValue in keyValue.Value)
                    {
                        Bean Bean = new Bean(comboBoxValue.GetString("name"), comboBoxValue.GetString("value"));
                        dataSourceList.Add(Bean);
                    }

                    // Bean items show their name, and SelectedValue yields the value that
                    // GetSellPro and SaveKeyPro write into the key string.
                    comboBox.DataSource = dataSourceList;   //数据源  
                    comboBox.DisplayMember = "Name";  //显示值
                    comboBox.ValueMember = "Value";  //值
                    // The selection is cleared before the SelectedIndexChanged handler is
                    // attached, so binding does not load child properties.
                    comboBox.SelectedIndex = -1;
                    comboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                    comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
                    controlsPanel.Controls.Add(comboBox);
                    // Picking a value replaces the child properties that depend on this property.
                    comboBox.SelectedIndexChanged += new EventHandler(combox_SelectedIndexChanged);
                    // Pressing Enter in any key input runs the same step as btnKeyPro.
                    comboBox.KeyDown += new KeyEventHandler(combox_KeyDown);
                }
                else if (entity.GetInt("Valuetype") == 2)
                {
                    TextBox textEdit = new TextBox();
                    textEdit.Location = new System.Drawing.Point(120, 5);
                    textEdit.Name = "text" + entity.GetString("Name");
                    textEdit.Size = new System.Drawing.Size(121, 21);
                    textEdit.Tag = keyValue;
                    controlsPanel.Controls.Add(textEdit);
                    // Text inputs share the Enter handler, but they never trigger child loading.
                    textEdit.KeyDown += new KeyEventHandler(combox_KeyDown);
                }
                flpKeyProperty.Controls.Add(controlsPanel);
                if (index < flpKeyProperty.Controls.Count)
                {
                    // SetChildIndex is skipped when index is past the end. The panel then stays
                    // where Add put it, at the end.
                    flpKeyProperty.Controls.SetChildIndex(controlsPanel, index);
                }
            }
            // flpKeyProperty auto-sizes, so its growth is added to grpItem and grpSellPro is
            // pushed down by the same amount. Growing by 60, for example, moves grpSellPro 60
            // pixels lower.
            if (flpKeyProperty.Height != oldHeight)
            {
                grpItem.Height = grpItem.Height + flpKeyProperty.Height - oldHeight;
                grpSellPro.Location = new Point(grpSellPro.Location.X, grpSellPro.Location.Y + flpKeyProperty.Height - oldHeight);
            }
        }

        /// <summary>
        /// A new value replaces the child properties. Panels whose Parentid equals this property's
        /// id are removed, then the children for the new value are inserted right after this panel.
        /// Descendants of removed panels are removed as well.
        /// </summary>
        void combox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tag is read only when a value is selected. A cleared or unmatched selection leaves
            // the existing children in place.
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.SelectedValue != null)
            {
                KeyValuePair<Entity, IList<Entity>> keyValue = (KeyValuePair<Entity, IList<Entity>>)comboBox.Tag;
                // The ids of removed properties collect here, starting with this property's own
                // id, so grandchildren are caught through their removed parent.
                List<int> removedIds = new List<int>();
                removedIds.Add(keyValue.Key.GetInt("id"));
                // A single forward pass is enough because GetChildKeyPro always inserts children
                // right after their parent panel. A descendant is therefore reached only after its
                // parent's id has been recorded.
                for (int i = 0; i < flpKeyProperty.Controls.Count; i++)
                {
                    // Only two-child panels can be key panels. pnlSellMsg and pnlBtn also have two
                    // children, but their second child is neither a ComboBox nor a TextBox, so
                    // they are skipped.
                    if (flpKeyProperty.Controls[i].Controls.Count == 2)
                    {
                        ComboBox controlComboBox = flpKeyProperty.Controls[i].Controls[1] as ComboBox;
                        if (controlComboBox != null)
                        {
                            KeyValuePair<Entity, IList<Entity>> existKeyValue = (KeyValuePair<Entity, IList<Entity>>)controlComboBox.Tag;
                            if (removedIds.Contains(existKeyValue.Key.GetInt("Parentid")))
                            {
                                removedIds.Add(existKeyValue.Key.GetInt("id"));
                                // Removing the panel shifts the following controls down, so the
                                // index is stepped back.
                                flpKeyProperty.Controls.RemoveAt(i);
                                i--;
                            }
                        }
                        else
                        {
                            TextBox textEdit = flpKeyProperty.Controls[i].Controls[1] as TextBox;
                            if (textEdit != null)
                            {
                                KeyValuePair<Entity, IList<Entity>> existKeyValue = (KeyValuePair<Entity, IList<Entity>>)textEdit.Tag;
                                if (removedIds.Contains(existKeyValue.Key.GetInt("Parentid")))
                                {
                                    removedIds.Add(existKeyValue.Key.GetInt("id"));
                                    flpKeyProperty.Controls.RemoveAt(i);
                                    i--; 
                                }
                            }
                        }
                    }
                }
                // The new children go directly below this property's panel. The index is computed
                // after the removals, so it reflects the list's current positions.
                int index = flpKeyProperty.Controls.GetChildIndex(comboBox.Parent) + 1;
                // The selected value is passed as text, so children are looked up by parent id
                // together with the chosen value.
                GetChildKeyPro(keyValue.Key.GetInt("Id"), DataConvert.ToString(comboBox.SelectedValue), index);
            }
        }

        /// <summary>
        /// 获取子属性
        /// </summary>
        /// <param name="parentPropertyId"></param>
        /// <returns></returns>
        private void GetChildKeyPro(int parentPropertyId, string parentPropertyValue, int index)
        {
            // Looks up the properties that depend on the given parent id and value. It keeps those
            // with Propertytype 1, fetches the value list only for list-type (Valuetype 0)
            // properties, and binds them at index. No children, or a null list, adds nothing.
            IList<Entity> childProList = obdeVioEditKeyPropertyController.GetChildProperty(parentPropertyId, parentPropertyValue);
            if (childProList == null || childProList.Count == 0)
            {
                return;
            }
            IDictionary<Entity, IList<Entity>> dicChildPro = new Dictionary<Entity, IList<Entity>>();
            foreach (Entity item in childProList)
            {
                // Children of any other Propertytype are dropped, so they never get an input.
                if (item.GetInt("Propertytype") == 1)
                {
                    if (item.GetInt("Valuetype") == 0)
                    {
                        IList<Entity> comboBoxValueList = obdeVioEditKeyPropertyController.GetSysProValueList(item.GetInt("Id"));
                        dicChildPro.Add(item, comboBoxValueList);
                    }
                    else
                    {
                        // A null value list is enough for a text property, because BindKeyProperty
                        // reads the list only when Valuetype is 0.
                        dicChildPro.Add(item, null);
                    }
                }
            }
            this.BindKeyProperty(dicChildPro, index);
        }

        private void combox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter confirms the key properties exactly as btnKeyPro does.
                this.GetSellPro();
            }
        }

        /// <summary>
        /// Walks the key panels in display order and builds two strings: spukeyattr as
        /// "Keys:value|..." and keypro as "Name:shown text|...". It then queries the sales data.
        /// With a combo keyed k1 showing "Red" with value 5 and a text box keyed k2 holding "X1",
        /// the result is "k1:5|k2:X1" and "N1:Red|N2:X1". The first invalid input shows a message
        /// and stops the whole step, so nothing is sent.
        /// </summary>
        private void GetSellPro()
        {
            string spukeyattr = string.Empty;
            string keypro = string.Empty;
            for (int i = 0; i < flpKeyProperty.Controls.Count; i++)
            {
                // The cast also accepts the checkbox row, because FlowLayoutPanel derives from
                // Panel.
                Panel pnlControl = (Panel)flpKeyProperty.Controls[i];
                if (pnlControl.Controls.Count == 2)
                {
                    // Controls[1] is the input, because BindKeyProperty adds the label first.
                    Control control = pnlControl.Controls[1];
                    if (control is ComboBox)
                    {
                        KeyValuePair<Entity, IList<Entity>> keyValue = (KeyValuePair<Entity, IList<Entity>>)control.Tag;
                        spukeyattr += keyValue.Key.GetString("Keys") + ":";
                        ComboBox comboBox = (ComboBox)control;
                        // Validation runs after the key has been appended. That is harmless,
                        // because failure returns before the strings are used.
                        if (!this.ValidateKeyPro(comboBox,keyValue.Key.GetString("Name")))
                        {
                            return;
                        }
                        // SelectedValue is safe to read here: validation has already rejected an
                        // unselected combo.
                        spukeyattr += DataConvert.ToString(comboBox.SelectedValue) + "|";
                        keypro += keyValue.Key.GetString("Name") + ":" + comboBox.Text + "|";
                    }
                    else if (control is TextBox)
                    {
                        KeyValuePair<Entity, IList<Entity>> keyValue = (KeyValuePair<Entity, IList<Entity>>)control.Tag;
                        spukeyattr += keyValue.Key.GetString("Keys") + ":";
                        TextBox textEdit = (TextBox)control;
                        if (!this.ValidateKeyPro(textEdit, keyValue.Key.GetString("Name")))
                        {
                            return;
                        }
                        spukeyattr += textEdit.Text + "|";
                        keypro += keyValue.Key.GetString("Name") + ":" + textEdit.Text + "|";
                    }
                }
            }
            //将尾部多余的'|'截掉
            if (!String.IsNullOrEmpty(spukeyattr))
            {
                // Only the trailing separator has to go. Every pair was appended together with its
                // own '|'.
                spukeyattr = spukeyattr.TrimEnd(new char[] { '|' });
            }
            if (!String.IsNullOrEmpty(keypro))
            {
                keypro = keypro.TrimEnd(new char[] { '|' });
            }
            this.BindSellProIng(keypro, spukeyattr);
        }

        /// <summary>
        /// 验证combobox的值
        /// </summary>
        /// <param name="cbx"></param>
        private bool ValidateKeyPro(ComboBox cbx, string proName)
        {
            // The combo is editable (DropDown), so the text can be blank or can be free text that
            // matches no list item. Both cases are rejected with different messages.
            string keyProValue = cbx.Text.Trim();
            if (string.IsNullOrEmpty(keyProValue))
            {
                MessageBox.Show("请从下拉框中选择“" + proName + "”值");
                return false;
            }
            // Typed text that matches no item leaves SelectedIndex at -1, so there would be no
            // SelectedValue to send.
            if (cbx.SelectedIndex == -1)
            {
                MessageBox.Show("请选择下拉框中存在的“" + proName + "”值");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证输入框的值
        /// </summary>
        /// <param name="cbx"></param>
        private bool ValidateKeyPro(TextBox textEdit, string proName)
        {
            // An empty text box is rejected. Whitespace-only text passes this check, because the
            // text is not trimmed.
            if (string.IsNullOrEmpty(textEdit.Text))
            {
                MessageBox.Show("请填写属性“" + proName + "”");
                return false;
            }
            //验证输入框特殊字符(不能包含|，；，：，',)
            string regStr = @"[|:;',]";
            // These characters are rejected because '|' and ':' separate the pairs and fields of
            // the strings built from this text.
            if (Regex.IsMatch(textEdit.Text, regStr))
            {
                MessageBox.Show("属性“" + proName + "”中不能包含特殊字符: |:;',等");
                return false;
            }
            // Any property whose name contains this word also has to match the stricter pattern
            // below.
            if (proName.IndexOf("货号") >= 0)
            {
                //验证货号输入框的值，并不区分大小写
                Regex reg = new Regex(@"^[0-9|A-Z|a-z][0-9|A-Z|a-z| |\*|\#|\-|_]{0,18}[0-9|A-Z|a-z|\*|\#|\-|_]$");
                // The pattern needs 2 to 20 characters: a letter or digit first, then up to 18
                // letters, digits, spaces or _*-#, and a last character that is not a space. "A"
                // fails for being too short, "AB-1" passes, and "AB " fails. The '|' inside the
                // brackets is a literal, but the earlier check already rejects it.
                if (!reg.IsMatch(textEdit.Text))
                {
                    MessageBox.Show("属性“" + proName + "”格式不正确！\n货号最长20位，可以是数字、英文大小写字母、空格以及特殊符号_*-#的组合。\n但首位必须为数字或英文字母，末尾不能包含空格，且所有字符必须为半角字符");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends the category, the readable key string, the key string and the shop id. The answer
        /// is an error text and a Spu. If the text is non-empty it is shown and nothing else
        /// happens. Otherwise the Spu's existing SKUs fill existSellProInShop and
        /// dicExistSelectSellPro, and the category's sales properties decide the next step.
        /// </summary>
        private void BindSellProIng(string keyPro, string spuKeyAttr)
        {
            obdeVioEditKeyPropertyController.ExcCode = "GetQQSpuSalesAttr";
            obdeVioEditKeyPropertyController.ExcText = "获取销售属性";
            obdeVioEditKeyPropertyController.ExcName = "获取销售属性";
            obdeVioEditKeyPropertyController.CurOpereateInfo = "正在获取销售属性，请稍候";
            obdeVioEditKeyPropertyController.MaxProgress = 100;
            obdeVioEditKeyPropertyController.AutoChangeProgerss = true;
            obdeVioEditKeyPropertyController.TimerInterval = 100;

            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            waitExcFinishForm.BeginExc(obdeVioEditKeyPropertyController, new object[] { this._categoryId, keyPro, spuKeyAttr, _ShopId });
            ExcResult excResult = waitExcFinishForm.Tag as ExcResult;

            if (excResult == null || excResult.ResultList == null || excResult.ResultList.Count <= 0)
            {
                return;
            }
            // A non-empty first result is an error message from the server, and it ends the step.
            string result = DataConvert.ToString(excResult.ResultList[0]);
            Spu responsePara = excResult.ResultList[1] as Spu;
            try
            {
                if (!string.IsNullOrEmpty(result))
                {
                    MessageBox.Show(result);
                    return;
                }
                // Keys listed in SpuSaleAttr become fixed checkbox states in BindSellProperty, so
                // the user cannot change which sales properties apply.
                IList<string> sellNotNullList = new List<string>();
                if (responsePara != null)
                {
                    if (!string.IsNullOrEmpty(responsePara.SpuSaleAttr))
                    {
                        string[] list = responsePara.SpuSaleAttr.Split('|');
                        for (int i = 0; i < list.Length; i++)
                        {
                            sellNotNullList.Add(list[i]);
                        }
                    }
                    //转换成QQBuyItemSellPropertyDTO模式
                    if (responsePara.SkuList != null && responsePara.SkuList.Count > 0)
                    {
                        // Rebuilt only when the Spu has SKUs. Otherwise the map keeps whatever an
                        // earlier call left in it.
                        dicExistSelectSellPro = new Dictionary<string, Dictionary<string, EntityCustom>>();
                        // All DTOs from this response share the Spu's key string, not the one
                        // built locally by GetSellPro.
                        string spukeyattr = responsePara.SpuKeyAttr;
                        foreach (SpuSku item in responsePara.SkuList)
                        {
                            ObdeVioItemSellPropertyDTO sellItemDTO = new ObdeVioItemSellPropertyDTO();
                            sellItemDTO.SpuId = DataConvert.ToString(item.SpuId);
                            sellItemDTO.SkuId = DataConvert.ToString(item.SkuId);
                            sellItemDTO.SpuKeyAttr = spukeyattr;
                            sellItemDTO.SpuKeyInfo = keyPro;
                            sellItemDTO.SkuSaleAttr = item.SkuSaleAttr;
                            // GetSkuSaleInfo turns "key:value" ids into "Name:ValueName" pairs by
                            // looking each one up through the controller.
                            sellItemDTO.SkuSaleInfo = GetSkuSaleInfo(item.SkuSaleAttr);
                            // State 0 marks a combination that already exists. BindSelectItemList
                            // draws such rows grey and without an action link.
                            sellItemDTO.State = 0;          //已存在
                            if (existSellProInShop == null)
                            {
                                existSellProInShop = new Dictionary<string, ObdeVioItemSellPropertyDTO>();
                                existSellProInShop.Add(sellItemDTO.SkuSaleAttr, sellItemDTO);
                            }
                            else
                            {
                                // If SkuSaleAttr repeats, the first SKU is kept.
                                if (!existSellProInShop.ContainsKey(item.SkuSaleAttr))
                                {
                                    existSellProInShop.Add(item.SkuSaleAttr, sellItemDTO);
                                }
                            }
                            //分解组合属性
                            string[] existSelectSellValues = sellItemDTO.SkuSaleInfo.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            // Splits the ids and the names into pairs that line up by position.
                            // GetSkuSaleInfo can return an empty string, and the length check then
                            // skips the SKU.
                            string[] existSelectSellAttrs = sellItemDTO.SkuSaleAttr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                            if (existSelectSellValues != null && existSelectSellAttrs != null && existSelectSellValues.Length == existSelectSellAttrs.Length)
                            {
                                for (int i = 0; i < existSelectSellAttrs.Length; i++)
                                {
                                    // Pair i gives the key and value ids, and the matching name
                                    // pair gives the property and value names. Any pair that does
                                    // not split into exactly two parts is ignored.
                                    string[] existSelectSellAttrStr = existSelectSellAttrs[i].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                                    string[] existSelectSellValueStr = existSelectSellValues[i].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                                    if (existSelectSellAttrStr != null && existSelectSellValueStr != null && existSelectSellValueStr.Length == 2 && existSelectSellAttrStr.Length == 2)
                                    {
                                        // Builds dicExistSelectSellPro[key][value], one
                                        // EntityCustom per distinct value seen for a sales
                                        // property. ObdeVioEditSellPropertyUCL_SelectSellEnd uses
                                        // these entries to add values that already exist to each
                                        // property's selection.
                                        if (!dicExistSelectSellPro.ContainsKey(existSelectSellAttrStr[0]))
                                        {
                                            Dictionary<string, EntityCustom> dataList = new Dictionary<string, EntityCustom>();
                                            EntityCustom dr = new EntityCustom();
                                            dr["name"] = existSelectSellValueStr[0];
                                            dr["value"] = existSelectSellValueStr[1];
                                            dr["KeyName"] = existSelectSellAttrStr[0];
                                            dr["KeyValue"] = existSelectSellAttrStr[1];
                                            dataList.Add(existSelectSellAttrStr[1], dr);
                                            dicExistSelectSellPro.Add(existSelectSellAttrStr[0], dataList);
                                        }
                                        else
                                        {
                                            // A value id seen in several SKUs is stored once, so
                                            // the first SKU's names are kept.
                                            if (!dicExistSelectSellPro[existSelectSellAttrStr[0]].ContainsKey(existSelectSellAttrStr[1]))
                                            {
                                                EntityCustom dr = new EntityCustom();
                                                dr["name"] = existSelectSellValueStr[0];
                                                dr["value"] = existSelectSellValueStr[1];
                                                dr["KeyName"] = existSelectSellAttrStr[0];
                                                dr["KeyValue"] = existSelectSellAttrStr[1];
                                                dicExistSelectSellPro[existSelectSellAttrStr[0]].Add(existSelectSellAttrStr[1], dr);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // A category without sales properties needs no value selection. The key strings
                // are saved at once, so btnOk_Click can return the single entry with an empty key.
                IList<Entity> sellPropertyList = obdeVioEditKeyPropertyController.GetSellPropertyBySortId(this._categoryId);
                if (sellPropertyList == null || sellPropertyList.Count == 0)
                {
                    // Both buttons are hidden because the key step is finished and there are no
                    // sales properties to confirm.
                    btnKeyPro.Visible = false;
                    btnSellPro.Visible = false;
                    string spusalesattr = string.Empty;
                    string proNameStr = string.Empty;
                    string proNameValueStr = string.Empty;
                    string spukeyattr = string.Empty;
                    // The last two outputs of SaveKeyPro are used here. The readable-info output
                    // is discarded.
                    this.SaveKeyPro(out spukeyattr, out proNameStr, out proNameValueStr, out spusalesattr);
                    _skuAttr = spusalesattr;
                    _spuAttr = spukeyattr;
                    _spuAttrInfo = proNameStr;
                    return;
                }
                else
                {
                    // pnlSellMsg and the checkbox row are added to grpItem's height inside
                    // BindSellProperty.
                    pnlSellMsg.Visible = true;
                    this.BindSellProperty(sellPropertyList, sellNotNullList);
                    btnKeyPro.Visible = false;
                    btnSellPro.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载销售属性失败");
                ExceptionLog.WriteLog("加载qq销售属性失败" + ex);
            }
        }

        /// <summary>
        /// Converts "propId:valueId|..." into "PropName:ValueName|...". For Valuetype 2 the
        /// converted number is written back as text instead. For example, "1:7|2:3", where 1 is a
        /// text property named A and 2 is a list property B whose value 3 is named X, gives
        /// "A:7|B:X". A pair that fails to split or resolve wipes everything built so far, and the
        /// loop continues with the next pair.
        /// </summary>
        private string GetSkuSaleInfo(string skuSaleAttr)
        {
            if (string.IsNullOrEmpty(skuSaleAttr))
            {
                return "";
            }
            string spusalesattrinfos = string.Empty;
            string[] sellItemArr = skuSaleAttr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in sellItemArr)
            {
                // The pair must have exactly one ':', otherwise the accumulated text is reset.
                string[] values = item.Split(':');
                if (values == null || values.Length != 2)
                {
                    spusalesattrinfos = string.Empty;
                    continue;
                }
                int proId = DataConvert.ToInt(values[0]);
                int proValue = DataConvert.ToInt(values[1]);
                // Properties are looked up within the current category, so _categoryId must
                // already be set.
                Entity existProEntity = obdeVioEditKeyPropertyController.GetPropertyByKey(proId, this._categoryId);
                if (existProEntity == null)
                {
                    spusalesattrinfos = string.Empty;
                    continue;
                }
                spusalesattrinfos += existProEntity.GetString("name");

                if (existProEntity.GetInt("Valuetype") == 2)
                {
                    spusalesattrinfos += ":" + DataConvert.ToString(proValue);
                }
                else
                {
                    // List values are resolved by property id, category and numeric value. A
                    // missing value entry resets the text in the same way as a missing property.
                    Entity existProValueEntity = obdeVioEditKeyPropertyController.GetPropertyValueByValueAndProID(existProEntity.GetInt("id"), this._categoryId, proValue);
                    if (existProValueEntity == null)
                    {
                        spusalesattrinfos = string.Empty;
                        continue;
                    }
                    spusalesattrinfos = spusalesattrinfos + ":" + existProValueEntity.GetString("name");
                }
                spusalesattrinfos += "|";
            }
            if (!string.IsNullOrEmpty(spusalesattrinfos))
            {
                // Drops the separator that was appended after the last pair.
                spusalesattrinfos = spusalesattrinfos.TrimEnd(new char[] { '|' });
            }
            return spusalesattrinfos;
        }

        /// <summary>
        /// 绑定销售属性
        /// </summary>
        /// <param name="sellPropertyList"></param>
        public void BindSellProperty(IList<Entity> sellPropertyList, IList<string> sellNotNullList)
        {
            //控件原始高度
            int oldHeight = pnlSellMsg.Height;

            //选择销售属性（包含必选，如颜色，和可选如尺码属性）
            FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel();
            // One auto-sized row holds a checkbox per sales property. Each checkbox's Tag keeps
            // the entity, so SaveKeyPro can read its Keys.
            flowLayoutPanel.Name = "panelSelectSellPro";
            flowLayoutPanel.AutoSize = true;
            flowLayoutPanel.Size = new Size(350, 30);
            flowLayoutPanel.BackColor = Color.Transparent;

            foreach (Entity item in sellPropertyList)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.Tag = item;
                checkBox.AutoSize = true;
                checkBox.Name = "chk" + item.GetString("Name");
                checkBox.Text = item.GetString("Name");
                // Properties whose Allownull is false are always checked and locked. If the server
                // supplied a key list, every other box is locked as well, checked only when its
                // Keys is on that list. Only when there is no list do optional boxes stay free.
                // Example: with the list "k1", optional k1 is checked and locked, and optional k2
                // is unchecked and locked.
                if (!item.GetBoolean("Allownull"))
                {
                    checkBox.Checked = true;
                    checkBox.Enabled = false;
                }
                else if (sellNotNullList != null && sellNotNullList.Count > 0 && sellNotNullList.Contains(item.GetString("Keys")))
                {
                    checkBox.Checked = true;
                    checkBox.Enabled = false;
                }
                else if (sellNotNullList != null && sellNotNullList.Count > 0 && !sellNotNullList.Contains(item.GetString("Keys")))
                {
                    checkBox.Checked = false;
                    checkBox.Enabled = false;
                }
                else
                {
                    checkBox.Checked = false;
                    checkBox.Enabled = true;
                }
                flowLayoutPanel.Controls.Add(checkBox);
            }
            // The row is added last and then moved to Count-2, which puts it between pnlSellMsg
            // and pnlBtn, because key panels always sit above those two.
            flpKeyProperty.Controls.Add(flowLayoutPanel);
            if (2 < flpKeyProperty.Controls.Count)
            {
                flpKeyProperty.Controls.SetChildIndex(flowLayoutPanel, flpKeyProperty.Controls.Count - 2);
            }

            // pnlSellMsg was hidden until now, so both its height and the new row's height are
            // added to grpItem. btnSellPro_Click subtracts the same sum.
            oldHeight = oldHeight + flowLayoutPanel.Height;


            //将关键属性设为不可编辑状态
            for (int i = 0; i < flpKeyProperty.Controls.Count; i++)
            {
                // The checkbox row is skipped. With exactly two checkboxes it would otherwise
                // match the two-child test, and its second box would be disabled.
                if (flpKeyProperty.Controls[i] is FlowLayoutPanel)
                {
                    continue;
                }
                Panel pnlControl = (Panel)flpKeyProperty.Controls[i];
                // Locks each key input once the sales data has loaded. pnlBtn is excluded so its
                // buttons stay usable. pnlSellMsg also has two children, so its second label is
                // disabled too.
                if (pnlControl.Controls.Count == 2 && pnlControl != pnlBtn)
                {
                    Control control = pnlControl.Controls[1];
                    control.Enabled = false;
                }
            }
            // grpItem grows and grpSellPro is pushed down by the height that was added.
            grpItem.Height += oldHeight;
            grpSellPro.Location = new Point(grpSellPro.Location.X, grpSellPro.Location.Y + oldHeight);
        }

        /// <summary>
        /// Reads the current state of the key panels and the checkbox row. It returns the key
        /// string "Keys:value", the readable form "Name:BeanName", the detailed form
        /// "Id:BeanValue:Name:BeanName" (text inputs use "Id:0:Name:text"), and the Keys of every
        /// checked sales property. Each result is '|'-separated with no trailing separator.
        /// </summary>
        private void SaveKeyPro(out string spukeyattr, out string keypro, out string keyproinfos, out string spusalesattr)
        {
            spukeyattr = string.Empty;
            keypro = string.Empty;
            keyproinfos = string.Empty;
            spusalesattr = string.Empty;
            for (int i = 0; i < flpKeyProperty.Controls.Count; i++)
            {
                Panel pnlControl = (Panel)flpKeyProperty.Controls[i];
                // Besides the key panels, two-child panels include pnlSellMsg and pnlBtn, and
                // possibly the checkbox row. Their second child is neither a ComboBox nor a
                // TextBox, so they add nothing.
                if (pnlControl.Controls.Count == 2)
                {
                    Control control = pnlControl.Controls[1];
                    if (control is ComboBox)
                    {
                        KeyValuePair<Entity, IList<Entity>> keyValue = (KeyValuePair<Entity, IList<Entity>>)control.Tag;
                        ComboBox comboBox = (ComboBox)control;
                        // Combo values are taken without validation here. A typed value that
                        // matches no item contributes "Keys:" with an empty value.
                        spukeyattr += keyValue.Key.GetString("Keys") + ":" + DataConvert.ToString(comboBox.SelectedValue) + "|";
                        // SelectedItem is null for text that matches no item. Such a combo then
                        // adds to the key string but not to the readable strings.
                        Bean Bean = comboBox.SelectedItem as Bean;
                        if (Bean != null)
                        {
                            keypro += keyValue.Key.GetString("Name") + ":" + Bean.Name + "|";
                            keyproinfos += keyValue.Key.GetString("Id") + ":" + Bean.Value + ":" + keyValue.Key.GetString("Name") + ":" + Bean.Name + "|";
                        }
                    }
                    else if (control is TextBox)
                    {
                        KeyValuePair<Entity, IList<Entity>> keyValue = (KeyValuePair<Entity, IList<Entity>>)control.Tag;
                        TextBox textEdit = (TextBox)control;
                        spukeyattr += keyValue.Key.GetString("Keys") + ":" + textEdit.Text + "|";
                        keypro += keyValue.Key.GetString("Name") + ":" + textEdit.Text + "|";
                        // Text inputs have no value id, so 0 is used in its place.
                        keyproinfos += keyValue.Key.GetString("Id") + ":0:" + keyValue.Key.GetString("Name") + ":" + textEdit.Text + "|";
                    }
                }
            }
            //将尾部多余的'|'截掉
            if (!String.IsNullOrEmpty(spukeyattr))
            {
                spukeyattr = spukeyattr.TrimEnd(new char[] { '|' });
            }
            if (!String.IsNullOrEmpty(keypro))
            {
                keypro = keypro.TrimEnd(new char[] { '|' });
            }
            if (!String.IsNullOrEmpty(keyproinfos))
            {
                keyproinfos = keyproinfos.TrimEnd(new char[] { '|' });
            }

            // Only the first FlowLayoutPanel child exists in practice, and all of its checked
            // boxes are collected in display order.
            foreach (Control item in flpKeyProperty.Controls)
            {
                FlowLayoutPanel pnlSellPro = item as FlowLayoutPanel;
                if (pnlSellPro != null)
                {
                    for (int i = 0; i < pnlSellPro.Controls.Count; i++)
                    {
                        CheckBox check = (CheckBox)pnlSellPro.Controls[i];
                        if (check.Checked)
                        {
                            Entity entity = check.Tag as Entity;
                            if (entity != null)
                            {
                                // A checkbox counts whether or not it is locked, so mandatory
                                // properties are always included.
                                spusalesattr += entity.GetString("Keys") + "|";
                            }
                        }
                    }
                }
            }
            //将尾部多余的'|'截掉
            if (!String.IsNullOrEmpty(spusalesattr))
            {
                spusalesattr = spusalesattr.TrimEnd(new char[] { '|' });
            }
        }

        /// <summary>
        /// Same step as pressing Enter in a key input.
        /// </summary>
        private void btnKeyPro_Click(object sender, EventArgs e)
        {
            this.GetSellPro();
        }

        /// <summary>
        /// Commits the chosen sales properties and builds a value-selection control and grid
        /// columns for each. It then removes the checkbox row and shrinks grpItem back. SaveKeyPro
        /// must run first, because the checked boxes are read from the row that is removed
        /// afterwards.
        /// </summary>
        private void btnSellPro_Click(object sender, EventArgs e)
        {
            string spusalesattr = string.Empty;
            string proNameStr = string.Empty;
            string proNameValueStr = string.Empty;
            string spukeyattr = string.Empty;
            this.SaveKeyPro(out spukeyattr, out proNameStr, out proNameValueStr, out spusalesattr);
            _skuAttr = spusalesattr;
            _spuAttr = spukeyattr;
            _spuAttrInfo = proNameStr;
            // Creates the columns and the value controls, then shows the existing combinations in
            // dgvSelectItem.
            this.BindSellPropertyList(spusalesattr);

            //清除设置销售属性界面
            int moveHeight = pnlSellMsg.Height;
            btnSellPro.Visible = false;
            pnlSellMsg.Visible = false;
            // Only the first FlowLayoutPanel is removed. The loop breaks right after Remove, so
            // the collection is not enumerated again after being changed.
            foreach (Control item in flpKeyProperty.Controls)
            {
                FlowLayoutPanel pnlSellPro = item as FlowLayoutPanel;
                if (pnlSellPro != null)
                {
                    moveHeight += pnlSellPro.Height;
                    flpKeyProperty.Controls.Remove(item);
                    break;
                }
            }
            // Reverses the growth added in BindSellProperty: pnlSellMsg height plus the checkbox
            // row height.
            grpItem.Height -= moveHeight;
            grpSellPro.Location = new Point(grpSellPro.Location.X, grpSellPro.Location.Y - moveHeight); 
        }

        /// <summary>
        /// Turns a '|'-joined list of sales-property Keys into the category's matching property
        /// entities with their value lists, binds them, and refreshes the grids. An empty string
        /// still yields one empty entry, so only a property whose Keys is empty could match. The
        /// state and action columns are added in any case.
        /// </summary>
        private void BindSellPropertyList(string spusalesattr)
        {
            if (_categoryId <= 0)
            {
                return;
            }
            IList<Entity> list = obdeVioEditKeyPropertyController.GetSellPropertyBySortId(_categoryId);
            if (list == null)
            {
                return;
            }
            // An example input is "k1|k2", which selects the properties whose Keys are k1 and k2,
            // in the order the category list gives them.
            string[] keyStr = spusalesattr.Split('|');
            IList<string> nameKeyList = new List<string>();
            for (int i = 0; i < keyStr.Length; i++)
            {
                nameKeyList.Add(keyStr[i]);
            }
            IDictionary<Entity, IList<Entity>> dicSellPro = new Dictionary<Entity, IList<Entity>>();
            if (nameKeyList.Count > 0)
            {
                foreach (Entity item in list)
                {
                    if (nameKeyList.Contains(item.GetString("Keys")))
                    {
                        // Each matching property gets its selectable values from
                        // GetSysProValueList by property id.
                        dicSellPro.Add(item, obdeVioEditKeyPropertyController.GetSysProValueList(item.GetInt("Id")));
                    }
                }
            }
            this.BindSellProperty(dicSellPro);
            // Shows the existing combinations straight away, before the user has picked any value.
            BindSelectItemList();
        }

        /// <summary>
        /// Rebuilds the rows of both grids from newAddSellPro and existSellProInShop. Columns are
        /// kept. New entries in State 1 go to dgvDelItem with a "还原" link, and all other entries go
        /// to dgvSelectItem. Existing combinations are added after them, in grey and without a
        /// link. Each row's Tag is its dictionary key, which the CellClick handlers use to find the
        /// entry.
        /// </summary>
        private void BindSelectItemList()
        {
            dgvDelItem.Rows.Clear();
            dgvSelectItem.Rows.Clear();
            // Rows are cleared before this check, so with no data both grids end up empty.
            if (existSellProInShop == null || newAddSellPro == null)
            {
                return;
            }
            //新增选择的销售属性
            foreach (string strKey in newAddSellPro.Keys)
            {
                ObdeVioItemSellPropertyDTO newSellPro = newAddSellPro[strKey];
                DataGridViewRow dataGridViewRow = null;
                string titleName=string.Empty;
                // The grid decides the column prefix: "del" for dgvDelItem and "select" for
                // dgvSelectItem. These match the names given in BindSellProperty.
                if (newSellPro.State == 1)
                {
                    int index = dgvDelItem.Rows.Add();
                    dataGridViewRow = dgvDelItem.Rows[index];
                    titleName = "del";
                }
                else
                {
                    int index = dgvSelectItem.Rows.Add();
                    dataGridViewRow = dgvSelectItem.Rows[index];
                    titleName = "select";
                }
                if (newSellPro.SkuSaleInfo != null)
                {
                    // SkuSaleInfo holds "PropName:ValueName" pairs. The property name picks the
                    // column, so it must equal an entity Name bound in BindSellProperty.
                    string[] existSelectSellValues = newSellPro.SkuSaleInfo.Split('|');
                    foreach (string item in existSelectSellValues)
                    {
                        string[] str = item.Split(':');
                        if (str != null && str.Length == 2)
                        {
                            dataGridViewRow.Cells[titleName + str[0]].Value = str[1];
                        }
                    }
                }
                // State 2 is a new combination with a delete link, State 1 is a deleted one with a
                // restore link, and State 0 is shown as existing.
                switch (newSellPro.State)
                {
                    case 2:
                        dataGridViewRow.Cells[titleName + "State"].Value = "新增";
                        dataGridViewRow.Cells[titleName + "Del"].Value = "删除";
                        break;
                    case 1:
                        dataGridViewRow.Cells[titleName + "State"].Value = "已删除";
                        dataGridViewRow.Cells[titleName + "Reset"].Value = "还原";
                        break;
                    case 0:
                        dataGridViewRow.Cells[titleName + "State"].Value = "已存在";
                        dataGridViewRow.Cells[titleName + "Del"].Value = "";
                        dataGridViewRow.DefaultCellStyle.ForeColor = Color.Gray;
                        break;
                }
                // CellClick reads this key back to find the DTO in newAddSellPro.
                dataGridViewRow.Tag = strKey;
            }
            //已存在的销售属性
            foreach (string strKey in existSellProInShop.Keys)
            {
                // Existing entries always go to dgvSelectItem, and their empty action cell means a
                // click does nothing.
                ObdeVioItemSellPropertyDTO existSellPro = existSellProInShop[strKey];
                DataGridViewRow dataGridViewRow = null;
                int index = dgvSelectItem.Rows.Add();
                dataGridViewRow = dgvSelectItem.Rows[index];
                if (existSellPro.SkuSaleInfo != null)
                {
                    // Empty entries are removed here, so an empty SkuSaleInfo fills no property
                    // cells.
                    string[] existSelectSellValues = existSellPro.SkuSaleInfo.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string item in existSelectSellValues)
                    {
                        string[] str = item.Split(':');
                        if (str != null && str.Length == 2)
                        {
                            dataGridViewRow.Cells["select" + str[0]].Value = str[1];
                        }
                    }
                }
                dataGridViewRow.Cells["selectState"].Value = "已存在";
                dataGridViewRow.Cells["selectDel"].Value = "";
                dataGridViewRow.DefaultCellStyle.ForeColor = Color.Gray;
                dataGridViewRow.Tag = strKey;
            }
        }

        /// <summary>
        /// 绑定销售属性
        /// </summary>
        /// <param name="sellPropertyList"></param>
        public void BindSellProperty(IDictionary<Entity, IList<Entity>> dicSellPro)
        {
            // Each call appends the state and action columns to both grids. The property columns
            // inserted afterwards at 0, 1, ... push them to the right. With two properties, the
            // grid reads: prop1, prop2, state, action.
            DataGridViewTextBoxColumn stateColumn = new DataGridViewTextBoxColumn();
            stateColumn.Name = "selectState";
            stateColumn.HeaderText = "状态";
            DataGridViewLinkColumn deleteColumn = new DataGridViewLinkColumn();
            deleteColumn.Name = "selectDel";
            deleteColumn.HeaderText = "操作";
            deleteColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvSelectItem.Columns.Add(stateColumn);
            dgvSelectItem.Columns.Add(deleteColumn);
            DataGridViewTextBoxColumn deletestateColumn = new DataGridViewTextBoxColumn();
            deletestateColumn.Name = "delState";
            deletestateColumn.HeaderText = "状态";
            DataGridViewLinkColumn updateColumn = new DataGridViewLinkColumn();
            updateColumn.Name = "delReset";
            updateColumn.HeaderText = "操作";
            updateColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvDelItem.Columns.Add(deletestateColumn);
            dgvDelItem.Columns.Add(updateColumn);
            // A null map still leaves the state and action columns in place, which
            // BindSelectItemList needs to fill them.
            if (dicSellPro == null)
            {
                return;
            }
            int i = 0;
            foreach (KeyValuePair<Entity, IList<Entity>> keyValuePair in dicSellPro)
            {
                Entity entity = keyValuePair.Key;
                DataGridViewTextBoxColumn selectColumn = new DataGridViewTextBoxColumn();
                selectColumn.Name = "select" + entity.GetString("Name");
                selectColumn.HeaderText = entity.GetString("Name");
                // The column Tag keeps the property's keys string.
                selectColumn.Tag = entity.GetString("keys");
                DataGridViewTextBoxColumn delColumn = new DataGridViewTextBoxColumn();
                delColumn.Name = "del" + entity.GetString("Name");
                delColumn.HeaderText = entity.GetString("Name");
                delColumn.Tag = entity.GetString("keys");
                dgvSelectItem.Columns.Insert(i, selectColumn);
                dgvDelItem.Columns.Insert(i, delColumn);

                Panel panel = new Panel();
                panel.Name = "panel" + entity.GetString("Name");
                panel.Size = new Size(350, 180);
                panel.BackColor = Color.Transparent;

                // One value picker per sales property. Its SelectSend event triggers the
                // recomputation of combinations in ObdeVioEditSellPropertyUCL_SelectSellEnd.
                ObdeVioEditSellPropertyUCL element = new ObdeVioEditSellPropertyUCL();
                element.SelectSend += ObdeVioEditSellPropertyUCL_SelectSellEnd;
                element.Name = "obdeVioSellProUcl" + entity.GetString("Name");
                element.Dock = System.Windows.Forms.DockStyle.Fill;
                element.InitialControls(entity, keyValuePair.Value);
                // The entity in Tag is how ObdeVioEditSellPropertyUCL_SelectSellEnd finds the
                // property key for this picker.
                element.Tag = entity;
                panel.Controls.Add(element);
                flpSellPro.Controls.Add(panel);
                i++;
                // Builds the "Name:keys|" text that btnOk_Click returns.
                _saleProInfo += entity.GetString("Name") + ":" + entity.GetString("keys") + "|";
            }
        }

        /// <summary>
        /// 类目属性改变后触发
        /// </summary>
        void ObdeVioEditSellPropertyUCL_SelectSellEnd()
        {
            // Collects one table of chosen values per sales-property picker and adds the values
            // that already exist for that property. It then rebuilds newAddSellPro from scratch as
            // their Cartesian product and redraws the grids. Because the map is rebuilt, earlier
            // delete choices are reset. If any picker yields no table, nothing changes.
            List<DataTable> dtList = new List<DataTable>();
            foreach (Control panel in flpSellPro.Controls)
            {
                Panel pnl = panel as Panel;
                if (pnl != null)
                {
                    // The picker is expected as the first child of each panel created in
                    // BindSellProperty.
                    ObdeVioEditSellPropertyUCL uclElement = pnl.Controls[0] as ObdeVioEditSellPropertyUCL;
                    if (uclElement != null)
                    {
                        Entity sellProEntity = uclElement.Tag as Entity;
                        if (sellProEntity != null)
                        {
                            string key = sellProEntity.GetString("keys");
                            // The returned table is copied, so rows for existing values can be
                            // added without touching the picker's own table.
                            DataTable dt = uclElement.SelectSellProDT;
                            //从选择的列表中获取数据
                            DataTable ndt = dt.Copy();
                            //从存在的数据中获取选择数据（暂时只允许修改新增的，前面已存在的不允许修改）
                            if (dt != null)
                            {
                                if (dicExistSelectSellPro != null && dicExistSelectSellPro.ContainsKey(key))
                                {
                                    if (dt.Rows.Count > 0)
                                    {
                                        foreach (DataRow row in dt.Rows)
                                        {
                                            // Each chosen row whose Value is not an existing value
                                            // adds every existing value once more. Two such rows
                                            // add them twice, and the duplicate combinations this
                                            // creates are dropped by the ContainsKey checks in
                                            // GetDescartList.
                                            if (!dicExistSelectSellPro[key].ContainsKey(DataConvert.ToString(row["Value"])))
                                            {
                                                foreach (string value in dicExistSelectSellPro[key].Keys)
                                                {
                                                    EntityCustom dr = dicExistSelectSellPro[key][value];
                                                    // The object array is positional, so its order must
                                                    // follow the column order of the picker's
                                                    // SelectSellProDT.
                                                    ndt.Rows.Add(new object[] { dr["value"], dr["KeyValue"], dr["name"], dr["KeyName"] });
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With nothing chosen, the existing values alone take part
                                        // in the product.
                                        foreach (string value in dicExistSelectSellPro[key].Keys)
                                        {
                                            EntityCustom dr = dicExistSelectSellPro[key][value];
                                            ndt.Rows.Add(new object[] { dr["value"], dr["KeyValue"], dr["name"], dr["KeyName"] });
                                        }
                                    }
                                }
                                dtList.Add(ndt);
                            }
                        }
                    }
                }
            }
            // Fewer tables than pickers means at least one property has no table. The product
            // would be incomplete, so the previous combinations stay.
            if (dtList.Count < flpSellPro.Controls.Count)
            {
                return;
            }
            newAddSellPro = new Dictionary<string, ObdeVioItemSellPropertyDTO>();
            // 笛卡尔积
            GetDescartList(dtList);
            BindSelectItemList();
        }

        /// <summary>
        /// Expands the tables into every combination and turns each into a "KeyValue:value|..." key
        /// with matching "KeyName:name|..." info text. It queues as State 2 only the combinations
        /// that existSellProInShop neither contains nor covers. For example, with existing key
        /// "1:10|2:20", the candidate "1:10" is covered and skipped, while "1:10|3:30" is queued.
        /// </summary>
        private void GetDescartList(List<DataTable> list)
        {
            List<string> descartesList = new List<string>();
            // The initial empty prefix makes every result start with '|'. The RemoveEmptyEntries
            // split below removes that empty part.
            Descartes(list, 0, descartesList, string.Empty);
            foreach (string stringStr in descartesList)
            {
                string[] arraystr = stringStr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                string skuNameAttr = string.Empty;
                string skusalesattr = string.Empty;
                foreach (string str in arraystr)
                {
                    // Each segment is KeyName:name:KeyValue:value. The first two fields form the
                    // info pair, and the last two form the key pair.
                    string[] strs = str.Split(':');
                    if (strs != null && strs.Length == 4)
                    {
                        skuNameAttr += strs[0] + ":" + strs[1] + "|";
                        skusalesattr += strs[2] + ":" + strs[3] + "|";
                    }
                }
                if (!string.IsNullOrEmpty(skuNameAttr))
                {
                    skuNameAttr = skuNameAttr.TrimEnd(new char[] { '|' });
                }
                if (!string.IsNullOrEmpty(skusalesattr))
                {
                    skusalesattr = skusalesattr.TrimEnd(new char[] { '|' });
                }
                //判断已存在的数据中是否不存在
                if (!existSellProInShop.ContainsKey(skusalesattr))
                {
                    //判断已存在的数据中是否是待选择数据的子集
                    string[] arraySellPro = skusalesattr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    // A combination also counts as existing when every one of its pairs occurs as
                    // a pair of a single existing key. The test compares whole pairs of the key.
                    // An empty combination never counts
                    // as existing.
                    bool isExist = false;
                    // Checks existing keys one by one. A key covers the candidate only if every
                    // candidate pair appears among that key's own pairs.
                    foreach (string key in existSellProInShop.Keys)
                    {
                        foreach (string item in arraySellPro)
                        {
                            if (Array.IndexOf(key.Split('|'), item) < 0)
                            {
                                isExist = false;
                                break;
                            }
                            else
                            {
                                isExist = true;
                            }
                        }
                        if (isExist)
                        {
                            break;
                        }
                    }
                    // Combinations already queued in this pass are added only once.
                    if (!isExist && !newAddSellPro.ContainsKey(skusalesattr))
                    {
                        ObdeVioItemSellPropertyDTO dto = new ObdeVioItemSellPropertyDTO();
                        dto.SkuSaleAttr = skusalesattr;
                        dto.SkuSaleInfo = skuNameAttr;
                        // New combinations take the key strings saved by btnSellPro_Click or by
                        // the edit setup.
                        dto.SpuKeyAttr = _spuAttr;
                        dto.SpuKeyInfo = _spuAttrInfo;
                        dto.State = 2;      //新增
                        newAddSellPro.Add(skusalesattr, dto);
                    }
                }
            }
        }

        /// <summary>
        /// Recursive Cartesian product. Level count walks the rows of table count and appends
        /// "|KeyName:name:KeyValue:value" to the prefix. The last table adds the finished string to
        /// result. Two tables with rows {a1, a2} and {b1} give two results: a1+b1 and a2+b1. An
        /// empty table at any level produces no results.
        /// </summary>
        private static string Descartes(List<DataTable> list, int count, List<string> result, string data)
        {
            string desc = data;
            DataTable dt = list[count];
            foreach (DataRow dr in dt.Rows)
            {
                //递归的停止条件和递归终止有所不同，也可说是相反的  
                if (count + 1 < list.Count)
                {
                    // Each deeper call receives the original prefix plus this row, so sibling rows
                    // do not leak into each other's combinations.
                    desc += Descartes(list, count + 1, result, data + "|" + dr["KeyName"] + ":" + dr["name"] + ":" + dr["KeyValue"] + ":" + dr["value"]);
                }
                else
                {
                    result.Add(data + "|" + dr["KeyName"] + ":" + dr["name"] + ":" + dr["KeyValue"] + ":" + dr["value"]);
                }
            }
            return desc;
        }

        /// <summary>
        /// Clicking a "删除" cell in dgvSelectItem moves that new combination to State 1. The refresh
        /// then moves its row to dgvDelItem. Existing rows have an empty action cell and no key in
        /// newAddSellPro, so they cannot be deleted.
        /// </summary>
        private void dgvSelectItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0)
            {
                return;
            }
            // Negative indexes are header clicks and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // This is a reference comparison. It matches because BindSelectItemList puts the same
            // string literal into the cell, so both texts must stay literals.
            if (dgvSelectItem[e.ColumnIndex, e.RowIndex].Value == (object)"删除")
            {
                string key=dgvSelectItem.Rows[e.RowIndex].Tag as string;
                if (!string.IsNullOrEmpty(key) && newAddSellPro.ContainsKey(key))
                {
                    newAddSellPro[key].State = 1;
                    this.BindSelectItemList();
                }
            }
        }

        /// <summary>
        /// Clicking a "还原" cell in dgvDelItem sets the entry back to State 2, and the refresh
        /// returns it to dgvSelectItem.
        /// </summary>
        private void dgvDelItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0)
            {
                return;
            }
            if (e.RowIndex < 0)
            {
                return;
            }
            if (dgvDelItem[e.ColumnIndex, e.RowIndex].Value == (object)"还原")
            {
                string key = dgvDelItem.Rows[e.RowIndex].Tag as string;
                if (!string.IsNullOrEmpty(key) && newAddSellPro.ContainsKey(key))
                {
                    newAddSellPro[key].State = 2;
                    this.BindSelectItemList();
                }
            }
        }

        /// <summary>
        /// 编辑商品新增
        /// </summary>
        public void EditObdeVioProdutctKeyValue() 
        {
            // Edit setup. It runs only with the item id and category passed to the edit
            // constructor. It locks the category, shows its name, clears earlier state and loads
            // the item's stored key and sales values.
            if (ItemId <= 0)
            {
                return;
            }
            // Without a category there is nothing to load, and the property panel is hidden.
            if (_categoryId <= 0)
            {
                pnlPro.Visible = false;
                return; 
            }
            //不允许修改已发布商品类目
            btnSelectSort.Enabled = false;
            Entity sortEntity = obdeVioEditKeyPropertyController.GetSortInfoBySortId(_categoryId);
            if (sortEntity != null)
            {
                txtSortName.Text = sortEntity.GetString("name");
            }
            // dicExistSelectSellPro is not reset here, because BindEditSellProIng creates it
            // again.
            existSellProInShop = new Dictionary<string, ObdeVioItemSellPropertyDTO>();
            
            _skuAttr = string.Empty;
            _spuAttr = string.Empty;
            _spuAttrInfo = string.Empty;
            _saleProInfo = string.Empty;

            // Clears the dynamic panels and grid columns before the item's values are bound.
            ClearData();
            this.BindEditObdeVioFromValue();
        }

        /// <summary>
        /// 获取商品值
        /// </summary>
        private void BindEditObdeVioFromValue()
        {
            // Loads the stored key properties of ItemId. The first result maps each stored value
            // (EntityCustom) to its value list.
            obdeVioEditKeyPropertyController.ExcCode = "GetEditKeyProperty";
            obdeVioEditKeyPropertyController.ExcText = "获取关键属性";
            obdeVioEditKeyPropertyController.ExcName = "获取关键属性";
            obdeVioEditKeyPropertyController.CurOpereateInfo = "正在获取关键属性，请稍候";
            obdeVioEditKeyPropertyController.MaxProgress = 100;
            obdeVioEditKeyPropertyController.AutoChangeProgerss = true;
            obdeVioEditKeyPropertyController.TimerInterval = 100;

            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            waitExcFinishForm.BeginExc(obdeVioEditKeyPropertyController, new object[] { this.ItemId });
            ExcResult excResult = waitExcFinishForm.Tag as ExcResult;
            if (excResult == null || excResult.ResultList == null || excResult.ResultList.Count <= 0)
            {
                return ;
            }
            // A null cast makes BindEditKeyProperty return, so the sales values are not loaded
            // either.
            IDictionary<EntityCustom, IList<Entity>> dicKeyPro = excResult.ResultList[0] as IDictionary<EntityCustom, IList<Entity>>;
            this.BindEditKeyProperty(dicKeyPro, 0);
            // Both confirm buttons stay hidden because edit mode skips the key and sales-property
            // steps.
            btnKeyPro.Visible = false;
            btnSellPro.Visible = false;
            pnlPro.Visible = true;
            pnlSellMsg.Visible = false;
        }

        /// <summary>
        /// Builds read-only key panels from the stored values the same way BindKeyProperty builds
        /// them, but without the event handlers. Along the way it rebuilds _spuAttr as
        /// "propertyKeys:value|..." and _spuAttrInfo as "proName:name|..." in enumeration order. It
        /// then loads the sales values, so BindEditSellProIng always sees the finished key strings.
        /// </summary>
        private void BindEditKeyProperty(IDictionary<EntityCustom, IList<Entity>> dicKeyPro,int index)
        {
            if (dicKeyPro == null)
            {
                return;
            }
            // Cleared here because the loop below appends to both strings.
            _spuAttr = string.Empty;
            _spuAttrInfo = string.Empty;
            //控件原始高度
            int oldHeight = flpKeyProperty.Height;
            foreach (KeyValuePair<EntityCustom, IList<Entity>> keyValue in dicKeyPro)
            {
                EntityCustom entity = keyValue.Key;
                Panel controlsPanel = new Panel();
                controlsPanel.Name = "panel" + entity.GetString("proName");
                controlsPanel.Size = new Size(350, 30);
                controlsPanel.BackColor = Color.Transparent;

                Label label = new Label();
                label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(134)));
                label.Name = "lbl" + entity.GetString("proName");
                label.Location = new System.Drawing.Point(20, 5);
                label.Text = entity.GetString("proName") + "："; 
                controlsPanel.Controls.Add(label);

                if (entity.GetInt("Valuetype") == 0)
                {
                    ComboBox comboBox = new ComboBox();
                    comboBox.FormattingEnabled = true;
                    comboBox.Location = new System.Drawing.Point(120, 5);
                    comboBox.Name = "com" + entity.GetString("proName");
                    comboBox.Size = new System.Drawing.Size(121, 20);
                    comboBox.Tag = keyValue;
                    comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                    List<Bean> dataSourceList = new List<Bean>();
                    foreach (Entity comboBoxValue in keyValue.Value)
                    {
                        Bean Bean = new Bean(comboBoxValue.GetString("name"), comboBoxValue.GetString("value"));
                        dataSourceList.Add(Bean);
                        // The combo is filled through Items. It is disabled further down, so the
                        // user cannot change it.
                        comboBox.Items.Add(Bean);    
                    }
                    comboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                    comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
                    controlsPanel.Controls.Add(comboBox);
                    // The stored value goes into the key string, and the readable string takes the
                    // stored name. Text properties do the same with the name.
                    this._spuAttr += entity.GetString("propertyKeys") + ":" + entity.GetString("value") + "|";
                    this._spuAttrInfo +=  entity.GetString("proName") + ":" + entity.GetString("name") + "|";
                    // Puts the stored name into the combo's text.
                    comboBox.SelectedText = entity.GetString("name");
                }
                else if (entity.GetInt("Valuetype") == 2)
                {
                    TextBox textEdit = new TextBox();
                    textEdit.Location = new System.Drawing.Point(120, 5);
                    textEdit.Name = "text" + entity.GetString("proName");
                    textEdit.Size = new System.Drawing.Size(121, 21);
                    textEdit.Tag = keyValue;
                    // The text box shows the stored value.
                    textEdit.Text = entity.GetString("value");
                    controlsPanel.Controls.Add(textEdit);
                    this._spuAttr += entity.GetString("propertyKeys") + ":" + entity.GetString("value") + "|";
                    this._spuAttrInfo += entity.GetString("proName") + ":" + entity.GetString("name") + "|";
                }
                flpKeyProperty.Controls.Add(controlsPanel);
                // As in BindKeyProperty, reusing the same index shows the panels in reverse
                // enumeration order.
                if (index < flpKeyProperty.Controls.Count)
                {
                    flpKeyProperty.Controls.SetChildIndex(controlsPanel, index);
                }
            }
            if (flpKeyProperty.Height != oldHeight)
            {
                grpItem.Height = grpItem.Height + flpKeyProperty.Height - oldHeight;
                grpSellPro.Location = new Point(grpSellPro.Location.X, grpSellPro.Location.Y + flpKeyProperty.Height - oldHeight);
            }
            //将关键属性设为不可编辑状态
            for (int i = 0; i < flpKeyProperty.Controls.Count; i++)
            {
                // Every input with a stored value is disabled. No checkbox row exists in edit
                // mode, so the plain Panel cast is enough here.
                Panel pnlControl = (Panel)flpKeyProperty.Controls[i];
                if (pnlControl.Controls.Count == 2 && pnlControl != pnlBtn)
                {
                    Control control = pnlControl.Controls[1];
                    control.Enabled = false;
                }
            }
            // Trimmed only now, because the loop above appended a '|' after each pair.
            if (!string.IsNullOrEmpty(this._spuAttr))
            {
                this._spuAttr = this._spuAttr.TrimEnd(new char[] { '|' });
            }
            if (!string.IsNullOrEmpty(this._spuAttrInfo))
            {
                this._spuAttrInfo = this._spuAttrInfo.TrimEnd(new char[] { '|' });
            }
            //绑定销售属性
            this.BindEditSellProIng();
        }

        private void BindEditSellProIng()
        {
            // Loads the item's existing combinations together with the keys of its sales
            // properties. Both results are needed, so fewer than two counts as failure.
            obdeVioEditKeyPropertyController.ExcCode = "GetQQEditSpuSalesAttr";
            obdeVioEditKeyPropertyController.ExcText = "获取销售属性";
            obdeVioEditKeyPropertyController.ExcName = "获取销售属性";
            obdeVioEditKeyPropertyController.CurOpereateInfo = "正在获取销售属性，请稍候";
            obdeVioEditKeyPropertyController.MaxProgress = 100;
            obdeVioEditKeyPropertyController.AutoChangeProgerss = true;
            obdeVioEditKeyPropertyController.TimerInterval = 100;

            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            waitExcFinishForm.BeginExc(obdeVioEditKeyPropertyController, new object[] { this._categoryId, ItemId });
            ExcResult excResult = waitExcFinishForm.Tag as ExcResult;

            if (excResult == null || excResult.ResultList == null || excResult.ResultList.Count < 2)
            {
                return;
            }
            try
            {
                // Each entity gives "sellproInfos" (key pairs) and "skuname" (name pairs). They
                // fill existSellProInShop and dicExistSelectSellPro the same way BindSellProIng
                // does.
                IList<Entity> existSellProList = excResult.ResultList[0] as IList<Entity>;
                string existSelectSellPro = DataConvert.ToString(excResult.ResultList[1]);
                dicExistSelectSellPro = new Dictionary<string, Dictionary<string, EntityCustom>>();
                if (existSellProList != null && existSellProList.Count > 0)
                {
                    //转换成QQBuyItemSellPropertyDTO模式
                    foreach (Entity item in existSellProList)
                    {
                        ObdeVioItemSellPropertyDTO sellItemDTO = new ObdeVioItemSellPropertyDTO();
                        // These strings come from BindEditKeyProperty, which must have trimmed
                        // them before this point.
                        sellItemDTO.SpuKeyAttr = this._spuAttr;
                        sellItemDTO.SpuKeyInfo = this._spuAttrInfo;
                        sellItemDTO.SkuSaleAttr = item.GetString("sellproInfos");
                        sellItemDTO.SkuSaleInfo = item.GetString("skuname");
                        // Stored combinations are State 0 and shown greyed, so only newly added
                        // ones can be deleted.
                        sellItemDTO.State = 0;  //编辑时已存在的为不可编辑的
                        if (existSellProInShop == null)
                        {
                            existSellProInShop = new Dictionary<string, ObdeVioItemSellPropertyDTO>();
                            existSellProInShop.Add(sellItemDTO.SkuSaleAttr, sellItemDTO);
                        }
                        else
                        {
                            if (!existSellProInShop.ContainsKey(sellItemDTO.SkuSaleAttr))
                            {
                                existSellProInShop.Add(sellItemDTO.SkuSaleAttr, sellItemDTO);
                            }
                        }
                        //分解组合属性
                        string[] existSelectSellValues = item.GetString("skuname").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                        // Ids and names are paired by position, and any count mismatch skips the
                        // entity.
                        string[] existSelectSellAttrs = item.GetString("sellproInfos").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                        if (existSelectSellValues != null && existSelectSellAttrs != null && existSelectSellValues.Length == existSelectSellAttrs.Length)
                        {
                            for (int i = 0; i < existSelectSellAttrs.Length; i++)
                            {
                                string[] existSelectSellAttrStr = existSelectSellAttrs[i].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                                string[] existSelectSellValueStr = existSelectSellValues[i].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                                if (existSelectSellAttrStr != null && existSelectSellValueStr != null && existSelectSellValueStr.Length == 2 && existSelectSellAttrStr.Length == 2)
                                {
                                    if (!dicExistSelectSellPro.ContainsKey(existSelectSellAttrStr[0]))
                                    {
                                        Dictionary<string, EntityCustom> dataList = new Dictionary<string, EntityCustom>();
                                        EntityCustom dr = new EntityCustom();
                                        dr["name"] = existSelectSellValueStr[0];
                                        dr["value"] = existSelectSellValueStr[1];
                                        dr["KeyName"] = existSelectSellAttrStr[0];
                                        dr["KeyValue"] = existSelectSellAttrStr[1];
                                        dataList.Add(existSelectSellAttrStr[1], dr);
                                        dicExistSelectSellPro.Add(existSelectSellAttrStr[0], dataList);
                                    }
                                    else
                                    {
                                        if (!dicExistSelectSellPro[existSelectSellAttrStr[0]].ContainsKey(existSelectSellAttrStr[1]))
                                        {
                                            EntityCustom dr = new EntityCustom();
                                            dr["name"] = existSelectSellValueStr[0];
                                            dr["value"] = existSelectSellValueStr[1];
                                            dr["KeyName"] = existSelectSellAttrStr[0];
                                            dr["KeyValue"] = existSelectSellAttrStr[1];
                                            dicExistSelectSellPro[existSelectSellAttrStr[0]].Add(existSelectSellAttrStr[1], dr);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The stored sales-property keys act as the chosen set, in place of checkboxes.
                this._skuAttr = existSelectSellPro;
                // Builds the pickers and columns for the stored properties and shows the existing
                // combinations.
                BindSellPropertyList(existSelectSellPro);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载销售属性失败");
                ExceptionLog.WriteLog("加载qq销售属性失败" + ex);
            }
        }

        /// <summary>
        /// Builds the result array {_saleProInfo, newAddSellPro, _categoryId} in Tag and closes
        /// with OK. It requires a category and a key string. Without sales properties, a single
        /// entry keyed "" stands for the whole item. Entries marked deleted (State 1) stay in the
        /// map, so they are counted and returned along with their State.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            List<ObdeVioItemSellPropertyDTO> curSellList = new List<ObdeVioItemSellPropertyDTO>();
            // A category is required before anything else is checked.
            if (_categoryId <= 0)
            {
                MessageBox.Show("请选择类目");
                return;
            }
            // _spuAttr is set by btnSellPro_Click, by BindSellProIng when the category has no
            // sales properties, or by the edit setup.
            if (string.IsNullOrEmpty(_spuAttr))
            {
                // This shared message covers both an unfinished key step and the case of no new
                // combinations.
                MessageBox.Show("信息填写不完整，或者已经在选择的销售属性上发布过商品");
                return;
            }
            // An empty _skuAttr means no sales properties were chosen, so the item becomes one
            // combination keyed by the empty string.
            if (string.IsNullOrEmpty(_skuAttr))
            {
                if (existSellProInShop != null)
                {
                    // When the existing map is set, both maps are replaced with empty ones before
                    // the single entry is queued.
                    existSellProInShop = new Dictionary<string, ObdeVioItemSellPropertyDTO>();
                    this.newAddSellPro = new Dictionary<string, ObdeVioItemSellPropertyDTO>();
                }
                if (!existSellProInShop.ContainsKey("") && !newAddSellPro.ContainsKey(""))
                {
                    ObdeVioItemSellPropertyDTO dto = new ObdeVioItemSellPropertyDTO();
                    dto.SpuKeyAttr = _spuAttr;
                    dto.SpuKeyInfo = _spuAttrInfo;
                    dto.State = 2;      //新增
                    newAddSellPro.Add("", dto);
                }
            }
            // Counts every entry, including those in State 1.
            if (newAddSellPro.Count <= 0)
            {
                MessageBox.Show("信息填写不完整，或者已经在选择的销售属性上发布过商品");
                return;
            }
            // The owner reads this array from Tag after the dialog returns OK.
            object[] result = new object[] { this._saleProInfo, this.newAddSellPro, this._categoryId };
            this.Tag = result;
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves Tag unset.
            this.DialogResult = DialogResult.Cancel;
        }

    }
}
