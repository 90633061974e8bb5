/*
 * Lets the user view and edit print templates in a Grid++Report designer control. The tree is
 * filled on Load from the controller's template list, and each node's Tag holds its
 * LogisticsTemplateDTO. Selecting a node runs LoadTemplate, which fills the shared report object
 * from a .grf file, a background image, page settings from the DTO and per-label style. It records
 * the report's header and footer controls by name in name2LabelControl, then hands the report to
 * the designer. Save writes the report file, copies fonts, sizes and positions from that map back
 * into the DTO and persists it through the controller. NeedSave combines the designer's Dirty flag
 * with the changed/saved flags and is checked before the selection changes, on Save and before
 * closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using grproLib;
using NetShop.Common;
using Renrafen.CommonUtil;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    /// <summary>
    /// 物流模板设置
    /// </summary>
    public partial class LogisticsTemplateForm2 : Form
    {
        #region 变量

        /// <summary>
        /// 报表对象
        /// </summary>
        GridppReport report = new GridppReportClass();

        /// <summary>
        /// 模板文件名称
        /// </summary>
        private string reportFileName = string.Empty;

        /// <summary>
        /// 物流模板控制器
        /// </summary>
        LogisticsTemplateController logisticsTemplateController;			

        /// <summary>
        /// 物流单位代码
        /// </summary>
        string logisticsCode;							

        /// <summary>
        /// 模板是否已经修改
        /// </summary>
        bool currentTemplateIsChanged;						

        /// <summary>
        /// 模板是否已经保存
        /// </summary>
        bool currentTemplateIsSaved;						

        /// <summary>
        /// 模板是否为还原模板
        /// </summary>
        bool isRecovery;									

        /// <summary>
        /// 当前物流模板
        /// </summary>
        LogisticsTemplateDTO currentLogisticsTemplateDTO;	

        /// <summary>
        /// 物流模板标签集合
        /// </summary>
        Dictionary<string, IGRControl> name2LabelControl = new Dictionary<string, IGRControl>();

        /// <summary>
        /// 模板背景图片路径
        /// </summary>
        string reportBackgroudImage = string.Empty;

        #endregion

        #region 构造函数

        /// <summary>
        /// logisticsCode only decides which tree node is selected first. The controller call on the
        /// last line runs before Load builds the tree.
        /// </summary>
        public LogisticsTemplateForm2(string logisticsCode)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.logisticsCode = logisticsCode;
            this.logisticsTemplateController = new LogisticsTemplateController();
            this.logisticsTemplateController.ReflashSelfTemplateBySys();
        }

        private void LogisticsTemplateForm2_Load(object sender, EventArgs e)
        {
            // Builds the tree and selects the first node, which fires AfterSelect and loads that
            // template into the designer.
            this.InitializetvTmp();
        }

        #endregion

        #region 界面事件处理
        /// <summary>
        /// 快递单模板树控件初始化
        /// </summary>
        private void InitializetvTmp()
        {
            // Clearing also drops the fixed nodes that InitializeComponent adds. Those have no
            // Tag, so only nodes built from controller data remain.
            this.tvTmp.Nodes.Clear();
            List<LogisticsTemplateDTO> logisticsTemplateList;
            // Failures come back as a returned exception rather than being thrown. A null list
            // without an exception just leaves the tree empty.
            Exception exception = this.logisticsTemplateController.OnLoadTmp(true, out logisticsTemplateList);
            if (exception == null)
            {
                if (logisticsTemplateList != null)
                {
                    foreach (LogisticsTemplateDTO item in logisticsTemplateList)
                    {
                        this.AddTreeNode(item);
                    }
                }
            }
            else
            {
                MessageBox.Show("加载模板出错！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Runs even after a load error. With no nodes nothing gets selected, and the
            // Designer's default button states stay in place.
            this.InitializeSelectesNode();
        }

        /// <summary>
        /// 向快递单模版树增加树节点
        /// </summary>
        /// <param name="logisticsTemplateDTO">快递单模板类</param>
        /// <returns>返回添加的树节点</returns>
        private TreeNode AddTreeNode(LogisticsTemplateDTO logisticsTemplateDTO)
        {
            // Name and Text both hold the LogisticsCode, and InitializeSelectesNode matches
            // against that text. Tag carries the DTO, which AfterSelect uses to decide whether a
            // real template was picked.
            TreeNode tn = new TreeNode();
            tn.Name = logisticsTemplateDTO.LogisticsCode;
            tn.Text = logisticsTemplateDTO.LogisticsCode;
            tn.Tag = logisticsTemplateDTO;
            this.tvTmp.Nodes.Add(tn);
            return tn;
        }

        /// <summary>
        /// 初始化选择节点
        /// </summary>
        private void InitializeSelectesNode()
        {
            // An empty code picks the first node. Otherwise the first node whose Text equals the
            // code is picked, and no match leaves nothing selected. Each assignment fires
            // BeforeSelect and AfterSelect, so the matching template is loaded.
            this.tvTmp.SelectedNode = null;
            if (string.IsNullOrEmpty(this.logisticsCode) && this.tvTmp.Nodes.Count > 0)
            {
                this.tvTmp.SelectedNode = this.tvTmp.Nodes[0];
                return;
            }
            foreach (TreeNode item in this.tvTmp.Nodes)
            {
                if (item.Text == this.logisticsCode)
                {
                    this.tvTmp.SelectedNode = item;
                    break;
                }
            }
        }
        /// <summary>
        /// 选择发生之后事件执行此事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvTmp_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //添加修改树节点颜色代码
            TreeNode selectedNode = this.tvTmp.SelectedNode;
            // BeforeSelect resets the previous node to Color.Empty, so only the current node keeps
            // this highlight.
            selectedNode.BackColor = SystemColors.Control;

            // Buttons are disabled first and enabled again only when the node carries a DTO.
            // LoadTemplate then overrides btnDel and btnCancel according to IsSystemTemplate.
            this.SetButtonState(false);
            if (e.Node.Tag != null)//确认已选择模板
            {
                this.SetButtonState(true);
                // A freshly loaded template starts out as unchanged, so NeedSave is true only once
                // the designer becomes dirty or a dialog marks it changed.
                this.currentTemplateIsChanged = false;
                this.currentTemplateIsSaved = false;

                //根据物流编码查询物流类型名称
                currentLogisticsTemplateDTO = e.Node.Tag as LogisticsTemplateDTO;
                //获取物流公司ID
                Exception exception = null;
                // The out exception is not checked; the label shows whatever name the controller
                // returns.
                string shipCompanyName = this.logisticsTemplateController.GetShipCompanyName(currentLogisticsTemplateDTO.ShipCompanyId, out exception);
                this.lbllogisticsName.Text = shipCompanyName;
                // For example, Width 230 and Height 128 display as "230*128".
                this.lblSize.Text = currentLogisticsTemplateDTO.Width + "*" + currentLogisticsTemplateDTO.Height;
                this.LoadTemplate(currentLogisticsTemplateDTO);
            }
        }

        /// <summary>
        /// 设置按钮的可用状态为state
        /// </summary>
        /// <param name="state">状态值</param>
        private void SetButtonState(bool state)
        {
            // Covers every button except New and Close, which stay usable with no template
            // selected.
            this.btnDel.Enabled = state;
            this.btnHideLessUsedTemplate.Enabled = state;
            this.btnUpdate.Enabled = state;
            this.btnSetPrintContent.Enabled = state;
            this.btnSave.Enabled = state;
            this.btnModifyFont.Enabled = state;
            this.btnCancel.Enabled = state;
        }

        /// <summary>
        /// 加载快递模板
        /// </summary>
        /// <param name="logisticsTemplateDTO">快递单模板类</param>
        private void LoadTemplate(LogisticsTemplateDTO logisticsTemplateDTO)
        {
            if (logisticsTemplateDTO != null)
            {
                // The background image path is stored relative to the application directory and is
                // used only if the file exists.
                this.reportBackgroudImage = logisticsTemplateDTO.BackgroundImage;
                string backgroudImage = AppConfig.CurrentDomainDirectory + this.reportBackgroudImage;
                // reportFileName keeps the per-code path even when the shared 快递单.grf fallback is
                // loaded. Save therefore writes a file for this code and leaves the shared file
                // untouched.
                string fileName = AppConfig.CurrentDomainDirectory + "Report\\" + logisticsTemplateDTO.LogisticsCode + ".grf";
                this.reportFileName = fileName;
                if (!File.Exists(fileName))
                {
                    fileName = AppConfig.CurrentDomainDirectory + "Report\\快递单.grf";
                }
                // When neither file exists the method returns early, so the report, the designer
                // and the delete/restore buttons keep the previous template's state.
                if (!File.Exists(fileName))
                {
                    MessageBox.Show("加载模板失败");
                    return;
                }

                // Loading replaces the shared report's content. The background is applied only
                // after the layout is loaded.
                report.LoadFromFile(fileName);
                if (File.Exists(backgroudImage))
                {
                    report.LoadBackImageFromFile(backgroudImage);
                }

                #region 对快递单模板的页面进行设置
                // DTO dimensions are divided by 10 before they reach the report. For example,
                // Width "230" becomes 23 and TopOffset "15" becomes 1.5. Save multiplies by 10 to
                // reverse this.
                report.PrintAsDesignPaper = true;
                report.PrintToStretch = false;
                report.DesignPaperSize = 256;
                report.DesignPaperWidth = DataConvert.ToDouble(logisticsTemplateDTO.Width) / 10;
                report.DesignPaperLength = DataConvert.ToDouble(logisticsTemplateDTO.Height) / 10;
                report.DesignLeftMargin = DataConvert.ToDouble(logisticsTemplateDTO.LeftOffset) / 10;
                report.DesignTopMargin = DataConvert.ToDouble(logisticsTemplateDTO.TopOffset) / 10;
                IGRControls iGRControls = null;
                // The map is rebuilt on every load so it points only at controls of the current
                // report. Dictionary.Add throws if two header or footer controls share a name.
                this.name2LabelControl.Clear();
                foreach (IGRGroup detailGroup in report.DetailGrid.Groups)
                {
                    // The header fills the page below the top offset. For example, Height 128 and
                    // TopOffset 15 give 12.8 - 1.5 = 11.3.
                    detailGroup.Header.Height = DataConvert.ToDouble(logisticsTemplateDTO.Height) / 10 - DataConvert.ToDouble(logisticsTemplateDTO.TopOffset) / 10;
                    foreach (IGRControl control in detailGroup.Header.Controls)
                    {
                        // iGRControls ends up as the header's collection. New field boxes are
                        // added to it below, and hidden labels are removed from it.
                        iGRControls = detailGroup.Header.Controls;
                        this.name2LabelControl.Add(control.Name, control);
                    }
                    foreach (IGRControl control in detailGroup.Footer.Controls)
                    {
                        this.name2LabelControl.Add(control.Name, control);
                    }

                    break;//报表模板只有一组数据组数据标签,所以只要取第一组的标签,就行了.
                }

                // Each DTO label either restyles an existing report control with the same name or,
                // if shown and not one of the excluded names, becomes a new field box.
                foreach (LablesDTO lable in logisticsTemplateDTO.ListLabels)
                {
                    string key = lable.Name;
                    if (this.name2LabelControl.ContainsKey(key))
                    {
                        this.name2LabelControl[key].Visible = lable.Show;
                        this.name2LabelControl[key].Font.Name = lable.FontName;
                        this.name2LabelControl[key].Font.Bold = lable.FontBold;
                        this.name2LabelControl[key].Font.Charset = DataConvert.ToShort(lable.FontCharset);
                        String[] colorSplit = lable.FontColorRGB.Split(new char[] { ',' });
                        // FontColorRGB is "r,g,b", for example "255,0,0". Each part goes through
                        // byte.Parse, so values outside 0–255 or non-numeric text throw.
                        this.name2LabelControl[key].ForeColor = GridReportUtil.RGBToOleColor(byte.Parse(colorSplit[0]), byte.Parse(colorSplit[1]), byte.Parse(colorSplit[2]));
                        this.name2LabelControl[key].Font.Point = (float)DataConvert.ToDouble(lable.FontHeight);
                        this.name2LabelControl[key].Font.Italic = lable.FontItalic;
                        this.name2LabelControl[key].Font.Strikethrough = lable.FontStrikeout;
                        this.name2LabelControl[key].Font.Underline = lable.FontUnderLine;

                        // isRecovery is true only while btnCancel_Click runs. Only then are stored
                        // positions and sizes forced onto existing controls; otherwise the
                        // geometry from the .grf file is kept.
                        if (this.isRecovery)
                        {
                            string[] location = lable.Location.Split(new char[] { ',' });
                            this.name2LabelControl[key].Left = DataConvert.ToDouble(location[0]) / 10;
                            this.name2LabelControl[key].Top = DataConvert.ToDouble(location[1]) / 10;
                            string[] lableSize2 = lable.LabelSize.ToString().Split(new char[] { ',' });
                            this.name2LabelControl[key].Width = DataConvert.ToDouble(lableSize2[0]) / 10;
                            this.name2LabelControl[key].Height = DataConvert.ToDouble(lableSize2[1]) / 10;
                        }

                        //如果打印标签项被设置为不显示,就在页面置上删除
                        if (!lable.Show)
                        {
                            // The control is removed from the header collection, but its map entry
                            // stays, so Save still copies its values back into the DTO.
                            int ix = iGRControls.IndexByName(key);
                            iGRControls.Remove(ix);
                        }
                    }
                    else
                    {
                        // Hidden labels are not created, and the five listed names are never added
                        // as new field boxes here.
                        if (!lable.Show) continue;
                        if (key == "商品名称" || key == "商品简称" || key == "商家编码" || key == "销售属性（仅显示值）" || key == "数量/总计") continue;

                        // The new box is bound to a data field with the label's own name. It is
                        // not added to name2LabelControl, so the font dialog and Save ignore it
                        // until the template is reloaded.
                        IGRFieldBox fb = iGRControls.Add(GRControlType.grctFieldBox).AsFieldBox;
                        fb.Name = lable.Name;
                        fb.DataField = lable.Name;
                        fb.Visible = lable.Show;
                        fb.Font.Name = lable.FontName;
                        fb.Font.Bold = lable.FontBold;
                        fb.Font.Charset = DataConvert.ToShort(lable.FontCharset);
                        String[] colorSplit = lable.FontColorRGB.Split(new char[] { ',' });
                        fb.ForeColor = GridReportUtil.RGBToOleColor(byte.Parse(colorSplit[0]), byte.Parse(colorSplit[1]), byte.Parse(colorSplit[2]));
                        fb.Font.Point = (float)DataConvert.ToDouble(lable.FontHeight);
                        fb.Font.Italic = lable.FontItalic;
                        fb.Font.Strikethrough = lable.FontStrikeout;
                        fb.Font.Underline = lable.FontUnderLine;
                        fb.TextAlign = GRTextAlign.grtaTopLeft;
                        fb.CanGrow = false;
                        fb.WordWrap = true;
                        // Location "x,y" and LabelSize "w,h" are scaled down by 10; for example,
                        // "350,200" places the box at 35, 20.
                        string[] location = lable.Location.Split(new char[] { ',' });
                        fb.Left = DataConvert.ToDouble(location[0]) / 10;
                        fb.Top = DataConvert.ToDouble(location[1]) / 10;
                        string[] lableSize = lable.LabelSize.ToString().Split(new char[] { ',' });
                        fb.Width = DataConvert.ToDouble(lableSize[0]) / 10;
                        fb.Height = DataConvert.ToDouble(lableSize[1]) / 10;
                    }

                }
                #endregion
                // Assigning the report makes the designer show the configuration built above.
                this.axGRDesigner1.Report = report;

                // System templates can be restored but not deleted; custom templates can be
                // deleted but not restored.
                if (logisticsTemplateDTO.IsSystemTemplate)
                {
                    this.btnDel.Enabled = false;
                    this.btnCancel.Enabled = true;
                }
                else
                {
                    this.btnDel.Enabled = true;
                    this.btnCancel.Enabled = false;
                }
            }

        }

        /// <summary>
        /// 修改字体事件处理
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void btnModifyFont_Click(object sender, EventArgs e)
        {
            // Returns the number of objects currently selected in the designer; zero means nothing
            // is selected.
            int CountSelectedControl = this.axGRDesigner1.GetObjectCount();
            if (CountSelectedControl == 0)
            {
                MessageBox.Show("未选择页签，请选择要修改的页签", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // A single selected band or group is not a label, so it gets the same warning as
                // an empty selection.
                grdesLib.GRSelectionObjectType bjtype = axGRDesigner1.GetObjectType();
                if ((bjtype == grdesLib.GRSelectionObjectType.mstBand
                    || bjtype == grdesLib.GRSelectionObjectType.mstGroup)
                    && CountSelectedControl == 1)
                {
                    MessageBox.Show("未选择页签，请选择要修改的页签", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            bool allFunctioning = true;
            string labelName = string.Empty;
            // Stops at the first selected object that is in the map. If none match, labelName
            // holds the last object's name and the check below fails, so no dialog opens.
            for (int i = 0; i < CountSelectedControl; i++)
            {
                labelName = this.axGRDesigner1.GetObjectName(i);
                if (this.name2LabelControl.ContainsKey(labelName))
                {
                    break;
                }
            }

            if (this.name2LabelControl.ContainsKey(labelName))//正常标签控件会被收集在这里
            {
                // The dialog opens preset with that first matched label's font, style flags and
                // color.
                FontDialog fontDialog = new FontDialog();
                fontDialog.ShowColor = true;
                FontStyle fontStyle = FontStyle.Regular;
                if (this.name2LabelControl[labelName].Font.Bold)
                { fontStyle = fontStyle | FontStyle.Bold; }
                if (this.name2LabelControl[labelName].Font.Italic)
                { fontStyle = fontStyle | FontStyle.Italic; }
                if (this.name2LabelControl[labelName].Font.Strikethrough)
                { fontStyle = fontStyle | FontStyle.Strikeout; }
                if (this.name2LabelControl[labelName].Font.Underline)
                { fontStyle = fontStyle | FontStyle.Underline; }
                Font font = new Font(this.name2LabelControl[labelName].Font.Name, this.name2LabelControl[labelName].Font.Point, fontStyle);
                fontDialog.Font = font;
                // The color comes back as an "r,g,b" string and is split into the three
                // Color.FromArgb parts.
                string color = GridReportUtil.GetRGBFromOleColor(this.name2LabelControl[labelName].ForeColor);
                string[] colorArray = color.Split(new char[] { ',' });
                fontDialog.Color = Color.FromArgb(DataConvert.ToInt(colorArray[0]), DataConvert.ToInt(colorArray[1]), DataConvert.ToInt(colorArray[2]));

                DialogResult dialogResult = fontDialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // The chosen font applies to every selected object found in the map. Any
                    // selected object not in the map clears allFunctioning.
                    for (int i = 0; i < CountSelectedControl; i++)
                    {
                        labelName = this.axGRDesigner1.GetObjectName(i);
                        if (this.name2LabelControl.ContainsKey(labelName))
                        {
                            this.name2LabelControl[labelName].Font.Charset = fontDialog.Font.GdiCharSet;
                            this.name2LabelControl[labelName].Font.Bold = fontDialog.Font.Bold;
                            this.name2LabelControl[labelName].Font.Italic = fontDialog.Font.Italic;
                            this.name2LabelControl[labelName].Font.Name = fontDialog.Font.Name;
                            this.name2LabelControl[labelName].Font.Point = fontDialog.Font.Size;
                            this.name2LabelControl[labelName].Font.Strikethrough = fontDialog.Font.Strikeout;
                            this.name2LabelControl[labelName].Font.Underline = fontDialog.Font.Underline;
                            this.name2LabelControl[labelName].ForeColor = GridReportUtil.ColorToOleColor(fontDialog.Color);

                            // The color is also pushed to the designer's selection, in addition to
                            // the map's control.
                            this.axGRDesigner1.SetObjectForeColor(GridReportUtil.ColorToOleColor(fontDialog.Color));
                        }
                        else//不正常控件不做重设打印字体的代码
                        {
                            allFunctioning = false;
                        }
                    }
                }

            }
            // Shown only after the dialog was confirmed, when at least one selected object was
            // missing from the map, such as a field box added since the last load.
            if (!allFunctioning)//提示.目前代码中有赋值FontName的不正常控件.逻辑含义相同但初始化方式不同会造成此问题.
            {
                MessageBox.Show("当前选择的页签中存在部分新添加没有保存的页签或保存之后当前模板没有刷新，请保存页签之后刷新（切换快递单模板节点）模板重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }

        /// <summary>
        /// 判断快递单模板是否需要保存
        /// </summary>
        /// <returns>true：保存;false：不保存</returns>
        private bool NeedSave()
        {
            // With no template loaded there is nothing to save.
            if (this.currentLogisticsTemplateDTO == null)
                return false;
           
            // Direct edits in the designer always count as unsaved.
            if (this.axGRDesigner1.Dirty)
                return true;

            // Covers dialog-driven changes (properties, print content, restore, new) that do not
            // make the designer dirty.
            if (this.currentTemplateIsChanged && !this.currentTemplateIsSaved)
                return true;

            return false;
        }

        /// <summary>
        /// 保存快递单模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The success message appears even when NeedSave was false and nothing was written.
            this.Save();
            MessageBox.Show("保存成功");
        }

        /// <summary>
        /// 保存快递单模板
        /// </summary>
        private void Save()
        {
            // Does nothing unless NeedSave is true. The designer must be posted before SaveToFile
            // so that on-screen edits reach the report that gets written.
            if (this.NeedSave())
            {
                //将程序加载后修改的模板内容放至 Editing 属性里。.
                if (this.axGRDesigner1.Dirty) this.axGRDesigner1.Post();

                //保存物流模板
                report.SaveToFile(this.reportFileName);

                //把编辑后的物流模板标签信息保存至标签类
                foreach (LablesDTO lable in this.currentLogisticsTemplateDTO.ListLabels)
                {
                    // Only labels found in the map are updated; field boxes added by LoadTemplate
                    // keep their DTO values. Sizes and positions are multiplied by 10, so Left 35
                    // is stored as "350".
                    string name = lable.Name;
                    IGRControl control = null;
                    if (this.name2LabelControl.ContainsKey(name))
                    {
                        control = this.name2LabelControl[name];
                        lable.FontBold = control.Font.Bold;
                        lable.FontCharset = control.Font.Charset.ToString();
                        lable.FontColorRGB = GridReportUtil.GetRGBFromOleColor(control.ForeColor);
                        lable.FontHeight = control.Font.Point.ToString();
                        lable.FontItalic = control.Font.Italic;
                        lable.FontName = control.Font.Name;
                        lable.FontStrikeout = control.Font.Strikethrough;
                        lable.FontUnderLine = control.Font.Underline;
                        lable.LabelSize = DataConvert.ToDouble(control.Width * 10) + "," + DataConvert.ToDouble(control.Height * 10);
                        lable.Location = DataConvert.ToDouble(control.Left * 10) + "," + DataConvert.ToDouble(control.Top * 10);
                    }
                }

                //保存至数据库
                this.logisticsTemplateController.OnSave(this.currentLogisticsTemplateDTO);
                // The node's Tag is replaced so that selecting it again loads the saved DTO, which
                // matters after restore replaced currentLogisticsTemplateDTO.
                this.tvTmp.SelectedNode.Tag = this.currentLogisticsTemplateDTO;
                // Together with the designer's Dirty flag, these values make NeedSave false until
                // the next edit.
                this.currentTemplateIsChanged = false;
                this.currentTemplateIsSaved = true;

            }
        }

        /// <summary>
        /// 修改物流单模板 事件处理
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // After OK, the same DTO object is read again for the labels and reloaded into the
            // report.
            AddLgstTmpForm AddLgTmpForm = new AddLgstTmpForm(this.currentLogisticsTemplateDTO);
            if (AddLgTmpForm.ShowDialog() == DialogResult.OK)
            {
                Exception exception = null;
                string shipCompanyName = this.logisticsTemplateController.GetShipCompanyName(this.currentLogisticsTemplateDTO.ShipCompanyId, out exception);
                this.lbllogisticsName.Text = shipCompanyName;
                this.lblSize.Text = this.currentLogisticsTemplateDTO.Width + "*" + this.currentLogisticsTemplateDTO.Height;
                this.LoadTemplate(this.currentLogisticsTemplateDTO);
                // Marking the template changed ensures Save persists the new properties even
                // though the designer is not dirty.
                this.currentTemplateIsChanged = true;
                this.currentTemplateIsSaved = false;
                this.Save();
            }
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetPrintContent_Click(object sender, EventArgs e)
        {
            // After OK the template is reloaded and marked changed but not saved. Saving is left
            // to the Save button or to the prompt on switching or closing.
            SetPrintContentForm SetPrintContentform = new SetPrintContentForm(this.currentLogisticsTemplateDTO);
            if (SetPrintContentform.ShowDialog() == DialogResult.OK)
            {
                this.LoadTemplate(this.currentLogisticsTemplateDTO);
                this.currentTemplateIsChanged = true;
                this.currentTemplateIsSaved = false;
            }
        }

        /// <summary>
        /// 关闭快递模板设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Answering No closes the form without writing anything.
            if (this.NeedSave())
            {
                DialogResult dialogresult = MessageBox.Show("模板有修改，是否先保存？", "提示信息", MessageBoxButtons.YesNo);
                if (dialogresult == DialogResult.Yes)
                {
                    this.Save();
                }
            }
            this.Close();
        }

        /// <summary>
        /// 恢复快递单模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Set before the confirmation so any LoadTemplate in this handler applies stored
            // geometry. It is reset at the end whatever the answer.
            this.isRecovery = true;
            DialogResult dialogresult = MessageBox.Show("还原当前模板，会导致当前模板所包含的自定义信息丢失，是否继续还原操作？", "提示信息", MessageBoxButtons.YesNo);
            if (dialogresult == DialogResult.Yes)
            {
                // Base templates are saved first, and the restore runs afterwards.
                if (this.currentLogisticsTemplateDTO.IsBase)
                {
                    this.Save();
                }
                Exception exception;
                // OnReduction reports failure as a null result plus an out exception. On null the
                // current template stays as it is.
                LogisticsTemplateDTO restoredTemplate = this.logisticsTemplateController.OnReduction(this.currentLogisticsTemplateDTO, out exception);
                if (restoredTemplate != null)
                {
                    this.currentLogisticsTemplateDTO = restoredTemplate;
                    // The tree node's Tag still holds the old DTO until Save replaces it.
                    this.LoadTemplate(this.currentLogisticsTemplateDTO);
                    this.currentTemplateIsChanged = true;
                    this.currentTemplateIsSaved = false;
                }
            }
            this.isRecovery = false;
        }

        /// <summary>
        /// 新建快递单模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // The dialog fills the empty DTO. AddTreeNode then uses its LogisticsCode as the node
            // text.
            LogisticsTemplateDTO logisticsDTO = new LogisticsTemplateDTO();
            AddLgstTmpForm AddLgTmpForm = new AddLgstTmpForm(logisticsDTO);
            if (AddLgTmpForm.ShowDialog() == DialogResult.OK)
            {
                TreeNode tn = this.AddTreeNode(logisticsDTO);
                // Selecting the node fires BeforeSelect, which prompts to save the previous
                // template, and then AfterSelect, which loads the new one and resets the flags.
                this.tvTmp.SelectedNode = tn;
                // Set after selection because AfterSelect clears them; without this, Save would
                // skip the new template.
                this.currentTemplateIsChanged = true;
                this.currentTemplateIsSaved = false;
                this.Save();
            }
        }

        /// <summary>
        /// 删除快递单模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            TreeNode tn = this.tvTmp.SelectedNode;
            // Guards against having no selection.
            if (tn == null) { return; }
            String str = "确认要删除模板: [" + this.tvTmp.SelectedNode.Text + "] 吗？";
            DialogResult dialogresult = MessageBox.Show(str, "提示信息", MessageBoxButtons.YesNo);
            if (dialogresult == DialogResult.Yes)
            {
                // Deletion goes through the current DTO's LogisticsId, which AfterSelect keeps in
                // step with the selected node.
                logisticsTemplateController.OnDelete(currentLogisticsTemplateDTO.LogisticsId);

                // Selection moves to the previous sibling, or else the next one, before the node
                // is removed, so another template is loaded. If neither exists, the tree ends up
                // empty.
                TreeNode tnPrev = tn.PrevNode;
                TreeNode tnNext = tn.NextNode;
                if (tnPrev != null)
                {
                    this.tvTmp.SelectedNode = tnPrev;
                }
                else if (tnNext != null)
                {
                    this.tvTmp.SelectedNode = tnNext;
                }
                tn.Remove();
            }
        }

        /// <summary>
        /// 修改快递单模板可见事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void btnHideLessUsedTemplate_Click(object sender, EventArgs e)
        {
            // On OK the tree is rebuilt, and the node matching the constructor's code is selected
            // again.
            SetLogisticsTemplateVisible utVisible = new SetLogisticsTemplateVisible();
            if (utVisible.ShowDialog() == DialogResult.OK)
            {
                this.InitializetvTmp();
            }
        }

        /// <summary>
        /// 对节点发生改变之前所执行的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvTmp_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Clears the highlight of the node being left; AfterSelect colors the new one.
            TreeNode selectedNode = this.tvTmp.SelectedNode;
            if (selectedNode != null)
            {
                selectedNode.BackColor = Color.Empty;
            }

            //保存信息提示：
            if (this.NeedSave())
            {
                // The selection change always goes ahead; this handler never sets e.Cancel, so
                // answering No just moves on.
                DialogResult dialogresult = MessageBox.Show("模板有修改，是否先保存？", "提示信息", MessageBoxButtons.YesNo);
                if (dialogresult == DialogResult.Yes)
                {
                    this.Save();
                }
            }
        }

        #endregion
    }
}
