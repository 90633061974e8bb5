/*
 * A wizard step that sends copied products to a target shop and then polls their upload progress.
 * Initialize disables Back and Next, loads the target shop entity, shows a shop label chosen by
 * its sysid, and either creates upload tasks or starts a re-upload through the controller inside a
 * WaitExcFinishForm. It then stores the product dictionary and starts the timer. Each tick gathers
 * the distinct task ids and refreshes the counts, the per-product Result text and the progress
 * bar. When nothing remains, the step re-enables the buttons, stops the timer and advances the
 * wizard.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using NetShop.Client.Controller;
using NetShop.Client.Tool.ShopCopy.IntelFace;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using DataUtil;

namespace NetShop.Client
{
    public partial class Step_UploadProductUCL : BaseUC, IUploadProduct,IShopCopyStep
    {
        public Step_UploadProductUCL()
        {
            // The controller is created after the controls, and Initialize relies on it for every
            // lookup and upload call.
            InitializeComponent();
            shopCopyController = new ShopCopyController();
        }

        #region 扩展属性

        /// <summary>
        /// 店铺复制用的接口，view将自身传递给此属性
        /// </summary>
        public IShopCopyView BaseView { get; set; }

        #endregion 扩展属性

        #region 接口方法

        /// <summary>
        /// 初始化一些控件及显示数据，并开始上传
        /// </summary>
        /// <param name="targetShopId">目的商店的id</param>
        /// <param name="dicTargetPrdIdAndShopCopyDTO">店铺复制Dto</param>
        /// <param name="reUpload">是否重新上传</param>
        public void Initialize(int targetShopId, Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO, bool reUpload)
        {
            // 使Back和Next按钮不可用
            BaseView.ChangeControlPropertyForPrevious(false,true);
            BaseView.ChangeControlPropertyForNext(false,true);

            this.targetShopId = targetShopId;

            // 根据店铺id得到店铺Entity
            targetShop = shopCopyController.GetShopEntityByShopId(targetShopId);
            // If no shop entity is found, the method returns with Back and Next still disabled.
            // The dictionary field is not stored and the timer is not started, so no polling
            // happens.
            if (targetShop == null)
            {
                return;
            }
            // Any sysid other than 1, 2, 5 or 6 keeps this default label; for example, sysid 3
            // shows 淘宝店.
            string strShopName = "淘宝店";
            switch (targetShop.GetInt("sysid"))
            {
                case 1:
                    // 淘宝店
                    strShopName = "淘宝店";
                    break;
                case 2:
                    // 拍拍店
                    strShopName = "拍拍店";
                    break;
                case 5:
                    // 卓越店
                    strShopName = "卓越店";
                    break;
                case 6:
                    // 品聚店
                    strShopName = "品聚店";
                    break;
                default:
                    break;
            }
            lblShop.Text = strShopName;
            // A first upload creates tasks and receives a dictionary with UploadTaskId values
            // filled in. A re-upload passes the existing dictionary to the controller unchanged.
            if (reUpload == false)
            {
                // 先执行创建上传任务。再开始处理
                dicTargetPrdIdAndShopCopyDTO = CreateUploadTask(dicTargetPrdIdAndShopCopyDTO);
            }
            else
            {
                // 执行重新上传动作
                shopCopyController.ExcCode = "reUpload";
                shopCopyController.ExcText = "重新开始上传任务";
                shopCopyController.ExcName = "重新开始上传任务";

                shopCopyController.CurOpereateInfo = "正在重新开始上传任务，请稍候";
                // On the re-upload path the wait form's maximum equals the number of products, and
                // the only parameter passed is the dictionary itself.
                shopCopyController.MaxProgress = dicTargetPrdIdAndShopCopyDTO.Count;

                WaitExcFinishForm excFinish = new WaitExcFinishForm();

                object[] parameters = { dicTargetPrdIdAndShopCopyDTO };
                // Nothing is read back from the wait form here, so the incoming dictionary is kept
                // as it is, including its existing task ids.
                excFinish.BeginExc(shopCopyController, parameters);

            }
            // The field is assigned only after either path has finished, so the first tick already
            // sees the updated task ids.
            this.dicTargetPrdIdAndShopCopyDTO = dicTargetPrdIdAndShopCopyDTO;
            myTimer1.Start();
        }

        public Dictionary<int, ShopCopyDTO> GetShopCopyInfo()
        {
            return this.dicTargetPrdIdAndShopCopyDTO;
        }
 
        /// <summary>
        /// 是否能跳到下一步，默认可以跳到下一步
        /// </summary>
        /// <returns></returns>
        public bool CanGotoNext()
        {
            return true;
        }

        /// <summary>
        /// Asks the user to confirm before closing. Only an explicit No blocks the exit; Yes
        /// returns true.
        /// </summary>
        public bool CanExitShopCopy()
        {
            bool rturnValue = true;

            DialogResult result = MessageBox.Show("已复制商品正在上传，您还可以在上传管理中查看上传结果，确定要关闭窗体吗？", 
                "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result == DialogResult.No)
            {
                rturnValue = false;
            }

            return rturnValue;
        }

        #endregion 接口方法

        #region 扩展方法

        /// <summary>
        /// 创建上传任务，并设置目标商品的上传任务Id
        /// </summary>
        /// <param name="dicTargetPrdIdAndShopCopyDTO">店铺复制Dto</param>
        /// <returns> key：目标商品Id,value：店铺复制Dto</returns>
        private Dictionary<int, ShopCopyDTO> CreateUploadTask(Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO)
        {
            // 创建上传数据到对应的上传表,并且Set商品的上传任务Id           
            dicTargetPrdIdAndShopCopyDTO = shopCopyController.SetUploadTask(dicTargetPrdIdAndShopCopyDTO, this.targetShopId);

            // 查询待上传商品数据
            IList<WaitUploadDataDTO> waitUpLoadDataList = shopCopyController.GetWaitUploadData(new List<Entity> { targetShop });

            // After SetUploadTask, only products whose UploadTaskId is still 0 get a
            // pending-upload row. Each product takes the first row whose UploadEntityId matches
            // its id.
            IList<WaitUploadDataDTO> lstTargetUploadData = new List<WaitUploadDataDTO>();
            foreach (int targetPrdId in dicTargetPrdIdAndShopCopyDTO.Keys)
            {
                if (dicTargetPrdIdAndShopCopyDTO[targetPrdId].UploadTaskId != 0)
                {
                    continue;
                }
                foreach (WaitUploadDataDTO waitupLoadData in waitUpLoadDataList)
                {
                    if (targetPrdId == waitupLoadData.UploadEntityId)
                    {
                        lstTargetUploadData.Add(waitupLoadData);
                        break;
                    }
                }
            }
            // 保存上传数据
            shopCopyController.ExcCode = "save";
            shopCopyController.ExcText = "创建上传任务";
            shopCopyController.ExcName = "创建上传任务";

            shopCopyController.CurOpereateInfo = "正在创建上传任务，请稍候";
            shopCopyController.MaxProgress = lstTargetUploadData.Count;

            WaitExcFinishForm excFinish = new WaitExcFinishForm();


            // The "save" operation receives the shop id and the filtered rows, and the wait form
            // runs it to completion before the code continues.
            object[] parameters = { targetShopId, lstTargetUploadData };
            excFinish.BeginExc(shopCopyController, parameters);

            //得到上传结果
            ExcResult excRes = excFinish.Tag as ExcResult;
            // If Tag holds no ExcResult, the dictionary is returned as SetUploadTask left it. A
            // failed run rethrows its stored exception, which leaves Initialize before the timer
            // starts.
            if (excRes != null)
            {
                if (excRes.ExcSuc == false)
                {
                    throw excRes.Ex;
                }

                // The first result is read as a map from target product id to task id. An empty
                // map returns early without changing any product.
                Dictionary<int, int> dicUploadTaskId = excRes.ResultList[0] as Dictionary<int, int>;
                if (dicUploadTaskId.Count == 0)
                {
                    return dicTargetPrdIdAndShopCopyDTO;
                }

                //设置对应商品的UploadTaskId
                foreach (int targetPrdId in dicTargetPrdIdAndShopCopyDTO.Keys)
                {
                    if (dicTargetPrdIdAndShopCopyDTO[targetPrdId].UploadTaskId != 0)
                    {
                        continue;
                    }
                    // For sysid 5, every product still without a task takes the id stored under
                    // key 0. The tick then de-duplicates it, so that one id is polled once.
                    if (targetShop.GetInt("sysid") == 5)
                    {
                        dicTargetPrdIdAndShopCopyDTO[targetPrdId].UploadTaskId = dicUploadTaskId[0];
                        continue;
                    }
                    // For other shops, a product missing from the map keeps UploadTaskId 0, and
                    // the tick skips it.
                    if (dicUploadTaskId.ContainsKey(targetPrdId))
                    {
                        dicTargetPrdIdAndShopCopyDTO[targetPrdId].UploadTaskId = dicUploadTaskId[targetPrdId];                       
                    }
                }
            }

            return dicTargetPrdIdAndShopCopyDTO;
        }
        /// <summary>
        /// 进度刷新函数
        /// </summary>
        private void RefreshProgressBarAndUploadTasksInfo(List<int> lstTaskId)
        {
            // A null result leaves the labels, bar and timer untouched, so the next tick simply
            // tries again.
            Dictionary<int,int> dicUploadInfo = shopCopyController.OnRefreshGrid(lstTaskId, targetShop.GetInt("sysid"));
            if (dicUploadInfo == null)
            {
                return;
            }
   
            lblTotalCount.Text = dicTargetPrdIdAndShopCopyDTO.Count.ToString();
            // The count under key 3 is shown as the success count and the count under key 4 as the
            // failure count; a missing key counts as 0.
            int suscount = dicUploadInfo.ContainsKey(3) ? dicUploadInfo[3] : 0;
            lblSuccessCount.Text = suscount.ToString();
            int errcount = dicUploadInfo.ContainsKey(4) ? dicUploadInfo[4] : 0;
            lblErrorCount.Text = errcount.ToString();
            // Remaining is total minus successes minus failures; for example, 200 − 100 − 2 = 98.
            lblRemainCount.Text = (dicTargetPrdIdAndShopCopyDTO.Count - suscount - errcount).ToString();

            // When messages are returned, every product's Result is rewritten, and a product with
            // no message is cleared to an empty string.
            Dictionary<int, string> dicResults = shopCopyController.SetUpLoadFailMsg(lstTaskId, targetShop.GetInt("sysid"));
            if (dicResults != null)
            {
                foreach (int targetPrdId in dicTargetPrdIdAndShopCopyDTO.Keys)
                {
                    if (dicResults.ContainsKey(targetPrdId))
                    {
                        dicTargetPrdIdAndShopCopyDTO[targetPrdId].Result = dicResults[targetPrdId];
                    }
                    else
                    {
                        dicTargetPrdIdAndShopCopyDTO[targetPrdId].Result = string.Empty;
                    }
                }
            }
            // The percentage counts successes only and takes the total from the label just set;
            // for example, 100 of 200 gives 50. The tick calls this method only when the
            // dictionary has entries, so the divisor is nonzero.
            int presentProgress = Convert.ToInt32((Convert.ToDecimal(suscount) / Convert.ToDecimal(lblTotalCount.Text)) * 100);
            // The value is capped at 100 so the bar never receives more than its maximum.
            if (presentProgress > 100)
            {
                pgbUploadPrd.Value = 100;
            }
            else
            {
                pgbUploadPrd.Value = presentProgress;
            }
            // Failed products count as finished, so the step completes and the bar is forced to
            // 100 even when some uploads failed.
            if ((dicTargetPrdIdAndShopCopyDTO.Count - suscount - errcount) <= 0)
            {
                pgbUploadPrd.Value = 100;
                //使Back和Next按钮可用
                BaseView.ChangeControlPropertyForPrevious(true,true);
                BaseView.ChangeControlPropertyForNext(true,true);

                //结束定时器
                myTimer1.Stop();

                //用户可以点击下一步
                BaseView.GoNext();
            }
        }

        /// <summary>
        /// 定时取上传商品的上传状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myTimer1_Tick(object sender, EventArgs e)
        {
            // Before Initialize has stored a dictionary, or when it is empty, the tick does
            // nothing.
            if (dicTargetPrdIdAndShopCopyDTO != null && dicTargetPrdIdAndShopCopyDTO.Count > 0)
            {
                List<int> lstTaskId = new List<int>();
                foreach (int targetPrdId in dicTargetPrdIdAndShopCopyDTO.Keys)
                {
                    // Only positive task ids are collected, each one once, so products that share
                    // a task add a single entry.
                    if (dicTargetPrdIdAndShopCopyDTO[targetPrdId].UploadTaskId > 0 &&
                        !lstTaskId.Contains(dicTargetPrdIdAndShopCopyDTO[targetPrdId].UploadTaskId))
                    {
                        lstTaskId.Add(dicTargetPrdIdAndShopCopyDTO[targetPrdId].UploadTaskId);
                    }
                }
                RefreshProgressBarAndUploadTasksInfo(lstTaskId);
            }
        }

        #endregion 扩展方法

        #region MyProperty

        //页面的控制器
        private ShopCopyController shopCopyController;

        //目的商店的id
        private int targetShopId;
        //目的商店的Entity
        private Entity targetShop;

        //店铺复制Dto
        private Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO;

        #endregion MyProperty
    }
}
