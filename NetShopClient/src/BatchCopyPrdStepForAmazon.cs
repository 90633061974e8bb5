/*
 * Wizard page that shows, for each product being copied from another shop, whether its sales
 * attributes can be mapped onto an Amazon child-product theme, and lets the user set that mapping.
 * Each time the page becomes visible it reads the source shop, target shop and product-copy
 * dictionary from LastStepSetInfo, runs the GetSellPro operation through a wait form and fills the
 * grid. Clicking the 设置 link opens AmazonThemeAndPropertiesForm and stores the result for that
 * product, optionally applying it to every product with the same target category and attribute
 * names. A red target cell marks an unset mapping, which ValidateStep asks about, and
 * CurStepSetInfo passes both dictionaries on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using NetShop.Common;
using NetShop.Controls;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using NetShop.Client.Controller;

using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class BatchCopyPrdStepForAmazon : BaseBatchCopyPrdStep
    {
        /// <summary>
        /// Filled from LastStepSetInfo[1] and the sys_shop table each time the page is shown;
        /// _toSysId keeps its earlier value if the shop is not found.
        /// </summary>
        private int _toShopId;
        private int _toSysId;
        /// <summary>
        /// Keyed by source product id; replaced by the GetSellPro result, then read by the link
        /// handler and UseSettingToSameAmazonSort.
        /// </summary>
        private Dictionary<int, ShopCopyDTO> _dicPrdIdAndShopCopyDTO;
        /// <summary>
        /// 原商品id到亚马逊销售属性的映射
        /// </summary>
        private Dictionary<int, TransSellProToAmazonInfo> _dicPrdIdAndTransSellProToAmazonInfo;

        public BatchCopyPrdStepForAmazon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the grid on every show and recreates the mapping dictionary, so mappings set
        /// before leaving the page are dropped when it is shown again. Hiding the page does
        /// nothing.
        /// </summary>
        private void BatchCopyPrdStep2_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            dgvMoveProductView.Rows.Clear();
            // Index 0 of the previous step's list is the source shop id. Its sysId picks the
            // platform name and the attribute label used in the column header and row messages. An
            // unknown shop leaves both empty and fromSysId at 0.
            int fromShopId = DataConvert.ToInt(this.LastStepSetInfo[0]);
            Entity entity = new Entity("sys_shop").FindByKey(fromShopId);
            string fromSysName = string.Empty;
            string proName1 = string.Empty;
            int fromSysId = 0;
            if (entity != null)
            {
                fromSysId = entity.GetInt("sysId");
                SysInfoEnum sysEnum = SysInfoGetter.GetSysInfo(fromSysId);
                switch (sysEnum)
                {
                    case SysInfoEnum.Taobao:
                        fromSysName = "淘宝";
                        proName1 = "销售属性";
                        break;

                    case SysInfoEnum.Ralsavel:
                        fromSysName = "拍拍";
                        proName1 = "库存属性";
                        break;

                    default:
                        fromSysName = "原平台";
                        proName1 = "销售属性";
                        break;
                }
            }
            dgvMoveProductView.Columns["sourceSellPro"].HeaderText = fromSysName + proName1;
            _toShopId = DataConvert.ToInt(this.LastStepSetInfo[1]);
            entity = new Entity("sys_shop").FindByKey(_toShopId);
            if (entity != null)
            {
                _toSysId = entity.GetInt("sysId");
            }
            // Cast with as, so a list entry of another type yields null here.
            _dicPrdIdAndShopCopyDTO = this.LastStepSetInfo[2] as Dictionary<int, ShopCopyDTO>;
            _dicPrdIdAndTransSellProToAmazonInfo = new Dictionary<int, TransSellProToAmazonInfo>();
            
            #region 获取商品销售属性
            MoveProductController contrl;
            contrl = new MoveProductController();
            contrl.ExcCode = "GetSellPro";
            contrl.ExcText = "获取商品" + proName1;
            contrl.ExcName = "获取商品" + proName1;
            contrl.CurOpereateInfo = "正在获取商品" + proName1 + "，请稍候";
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            // Parameters are positional: the DTO dictionary, the source system id and the target
            // system id.
            object[] excParams = { this._dicPrdIdAndShopCopyDTO, fromSysId, _toSysId };
            waitExcFinishForm.BeginExc(contrl, excParams);
            ExcResult excResult = waitExcFinishForm.Tag as ExcResult;
            // The wait form leaves the operation's outcome in its Tag. A missing result, or fewer
            // than two result entries, ends the refresh with the grid already cleared and empty.
            if (excResult == null 
                || excResult.ResultList == null 
                || excResult.ResultList.Count<2)
            {
                return;
            }
            // ResultList[0] replaces the DTO dictionary. ResultList[1] maps each source product id
            // to a child-product count, where 0 or less means the row cannot be mapped.
            this._dicPrdIdAndShopCopyDTO = excResult.ResultList[0] as Dictionary<int, ShopCopyDTO>;
            Dictionary<int, int> dicProIdAndChildprdCount = excResult.ResultList[1] as Dictionary<int, int>;
            #endregion

            if (this._dicPrdIdAndShopCopyDTO == null || this._dicPrdIdAndShopCopyDTO.Count <= 0)
            {
                return;
            }

            DataGridViewRow curRow = null;
            int rowIndex = 0;
            string proName = string.Empty;
            bool isSetTohoseProp = true;
            foreach (ShopCopyDTO shopCopyDTO in this._dicPrdIdAndShopCopyDTO.Values)
            {
                rowIndex = dgvMoveProductView.Rows.Add();
                curRow = dgvMoveProductView.Rows[rowIndex];
                curRow.Cells["itemName"].Value = shopCopyDTO.SourcePrdName;
                // The hidden itemId column is how the link handler and UseSettingToSameAmazonSort
                // find a row's DTO.
                curRow.Cells["itemId"].Value = shopCopyDTO.SourcePrdId;
                proName = GetSourceSellPro(shopCopyDTO.DicSellProNameAndProId);
                curRow.Cells["sourceSellPro"].Value = proName;
                // Rows are classified in order: no source attributes, no target category, a known
                // child count of 0 or less, otherwise mappable. Only the last case gets a red cell
                // and a 设置 link. A product absent from the count dictionary counts as mappable.
                if (string.IsNullOrEmpty(proName))
                {
                    curRow.Cells["targetSellPro"].Value = fromSysName + "类目没有" + proName1;
                    isSetTohoseProp = false;
                }
                else if (string.IsNullOrEmpty(shopCopyDTO.TargetPrdSortName))
                {
                    curRow.Cells["targetSellPro"].Value = "未设置亚马逊类目";
                    isSetTohoseProp = false;
                }
                else if (dicProIdAndChildprdCount.ContainsKey(shopCopyDTO.SourcePrdId) 
                    && dicProIdAndChildprdCount[shopCopyDTO.SourcePrdId]<=0)
                {
                    curRow.Cells["targetSellPro"].Value = "此亚马逊类目不能设置子商品";
                    isSetTohoseProp = false; 
                }
                else
                {
                    curRow.Cells["targetSellPro"].Value = "未设置，无法转换成子商品";
                    isSetTohoseProp = true; 
                }

                // ValidateStep treats a red targetSellPro cell as an unset mapping, and the link
                // handler only reacts to the 设置 text set here.
                if (isSetTohoseProp)
                {
                    curRow.Cells["targetSellPro"].Style.ForeColor = Color.Red;
                    curRow.Cells["edit"].Value = "设置";
                }
                else
                {
                    curRow.Cells["targetSellPro"].Style.ForeColor = Color.Black;
                    curRow.Cells["edit"].Value = string.Empty;
                }
                curRow.Cells["targetSortName"].Value = shopCopyDTO.TargetPrdSortName;
            }
            this.dgvMoveProductView.SortRowHeaderIndex();
        }

        /// <summary>
        /// Joins the attribute names with 、, so keys A and B give "A、B". Null or empty input gives
        /// an empty string, which the caller reads as having no attributes.
        /// </summary>
        private string GetSourceSellPro(Dictionary<string,int> dicSellProNameAndProId)
        {
            if (dicSellProNameAndProId == null || dicSellProNameAndProId.Count <= 0)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            foreach (string key in dicSellProNameAndProId.Keys)
            {
                sb.Append(key + "、");
            }
            return sb.ToString().Trim('、');
        }

        /// <summary>
        /// The order is what the next step reads: source shop id, target shop id, the DTO
        /// dictionary and the per-product mapping dictionary.
        /// </summary>
        public override IList<object> CurStepSetInfo()
        {
           IList<object> stepSetInfo = new List<object>();
           stepSetInfo.Add(this.LastStepSetInfo[0]);
           stepSetInfo.Add(this.LastStepSetInfo[1]);
           stepSetInfo.Add(this._dicPrdIdAndShopCopyDTO);
           stepSetInfo.Add(this._dicPrdIdAndTransSellProToAmazonInfo);
           return stepSetInfo;
        }

        /// <summary>
        /// Stops at the first red row and asks once. OK lets the wizard go on with those products
        /// not converted to child products, and Cancel keeps it on this page. With no red rows it
        /// passes without asking.
        /// </summary>
        public override bool ValidateStep()
        {
            foreach (DataGridViewRow row in dgvMoveProductView.Rows)
            {
                if (row.Cells["targetSellPro"].Style.ForeColor == Color.Red)
                {
                    DialogResult diagRes = MessageBox.Show("您还有商品的子商品主题及属性未设置，将不会转换子商品，您确定要继续吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (diagRes == DialogResult.OK)
                    {
                        return true;
                    }
                    return false;
                }
            }
            return true;
        }

        private void dgvMoveProductView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Negative indices are header clicks.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // Any cell click selects the whole row.
            dgvMoveProductView.ClearSelection();
            dgvMoveProductView.Rows[e.RowIndex].Selected = true;
            // Only the edit column reacts, and only while it shows 设置, which rows that cannot be
            // mapped never get.
            if(dgvMoveProductView.Columns[e.ColumnIndex].Name=="edit" 
                && DataConvert.ToString(dgvMoveProductView[e.ColumnIndex, e.RowIndex].Value).Equals("设置"))
            {
                int prdId = DataConvert.ToInt(dgvMoveProductView.Rows[e.RowIndex].Cells["itemId"].Value);
                if (!this._dicPrdIdAndShopCopyDTO.ContainsKey(prdId))
                {
                    return; 
                }
                ShopCopyDTO model = this._dicPrdIdAndShopCopyDTO[prdId];
                TransSellProToAmazonInfo transSellProToAmazonInfo = null;
                // An earlier mapping for the product is passed in so the dialog can start from it;
                // otherwise it gets null.
                if (this._dicPrdIdAndTransSellProToAmazonInfo.ContainsKey(prdId))
                {
                    transSellProToAmazonInfo = this._dicPrdIdAndTransSellProToAmazonInfo[prdId];
                }
                AmazonThemeAndPropertiesForm dialog = new AmazonThemeAndPropertiesForm(model,transSellProToAmazonInfo);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // With UseToSameSort the clicked row is updated only through
                    // UseSettingToSameAmazonSort, so only when it passes that method's category
                    // and attribute checks.
                    if (dialog.UseToSameSort)
                    {
                        UseSettingToSameAmazonSort(dialog.TransSellProToAmazonInfo,model.TargetPrdSortId);
                    }
                    else
                    {
                        this._dicPrdIdAndTransSellProToAmazonInfo[prdId] = dialog.TransSellProToAmazonInfo;
                        string themeAndProperties = this.GetThemeAndProperties(dialog.TransSellProToAmazonInfo);
                        // An empty summary from GetThemeAndProperties keeps the row red and unset.
                        if (string.IsNullOrEmpty(themeAndProperties))
                        {
                            dgvMoveProductView.Rows[e.RowIndex].Cells["targetSellPro"].Value = "未设置，无法转换成子商品";
                            dgvMoveProductView.Rows[e.RowIndex].Cells["targetSellPro"].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dgvMoveProductView.Rows[e.RowIndex].Cells["targetSellPro"].Value = themeAndProperties;
                            dgvMoveProductView.Rows[e.RowIndex].Cells["targetSellPro"].Style.ForeColor = Color.Black;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 使用当前设置应用于相同的亚马逊分类
        /// </summary>
        /// <param name="transSellProToAmazonInfo"></param>
        /// <param name="targetSortId"></param>
        private void UseSettingToSameAmazonSort(TransSellProToAmazonInfo transSellProToAmazonInfo,int targetSortId)
        {
            // A null mapping from the dialog changes nothing.
            if (transSellProToAmazonInfo == null)
            {
                return;
            }
            int prdId = 0;
            bool isSameSort = true; 
            ShopCopyDTO model = null;
            TransSellProToAmazonInfo curTransSellProToAmazonInfo = null;
            // The summary text is the same for every matching row, so it is built once.
            string themeAndProperties = this.GetThemeAndProperties(transSellProToAmazonInfo);
            foreach (DataGridViewRow row in dgvMoveProductView.Rows)
            {
                prdId = DataConvert.ToInt(row.Cells["itemId"].Value);
                if (!this._dicPrdIdAndShopCopyDTO.ContainsKey(prdId))
                {
                    continue;
                }
                model = this._dicPrdIdAndShopCopyDTO[prdId];
                // A row qualifies only if its target category id equals targetSortId and its
                // attribute names are exactly the mapping's keys: the counts must be equal and
                // every name must be found as a key.
                if (model.TargetPrdSortId != targetSortId 
                    || model.DicSellProNameAndProId == null 
                    || model.DicSellProNameAndProId.Count != transSellProToAmazonInfo.DicFromProNameAndToProId.Count)
                {
                    continue;
                }
                isSameSort = true; 
                foreach (string sellProName in model.DicSellProNameAndProId.Keys)
                {
                    if (!transSellProToAmazonInfo.DicFromProNameAndToProId.ContainsKey(sellProName))
                    {
                        isSameSort = false;
                        break;
                    }
                }
                if (!isSameSort)
                {
                    continue;
                }
                // Each qualifying product gets its own object, but the theme fields and both name
                // dictionaries reference the same instances as the dialog's result.
                curTransSellProToAmazonInfo = new TransSellProToAmazonInfo();
                curTransSellProToAmazonInfo.ThemeId = transSellProToAmazonInfo.ThemeId;
                curTransSellProToAmazonInfo.ThemeName = transSellProToAmazonInfo.ThemeName;
                curTransSellProToAmazonInfo.DicFromProNameAndToProId = transSellProToAmazonInfo.DicFromProNameAndToProId;
                curTransSellProToAmazonInfo.DicFromProNameAndToProName = transSellProToAmazonInfo.DicFromProNameAndToProName;
                // Source attribute ids differ per product, so this map is rebuilt from names. For
                // example, product attributes A=11 and B=12 with mapping A→501 and B→502 give
                // {11:501, 12:502}.
                curTransSellProToAmazonInfo.DicFromProIdAndToProId = new Dictionary<int, int>();
                foreach (KeyValuePair<string,int> item in model.DicSellProNameAndProId)
                {
                    curTransSellProToAmazonInfo.DicFromProIdAndToProId[item.Value] = transSellProToAmazonInfo.DicFromProNameAndToProId[item.Key];
                }
                this._dicPrdIdAndTransSellProToAmazonInfo[prdId] = curTransSellProToAmazonInfo;
                row.Cells["targetSellPro"].Value = themeAndProperties;
                if (string.IsNullOrEmpty(themeAndProperties))
                {
                    row.Cells["targetSellPro"].Value = "未设置，无法转换成子商品";
                    row.Cells["targetSellPro"].Style.ForeColor = Color.Red;
                }
                else
                {
                    row.Cells["targetSellPro"].Value = themeAndProperties;
                    row.Cells["targetSellPro"].Style.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Builds the cell text from the theme name and the non-empty target attribute names. Theme
        /// T with names X, empty and Y gives "T(X、Y)"; with no names only the theme name is
        /// returned, and null input gives an empty string.
        /// </summary>
        private string GetThemeAndProperties(TransSellProToAmazonInfo transSellProToAmazonInfo )
        {
            if (transSellProToAmazonInfo == null)
            {
                return string.Empty;
            }
            string proName = string.Empty;
            if (transSellProToAmazonInfo.DicFromProNameAndToProName != null 
                && transSellProToAmazonInfo.DicFromProNameAndToProName.Count > 0)
            {
                foreach (var item in transSellProToAmazonInfo.DicFromProNameAndToProName.Values)
                {
                     if(!string.IsNullOrEmpty(item))
                     {
                         proName = proName + item + "、";
                     }
                }
                proName = proName.TrimEnd('、');
            }
            if (string.IsNullOrEmpty(proName))
            {
                return transSellProToAmazonInfo.ThemeName;
            }
            return transSellProToAmazonInfo.ThemeName + "(" + proName + ")"; 
        }
    }
}
