/*
 * Runs a product check and shows its progress. CheckPrd starts a run on a
 * CheckProductWayController with a BackgroundWorker, or asks the running one to stop, choosing by
 * the current text of btnCheck. The controller reports through MessageSend, whose handler only
 * stores the latest ProductCheckDTO and error counts. The timer tick reads that shared DTO to draw
 * elapsed time, progress and labels, and it ends the run in the UI when Type is 4 or 5.
 * MessageRunSend tells the host that a run started (first argument 1) or ended (2). The Start*
 * methods store filters and a checkType that later CheckProduct calls reuse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;

namespace NetShop.Client{
	public partial class ProgressBarUCL : UserControl	{
        /// <summary>
        /// One controller is kept for the control's lifetime, so the handler attached in CheckPrd
        /// stays attached across runs.
        /// </summary>
        CheckProductWayController prdCheck = new CheckProductWayController();
        /// <summary>
        /// Latest progress report, written by myClass_MessageSend and read by myTimer1_Tick;
        /// replaced with a fresh instance at each start so old state is not redrawn.
        /// </summary>
        ProductCheckDTO productCheckDTO = new ProductCheckDTO();
		/// <summary>
		/// Start time of the current run; the timer subtracts it to show elapsed time.
		/// </summary>
		DateTime dtime = DateTime.Now;
		public ProgressBarUCL()		{
			InitializeComponent();
		}

		/// <summary>
		/// Signature of MessageRunSend; the event args carry a phase (1 start, 2 end), the check
		/// type and a check type code.
		/// </summary>
		public delegate void MessageEventHandler(object sender, NewEventArgs e);

		public event MessageEventHandler MessageRunSend;

        /// <summary>
        /// Cleared when a stop is requested and when the timer sees a finished run.
        /// </summary>
        public bool isRun;
        /// <summary>
        /// Forces the stop path: with the button text set to "停止", the click goes through
        /// CheckProduct to the stop branch of CheckPrd.
        /// </summary>
        public void StopCheck()
        {
            btnCheck.Text = "停止";
            btnCheck_Click(null, null);
        }


		private void myClass_MessageSend(object o, NewEventArgs e)
		{
			// Only the reference is kept here; the UI is updated later by the timer tick, not by
			// this handler.
			productCheckDTO = e.productCheckDTO;
			// Nonzero counts overwrite the stored ones, so an interim report with 0 does not reset
			// a count already shown.
			if (productCheckDTO.IsUnableNum != 0)
			{
				IsUnableNum = productCheckDTO.IsUnableNum;
			}
            if (productCheckDTO.sameCodeNum != 0)
            {
                sameCodeNum = productCheckDTO.sameCodeNum;
            }


            // Types 4 and 5 are the final reports; for check types 1 and 2 their counts are taken
            // as they are, zero included, before the end of the run is sent to the host.
            if (e.productCheckDTO.Type == 4 || e.productCheckDTO.Type == 5)
            {
                if (type == 2)
                {
                    IsUnableNum = productCheckDTO.IsUnableNum;
                    sameCodeNum = productCheckDTO.sameCodeNum;
                }
                else if (type == 1)
                {
                    IsUnableNum = productCheckDTO.IsUnableNum;
                    sameCodeNum = productCheckDTO.sameCodeNum;
                }
                MessageRunSend(null, new NewEventArgs(2, type, productCheckDTO.CheckType));
            }
		}

		private void btnCheck_Click(object sender, EventArgs e)
		{
			CheckProduct();
		}

		/// <summary>
		/// Logs which check was started; types outside 1 to 4 log nothing.
		/// </summary>
		private void AddOperateRecord(int type)
		{
			switch (type)
			{
                //不允许发布商品
                case 1:
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.不允许发布商品检测, string.Empty);
                    break;
                //无效图片
                case 2:
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.商品描述图片检测, string.Empty);
                    break;
                case 3:
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.重复商品, string.Empty);
                    break;
                case 4:
                    OperateRecordOpt.AddOperateRecord(0, OperateRecordOpt.UserOperateEnum.标题为空商品, string.Empty);
                    break;
			}
		}

		public void SetProgressBar(int value)
		{
			progressBar.Value = 0;
		}

		/// <summary>
		/// Picks which counter lb_errorNum shows: if the parent tree holds a checked
		/// "rdbSellerCode" radio button, the duplicate-code count, otherwise the unusable count.
		/// </summary>
		public void SetMessage()
		{
			var error = Parent.Controls.Find("rdbSellerCode", true);
			if (error.Length > 0)
			{
				var rdb = (error[0] as RadioButton);
				if (rdb.Checked)
				{
					lb_errorNum.Text = sameCodeNum.ToString();
					return;
				}
				lb_errorNum.Text = IsUnableNum.ToString();
				return;
			}
			lb_errorNum.Text = IsUnableNum.ToString();
		}
        /// <summary>
        /// Filters stored by the Start* methods and reused by CheckProduct; the filter dialog path
        /// clears them.
        /// </summary>
        private IList<CheckFiterDTO> PublicListDTO = null;
        private IList<ProductFiterDTO> PublicList = null;
        private int checkType = 0;
		/// <summary>
		/// Start and stop are both driven from here, keyed on btnCheck.Text, so the button text is
		/// the state of the run: "检测" idle, "停止" running, "正在停止" waiting for the final report.
		/// </summary>
		public void CheckPrd(int type,bool fiter, int checkType, IList<ProductFiterDTO> list,IList<CheckFiterDTO> ListDTO)
		{
			// Removing before adding keeps exactly one subscription, so repeated runs do not
			// deliver each report twice.
			prdCheck.MessageSend -= new CheckProductWayController.MessageEventHandler(myClass_MessageSend);
			prdCheck.MessageSend += new CheckProductWayController.MessageEventHandler(myClass_MessageSend);
			BackgroundWorker bgw = new BackgroundWorker();
			if (btnCheck.Text == "检测")
			{
				productCheckDTO = new ProductCheckDTO();
				dtime = DateTime.Now;
                SetErrorLabel(type);
				// Clears any filter from the previous run before either branch; if the dialog is
				// cancelled nothing starts, but this cleared filter stays.
				prdCheck.SetProductFiter(null);
				lb_title.Text = "正在检测：";
                if (fiter)
                {
                    // The check only starts when the dialog returns OK; its chosen filters replace
                    // any stored ones.
                    var dlgProductFiter = new ProductFiterForm(type);//filter
                    var result = dlgProductFiter.ShowDialog();
                    if (result == DialogResult.OK)
                    {   this.checkType = checkType = 0;
                        this.PublicList = null;
                        this.PublicListDTO = null;
                        lb_timeTitle.Text = "已用时间：";
                        lb_time.Text = "00:00:00";
                        IsUnableNum = 0;
                        sameCodeNum = 0;
                        var productFilters = dlgProductFiter.listProductFiterDTO;
                        dlgProductFiter.Close();
                        progressBar.Value = 0;
                        myTimer1.Start();
                        btnCheck.Text = "停止";
                        btnFiter.Enabled = false;
                        // Order matters: clear the stop flag, reset counts and old check data,
                        // tell the host, set the filter, then start the worker.
                        prdCheck.Stop(false);
                        prdCheck.setNumCount(0, type);
                        prdCheck.DelProductCheckData(type, checkType);
                        MessageRunSend(null, new NewEventArgs(1, type, checkType));
                        prdCheck.SetProductFiter(productFilters);
                        prdCheck.MyProductCheck(bgw, type, checkType,ListDTO);
                    }
                }
                else
                {
                    lb_timeTitle.Text = "已用时间：";
                    lb_time.Text = "00:00:00";
                    IsUnableNum = 0;
                    sameCodeNum = 0;
                    progressBar.Value = 0;
                    myTimer1.Start();
                    btnCheck.Text = "停止";
                    btnFiter.Enabled = false;
                    prdCheck.setNumCount(0, type);
                    prdCheck.Stop(false);
                    prdCheck.DelProductCheckData(type, checkType);
                    MessageRunSend(null, new NewEventArgs(1, type, checkType));
                    // An empty or null list leaves the filter cleared at the top, so all products
                    // are checked.
                    if (list!=null&&(list.Count>0)){
                        prdCheck.SetProductFiter(list);
                    }
                    prdCheck.MyProductCheck(bgw, type, checkType, ListDTO);
                }
			}
			else if (btnCheck.Text == "停止")
			{
				// Stopping is asynchronous: the button is disabled here and re-enabled by the
				// timer tick when the controller sends Type 4 or 5.
				isRun = false;
				prdCheck.Stop(true);
				btnCheck.Enabled = false;
				btnCheck.Text = "正在停止";
				lb_sp.Text = "正在保存检测数据...";
			}
		}

		/// <summary>
		/// Shows or hides three label groups: the product message, the picture count for this
		/// product, and the count/error/time row.
		/// </summary>
		private void SetLbVisible(bool prdMsg, bool imgCount,bool checkInfo)
		{
			lb_sp.Visible = prdMsg;
			lb_picCount.Visible = imgCount;
			lb1.Visible = imgCount;
			lb2.Visible = imgCount;
			lb_errorName.Visible = checkInfo;
			lb_errorNum.Visible = checkInfo;
			lb_countTitle.Visible = checkInfo;
			lb_count.Visible = checkInfo;
			lb_timeTitle.Visible = checkInfo;
			lb_time.Visible = checkInfo;
		}

		private void myTimer1_Tick(object sender, EventArgs e)
		{

			// Builds hh:mm:ss from the TimeSpan parts; for 1 h 5 min 9 s the label reads
			// "01:05:09".
			TimeSpan dm = DateTime.Now - dtime;
			lb_time.Text = string.Format("{0}:{1}:{2}",
			dm.Hours.ToString().PadLeft(2, '0'),
			dm.Minutes.ToString().PadLeft(2, '0'),
			dm.Seconds.ToString().PadLeft(2, '0')
			);
            //当前正在验证的商品详细信息
            if (!string.IsNullOrEmpty(productCheckDTO.ProductMessage))
            {
                lb_sp.Text = "【" + productCheckDTO.ProductMessage + "】";
            }
            else
            {
                lb_sp.Text = null;
            }
			SetMessage();
			// Type 1 and 3 carry messages or progress, 2 adds picture counts, 4 ends a stopped
			// run, 5 ends a completed run, 6 hides the picture count.
			switch (productCheckDTO.Type)
			{
				case 1:
					if (!string.IsNullOrEmpty(productCheckDTO.Message))
					{
						lb_sp.Text = productCheckDTO.Message;
					}
					else
					{
						lb_sp.Text = null;
					}
					SetLbVisible(true, false,true);
					break;
				case 2:
					if (productCheckDTO.ProductIndex != 0)
					{
						// Scales position to the bar's maximum of 1000: item 25 of 200 gives
						// 25/200*1000 = 125; values above 1000 are clamped below.
						int value = Convert.ToInt32(Convert.ToDecimal(productCheckDTO.ProductIndex) / Convert.ToDecimal(productCheckDTO.ProductCount) * 1000);
						if (value > 1000)
						{
							progressBar.Value = 1000;
						}
						else
						{
							progressBar.Value = value;
						}
						lb_count.Text = "(第" + productCheckDTO.ProductIndex.ToString() + "条,共" + productCheckDTO.ProductCount.ToString() + "条)";
						lb_picCount.Text = productCheckDTO.ProductPicCount.ToString();
					}
					else
					{
						lb_sp.Text = productCheckDTO.Message;
					}
					SetLbVisible(true, true, true);
					break;
				case 3:
					if (productCheckDTO.ProductIndex != 0)
					{
						int value = Convert.ToInt32(Convert.ToDecimal(productCheckDTO.ProductIndex) / Convert.ToDecimal(productCheckDTO.ProductCount) * 1000);
						if (value > 1000)
						{
							progressBar.Value = 1000;
						}
						else
						{
							progressBar.Value = value;
						}
						lb_count.Text = "(第" + productCheckDTO.ProductIndex.ToString() + "条,共" + productCheckDTO.ProductCount.ToString() + "条)";
					}
					else
					{
						if (!string.IsNullOrEmpty(productCheckDTO.Message))
						{
							lb_sp.Text = productCheckDTO.Message;
						}
						else
						{
							lb_sp.Text = null;
						}
					}
					SetLbVisible(true, false, true);
					break;
				case 4:
					if (!string.IsNullOrEmpty(productCheckDTO.Message))
					{
						lb_title.Text = productCheckDTO.Message;
					}
					else
					{
						lb_title.Text = null;
					}
					// Stopped run: bar goes back to 0 and the buttons are restored, which also
					// releases the wait loop in StartCheck.
					progressBar.Value = 0;
					btnCheck.Text = "检测";
					btnCheck.Enabled = true;
                    btnFiter.Enabled = true;
					lb_timeTitle.Text = "总共用时：";
					// A run shorter than a second shows "00:00:01" so the total never reads as
					// zero.
					if (lb_time.Text.Trim() == "00:00:00")
					{
						lb_time.Text = "00:00:01";
					}
					// Resetting Type keeps this finish branch from running again on the same
					// report.
					productCheckDTO.Type = 0;
					isRun = false;
					SetLbVisible(true, false,true);
					myTimer1.Stop();
					break;
				case 5:
                    if (!string.IsNullOrEmpty(productCheckDTO.Message))
                    {
                        lb_title.Text = productCheckDTO.Message;
                    }
                    else
                    {
                        lb_title.Text = null;
                    }
					lb_count.Text = "共检测" + productCheckDTO.ProductCount + "条商品";
					btnCheck.Text = "检测";
					lb_timeTitle.Text = "总共用时：";
					if (lb_time.Text.Trim() == "00:00:00")
					{
						lb_time.Text = "00:00:01";
					}
					// A completed run fills the bar and shows the total count instead of the
					// product message.
					progressBar.Value = 1000;
					btnCheck.Enabled = true;
                    btnFiter.Enabled = true;
					productCheckDTO.Type = 0;
					isRun = false;
                    SetLbVisible(false, false,true);
					myTimer1.Stop();
					break;
                case 6:
                    lb1.Visible = false;
                    lb2.Visible = false;
                    lb_picCount.Visible = false;
                    lb_sp.Text = productCheckDTO.Message;
                    break;
				default:
					break;
			}
		}
        /// <summary>
        /// 类型（1.不合理商品 2.无效图片）
        /// </summary>
		public void SetMsgText(int newType)
		{
            // Stores the type that SetMsgText, myClass_MessageSend and the Start* methods use
            // later.
            type = newType;
			SetMsgText();
		}

        public void SetMsgText()
        {

            // Type 3 duplicates, 2 description pictures, any other value required fields; the
            // detail labels are hidden until a run reports.
            if (type == 3)
            {
                lb_title.Text = "检测重复商品";
            }
            else if (type == 2)
            {
                lb_title.Text = "检测商品描述图片是否可用";
            }
            else
            {
                lb_title.Text = "检测商品必填项是否填写完整";
            }
            SetLbVisible(false, false,false);
        }
        private int IsUnableNum = 0;
        private int sameCodeNum = 0;
        private int type = 0;

		private void CheckProgressBarUCL_Resize(object sender, EventArgs e)
		{
            // Keeps the bar 140 pixels narrower than the control, leaving room for the buttons; a
            // 900-pixel control gives a 760-pixel bar.
            progressBar.Width = Width - 140;
		}

		private void btnFiter_Click(object sender, EventArgs e)
		{
            // The check type comes from the control's Tag; the dialog path runs with checkType 0
            // and no preset lists.
            type=Convert.ToInt32(Tag);
            CheckPrd(type, true, 0, null,null);
			AddOperateRecord(type);
		}

		/// <summary>
		/// Type 1's longer caption is placed at x 280 instead of 288 so it ends next to
		/// lb_errorNum; other types leave the label unchanged.
		/// </summary>
		public void SetErrorLabel(int type)
		{
			if (type == 1)
			{
				lb_errorName.Text = "不合理商品：";
				lb_errorName.Location = new Point(280, 53);
			}
			else if (type == 2)
			{
				lb_errorName.Text = "无效图片：";
				lb_errorName.Location = new Point(288, 53);
			}
			else if (type == 3)
			{
				lb_errorName.Text = "重复商品：";
                lb_errorName.Location = new Point(288, 53);
			}
		}

        /// <summary>
        /// 组合条件定时检测
        /// </summary>
        /// <param name="ListDTO"></param>
        public void StartCheck( IList<CheckFiterDTO> ListDTO, bool isCheck)
        {
            string isStart = null;
            // Waits, pumping UI messages, until the previous run has fully ended; DoEvents lets
            // the timer tick run and restore the button text.
            while (isStart != "检测")
            {
                isStart = btnCheck.Text;
                Application.DoEvents();
            }
            // Stored so later CheckProduct calls repeat this check with checkType 1.
            PublicListDTO = ListDTO;
            checkType = 1;
            if (isCheck)
            {
                CheckPrd(this.type,false, checkType, null, ListDTO);
            }
        }

        /// <summary>
        /// 筛选件定时检测
        /// </summary>
        public void StartFiterCheck(int shopId, OperateUtil.NodeProductStateEnum nodeProductStateEnum, int shopSortId, bool isCheck)
        {
            // Builds one filter for the shop; the sort id is set only when nonzero.
            var listPrdFilter = new List<ProductFiterDTO>();
            var prdFilter = new ProductFiterDTO();
            prdFilter.ShopId = shopId;

            var prdFilterState = new ProductFiterStateDTO();
            if (shopSortId != 0)
            {
                prdFilterState.SortId = shopSortId.ToString();
            }
            //正常在线
            if (nodeProductStateEnum == OperateUtil.NodeProductStateEnum.SYNCH_ONLINE)
            {
                prdFilterState.ProductState = 1;
            }
            //已经下架 
            if (nodeProductStateEnum == OperateUtil.NodeProductStateEnum.SYNCH_OFFLINE)
            {
                prdFilterState.ProductState = 0;
            }
            //回收站 
            if (nodeProductStateEnum == OperateUtil.NodeProductStateEnum.SYNCH_RECYCLE)
            {
                prdFilterState.ProductState = 2;
            }
            if (nodeProductStateEnum == OperateUtil.NodeProductStateEnum.SYNCH_ERROR)
            {
                prdFilterState.ProductState = -1;
            }
            if (nodeProductStateEnum == OperateUtil.NodeProductStateEnum.SYNCH_PROHIBIT)
            {
                prdFilterState.ProductState = 9;
            }
            //全部商品
            if (nodeProductStateEnum != OperateUtil.NodeProductStateEnum.NULl)
            {
                IList<ProductFiterStateDTO> listPrdFilterState = new List<ProductFiterStateDTO>();
                listPrdFilterState.Add(prdFilterState);
                prdFilter.stateDTO = listPrdFilterState;
            }
            listPrdFilter.Add(prdFilter);
            // Stored with checkType 0 so later CheckProduct calls reuse this filter.
            PublicList = listPrdFilter;
            checkType = 0;
            if (isCheck)
            {
                CheckPrd(this.type, false, checkType, listPrdFilter, null);
            }

        }
        /// <summary>
        /// Same as StartCheck but without waiting for a previous run to end.
        /// </summary>
        public void StartIdCheck(IList<CheckFiterDTO> ListDTO, bool isCheck)
        {
            PublicListDTO = ListDTO;
            checkType = 1;
            if (isCheck)
            {
                CheckPrd(this.type,false, checkType, null, ListDTO);
            }
        }

        /// <summary>
        /// 定时检测商品
        /// </summary>
        public void CheckProduct()
        {
            // The type is read again from Tag on each call, then the stored lists and checkType
            // are used.
            type = Renrafen.CommonUtil.DataConvert.ToInt(Tag);
            CheckPrd(type,false, checkType, PublicList, PublicListDTO);
            MessageRunSend(null, new NewEventArgs(1, type, productCheckDTO.CheckType));
            AddOperateRecord(type);
        }
        /// <summary>
        /// 停止检测商品
        /// </summary>
        public void Stop()
        {
            // Calls the controller's Stop without changing the button or labels, unlike the stop
            // branch of CheckPrd.
            prdCheck.Stop();
        }
	}
}
