/*
 * Reads and writes ten keyword text boxes: five search-term boxes (MaxLength 250) and five
 * platinum-keyword boxes (MaxLength 50), all created by the designer partial. GetDataByEntity
 * copies trimmed box text into a caller's Entity under the keys searchTerms1–5 and
 * platinumKeywords1–5. SetDataByEntity reads the same keys back into the boxes, or blanks every
 * box when given null. The key strings must match in both methods for a save-then-load round trip
 * to work. ClearData works separately by walking the child control tree and resetting each
 * recognised input type.
 */
using DataUtil;
using NetShop.Controls;
using System;
using System.Windows.Forms;

namespace NetShop.Client
{
    public partial class AmazonProductKeywordUCL : UserControl
    {
        #region 构造函数
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public AmazonProductKeywordUCL()
        {
            // Must run first, because every other member dereferences the designer-created text
            // boxes.
            this.InitializeComponent();
        }
        #endregion 构造函数


        #region Data
        /// <summary>
        /// 把画面上显示的关键字装载到itemKeyWords中
        /// </summary>
        /// <param name="itemKeyWords">关键字数据</param>
        public void GetDataByEntity(ref Entity itemKeyWords)
        {
            // Only writes indexer entries and never reassigns the reference, so a null argument
            // throws here. Trim drops outer spaces, e.g. "  red shoe " is stored as "red shoe".
            itemKeyWords["searchTerms1"] = this.txtSearchTerms1.Text.Trim();
            itemKeyWords["searchTerms2"] = this.txtSearchTerms2.Text.Trim();
            itemKeyWords["searchTerms3"] = this.txtSearchTerms3.Text.Trim();
            itemKeyWords["searchTerms4"] = this.txtSearchTerms4.Text.Trim();
            itemKeyWords["searchTerms5"] = this.txtSearchTerms5.Text.Trim();
            // Platinum keyword boxes accept at most 50 characters each, against 250 for the
            // search-term boxes above.
            itemKeyWords["platinumKeywords1"] = this.txtPlatinumKeywords1.Text.Trim();
            itemKeyWords["platinumKeywords2"] = this.txtPlatinumKeywords2.Text.Trim();
            itemKeyWords["platinumKeywords3"] = this.txtPlatinumKeywords3.Text.Trim();
            itemKeyWords["platinumKeywords4"] = this.txtPlatinumKeywords4.Text.Trim();
            itemKeyWords["platinumKeywords5"] = this.txtPlatinumKeywords5.Text.Trim();
        }
        /// <summary>
        /// 把itemKeyWords中的关键字显示到画面上
        /// </summary>
        /// <param name="itemKeyWords">关键字数据</param>
        public void SetDataByEntity(DataUtil.Entity itemKeyWords)
        {
            // With null, the else branch blanks every box, so stale text from a previous item is
            // not left on screen.
            if (itemKeyWords != null)
            {
                // Uses the same key names that GetDataByEntity writes.
                this.txtSearchTerms1.Text = itemKeyWords.GetString("searchTerms1");
                this.txtSearchTerms2.Text = itemKeyWords.GetString("searchTerms2");
                this.txtSearchTerms3.Text = itemKeyWords.GetString("searchTerms3");
                this.txtSearchTerms4.Text = itemKeyWords.GetString("searchTerms4");
                this.txtSearchTerms5.Text = itemKeyWords.GetString("searchTerms5");
                this.txtPlatinumKeywords1.Text = itemKeyWords.GetString("platinumKeywords1");
                this.txtPlatinumKeywords2.Text = itemKeyWords.GetString("platinumKeywords2");
                this.txtPlatinumKeywords3.Text = itemKeyWords.GetString("platinumKeywords3");
                this.txtPlatinumKeywords4.Text = itemKeyWords.GetString("platinumKeywords4");
                this.txtPlatinumKeywords5.Text = itemKeyWords.GetString("platinumKeywords5");
            }
            else
            {
                this.txtSearchTerms1.Text = "";
                this.txtSearchTerms2.Text = "";
                this.txtSearchTerms3.Text = "";
                this.txtSearchTerms4.Text = "";
                this.txtSearchTerms5.Text = "";
                this.txtPlatinumKeywords1.Text = "";
                this.txtPlatinumKeywords2.Text = "";
                this.txtPlatinumKeywords3.Text = "";
                this.txtPlatinumKeywords4.Text = "";
                this.txtPlatinumKeywords5.Text = "";
            }
        }
        #endregion Data

        #region 控件静态方法
        /// <summary>
        /// 清空控件的数据
        /// </summary>
        public void ClearData()
        {
            // Starts at this control's direct children; nested containers are reached through the
            // recursion below.
            ClearData(this.Controls);
        }
        /// <summary>
        /// 清空控件集中各控件的数据
        /// </summary>
        /// <param name="cols">父控件集 Control.ControlCollection</param>
        private void ClearData(Control.ControlCollection cols)
        {
            foreach (Control ctl in cols)
            {
                // Checks run in order and only the first matching type is reset; a FlowLayoutPanel
                // has its children removed rather than visited.
                if (ctl is MyComboBox)
                {
                    (ctl as MyComboBox).SelectedIndex = -1;
                    (ctl as MyComboBox).Text = string.Empty;
                }
                else if (ctl is MyTextBox)
                {
                    (ctl as MyTextBox).Clear();
                }
                else if (ctl is MyCheckBox)
                {
                    (ctl as MyCheckBox).Checked = false;
                }
                else if (ctl is FlowLayoutPanel)
                {
                    (ctl as FlowLayoutPanel).Controls.Clear();
                }
                else if (ctl is MyPictureBox)
                {
                    (ctl as MyPictureBox).ImageLocation = null;
                }
                else
                {
                    // Any control not matched above, including the labels here, is descended into
                    // so that nested inputs are also cleared.
                    ClearData(ctl.Controls);
                }
            }
        }
        #endregion 控件静态方法


    }
}
