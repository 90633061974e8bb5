/*
 * Wizard step that lists the products whose photos need moving to the target shop and lets the
 * user move them. Initialize names the target shop from its sysid and asks the controller, through
 * a wait form, for the photo information. It keeps that information in dicPrdInfo and builds one
 * grid row per entry. Moving all rows or the selected rows opens ProductPhotoMoveForm; when it
 * closes with OK, BindMoveInfo writes the returned messages into the matching entries and the grid
 * is rebuilt from dicPrdInfo. Removing selected rows drops them from both the dictionary and the
 * grid, and CanGotoNext deletes the saved lastShopCopy.xml before the wizard moves on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client.Tool.ShopCopy.IntelFace;
using NetShop.OperateUtil;
using NetShopEngine;
using NetShop.Controls;

namespace NetShop.Client
{
    public partial class Step_MovePhotoesUCL : BaseUC, IMovePhotoes, IShopCopyStep
    {
        /// <summary>
        /// Source for every grid rebuild; BindMoveInfo updates its Result values and
        /// lblRemoveSelect deletes from it. Initialize can leave it null when no result comes back.
        /// </summary>
        private Dictionary<int, ShopCopyDTO> dicPrdInfo = new Dictionary<int, ShopCopyDTO>();
        private ShopCopyController shopCopyController;//控制器
        /// <summary>
        /// Set in Initialize and handed to ProductPhotoMoveForm by both move actions.
        /// </summary>
        private int targetShopId;//目标店铺

        #region 初始化界面
        public Step_MovePhotoesUCL()
        {
            InitializeComponent();
            shopCopyController = new ShopCopyController();
            ddgvMoveList.AddCheckBoxColumn();
        }

        /// <summary>
        /// 初始化打开界面
        /// </summary>
        /// <param name="targetShopId"></param>
        /// <param name="dicTargetPrdIdAndShopCopyDTO"></param>
        public void Initialize(int targetShopId, Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO)
        {
            // BaseView is used here, so it must be assigned before Initialize is called.
            BaseView.ChangeControlPropertyForPrevious(true, true);
            BaseView.ChangeControlPropertyForNext(true, true);
            this.targetShopId = targetShopId;
            DataUtil.Entity entity = shopCopyController.GetShopEntityByShopId(targetShopId);
            string shopName = "淘宝网店";

            // Only sysid 5, 2, 1 and 6 are mapped; any other value keeps the default set above, so
            // sysid 3 shows 淘宝网店.
            switch (entity.GetInt("sysid"))
            {
                case 5:
                    shopName = "卓越网店";
                    break;
                case 2:
                    shopName = "拍拍网店";
                    break;
                case 1:
                    shopName = "淘宝网店";
                    break;
                case 6:
                    shopName = "品聚网店";
                    break;
            }

            this.lblTargetShop.Text = shopName;
            // CheckDescPhotoes returns null when nothing comes back; BindDataGrid then leaves the
            // grid unchanged. It hands back the wizard's own dictionary, so this step keeps a copy:
            // a row removed here is still uploaded by the next step.
            dicPrdInfo = CheckDescPhotoes(dicTargetPrdIdAndShopCopyDTO);
            if (dicPrdInfo != null)
            {
                dicPrdInfo = new Dictionary<int, ShopCopyDTO>(dicPrdInfo);
            }
            BindDataGrid(dicPrdInfo);
        }
        #endregion 初始化界面

        #region IShopCopyStep 成员
        /// <summary>
        /// 判断是否能到下一步
        /// </summary>
        /// <returns></returns>
        public bool CanGotoNext()
        {
            try
            {
                //最后处理：判断是否有本地临时文件，如果有，就删除。
                string localFileName = Application.StartupPath + "\\lastShopCopy.xml";

                // Any failure while checking or deleting the file is logged and turned into a
                // false result instead of letting the exception escape.
                if (System.IO.File.Exists(localFileName))
                {
                    System.IO.File.Delete(localFileName);
                }

                return true;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 判断能否退出
        /// </summary>
        /// <returns></returns>
        public bool CanExitShopCopy()
        {
            bool blnResult = true;

            DialogResult drt = MessageBox.Show("您确定不进行网店复制吗", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            // Only No blocks leaving; Yes returns true.
            if (drt == DialogResult.No)
            {
                blnResult = false;
            }

            return blnResult;
        }

        /// <summary>
        /// 向导主界面
        /// </summary>
        public IShopCopyView BaseView
        {
            get;
            set;
        }

        //判断图片张数
        private Dictionary<int, ShopCopyDTO> CheckDescPhotoes(Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO)
        {
            // Configures the controller before the wait form runs it: progress goes up to 100 and
            // advances automatically with a timer interval of 100.
            shopCopyController.ExcCode = "GetPhotoNums";
            shopCopyController.ExcText = "获取搬家的图片的张数";
            shopCopyController.ExcName = "获取搬家的图片的张数";
            shopCopyController.CurOpereateInfo = "正在获取搬家的图片的张数，请稍候";
            shopCopyController.MaxProgress = 100;
            shopCopyController.AutoChangeProgerss = true;
            shopCopyController.TimerInterval = 100;
            WaitExcFinishForm waitForm = new WaitExcFinishForm();

            object[] paras = new object[1] { dicTargetPrdIdAndShopCopyDTO };
            waitForm.BeginExc(shopCopyController, paras);

            // The result is read from Tag right after BeginExc, so this depends on BeginExc having
            // finished and stored an ExcResult there; anything else yields null.
            ExcResult excResult = waitForm.Tag as ExcResult;

            if (excResult == null || excResult.ResultList == null || excResult.ResultList.Count <= 0)
            {
                return null;
            }
            //第一步： 获取图片的个数信息
            Dictionary<int, ShopCopyDTO> resultList = excResult.ResultList[0] as Dictionary<int, ShopCopyDTO>;

            return resultList;
        }

        //绑定明细数据
        private void BindDataGrid(Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO)
        {
            // A null dictionary leaves the existing rows and the count label untouched.
            if (dicTargetPrdIdAndShopCopyDTO == null)
            {
                return;
            }
            // Clearing first lets this run again after a move without duplicating rows.
            ddgvMoveList.Rows.Clear();
            foreach (int key in dicTargetPrdIdAndShopCopyDTO.Keys)
            {
                ShopCopyDTO curInfo = dicTargetPrdIdAndShopCopyDTO[key];

                // Null entries get no row, so the grid can have fewer rows than the dictionary has
                // keys.
                if (curInfo != null)
                {
                    int index = ddgvMoveList.Rows.Add();
                    DataGridViewRow dgRow = ddgvMoveList.Rows[index];
                    dgRow.Cells["itemid"].Value = curInfo.TargetPrdId;
                    dgRow.Cells["prdName"].Value = curInfo.SourcePrdName;
                    dgRow.Cells["message"].Value = curInfo.Result;
                    // The row keeps the DTO itself; the move actions read TargetPrdId from this
                    // Tag rather than from the hidden itemid cell.
                    dgRow.Tag = curInfo;
                }
            }

            this.ddgvMoveList.SortRowHeaderIndex();
            SetSelectCountMsg();
        }

        //立即搬家
        private void btnMovePtoAll_Click(object sender, EventArgs e)
        {
            List<int> ids = new List<int>();
            ShopCopyDTO prdInfo = null;
            int prdId = 0;

            // Unlike the select link below, this collects every row, selected or not.
            foreach (DataGridViewRow dgRow in ddgvMoveList.Rows)
            {
                if (dgRow.Tag != null)
                {
                    prdInfo = dgRow.Tag as ShopCopyDTO;

                    if (prdInfo != null)
                    {
                        prdId = DataConvert.ToInt(prdInfo.TargetPrdId);
                        ids.Add(prdId);
                    }
                }
            }

            using (ProductPhotoMoveForm photoMoveFrm = new ProductPhotoMoveForm(ids, targetShopId))
            {
                // Results are applied only on OK; any other close leaves the entries and the grid
                // as they were.
                if (photoMoveFrm.ShowDialog() == DialogResult.OK)
                {
                    Dictionary<int, string> dicMoveInfo = photoMoveFrm.dicMovePrdInfo;
                    BindMoveInfo(dicMoveInfo);
                    // Rebuilding from dicPrdInfo shows the new Result values in the message
                    // column.
                    BindDataGrid(dicPrdInfo);
                }
            }
        }

        //搬选中
        private void lblMovePtoSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the grid's SelectedRows, the same set counted in lblListCount.
            List<int> ids = GetSelectPrdIds();

            ProductPhotoMoveForm photoMoveFrm = new ProductPhotoMoveForm(ids, targetShopId);
            if (photoMoveFrm.ShowDialog() == DialogResult.OK)
            {
                Dictionary<int, string> dicMoveInfo = photoMoveFrm.dicMovePrdInfo;
                BindMoveInfo(dicMoveInfo);
                BindDataGrid(dicPrdInfo);
            }
        }

        //移除选中的图片
        private void lblRemoveSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult drt = MessageBox.Show("您确定不对选中的图片进行搬家吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (drt == DialogResult.Yes)
            {
                // Ids come from each row's DTO, while rows are matched below by the itemid cell;
                // both hold TargetPrdId as set in BindDataGrid.
                List<int> ids = GetSelectPrdIds();
                foreach (int id in ids)
                {
                    if (dicPrdInfo != null)
                    {
                        // Removing by id assumes the dictionary keys equal TargetPrdId; an id that
                        // is not a key is ignored by Remove.
                        dicPrdInfo.Remove(id);
                    }
                    foreach (DataGridViewRow dgRow in ddgvMoveList.Rows)
                    {
                        // Only the first row with this id is removed, and the break ends the scan
                        // at that point.
                        if (DataConvert.ToInt(dgRow.Cells["itemid"].Value) == id)
                        {
                            ddgvMoveList.Rows.Remove(dgRow);
                            break;
                        }
                    }
                }
            }

            this.ddgvMoveList.SortRowHeaderIndex();
        }

        //全选
        private void lblSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ddgvMoveList.SelectAll();

            SetSelectCountMsg();
        }

        //反选
        private void lblReverseSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ddgvMoveList.ReverseSelect();

            SetSelectCountMsg();
        }

        //全不选
        private void lblNotSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ddgvMoveList.ClearSelect();

            SetSelectCountMsg();
        }

        //获取选中的产品id
        private List<int> GetSelectPrdIds()
        {
            List<int> ids = new List<int>();
            ShopCopyDTO shopCopyDTO = null;
            int prdId = 0;

            foreach (DataGridViewRow dgRow in this.ddgvMoveList.SelectedRows)
            {
                shopCopyDTO = dgRow.Tag as ShopCopyDTO;

                if (shopCopyDTO != null)
                {
                    prdId = DataConvert.ToInt(shopCopyDTO.TargetPrdId);
                    ids.Add(prdId);
                }
            }

            return ids;
        }

        //绑定修改
        private void BindMoveInfo(Dictionary<int, string> dicMoveInfo)
        {
            // For each returned id, scans dicPrdInfo for the same key with a non-null value and
            // overwrites its Result. For example, {101: message} sets dicPrdInfo[101].Result to
            // that message, and ids absent from dicPrdInfo are ignored. Only a value's property
            // changes, so enumerating the keys stays valid.
            foreach (int key in dicMoveInfo.Keys)
            {
                foreach (int key2 in dicPrdInfo.Keys)
                {
                    if (dicPrdInfo[key2] != null)
                    {
                        if (key2 == key)
                        {
                            dicPrdInfo[key2].Result = dicMoveInfo[key];
                            break;
                        }
                    }
                }
            }
        }
        #endregion IShopCopyStep 成员

        //设置提示控件显示内容
        private void SetSelectCountMsg()
        {
            // Counts selected rows against all rows; with 100 rows and 1 selected it reads
            // 提示:共100条商品，您当前勾选了1条商品.
            this.lblListCount.Text = "提示:共" + this.ddgvMoveList.Rows.Count + "条商品，您当前勾选了" + this.ddgvMoveList.SelectedRows.Count + "条商品";
        }

        private void ddgvMoveList_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the count label current whenever the selection changes, including changes made
            // by the select links, which also refresh it themselves.
            SetSelectCountMsg();
        }
    }
}
