/*
 * A Windows Forms control for editing one Tmall product. It combines a basic-info panel, a
 * category property panel (productProUC), a sales-property browser and an HTML description editor
 * with a preview tab. InitProductInfo fills these child controls from a stored record, and the
 * Get… methods read them back for saving. The control also implements IWaitExcFinish for the
 * description-image jobs: a button handler sets ExcCode and the progress texts, hands this control
 * and an argument array to WaitExcFinishForm.BeginExc, and then reads ExcResult.ResultList by
 * position. It therefore relies on this class's BeginExc having run and called EndExc before that
 * call returns.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.Text.RegularExpressions;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using NetShop.Controls;
using NetShop.Client.DTO;
using DataUtil;
using Renrafen.ApiClient;


using Renrafen.CommonUtil;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client.Product.UCL.TmallUCL
{
    public partial class ProductInfoOfTmall : BaseUC, IWaitExcFinish
    {
        /// <summary>
        /// Category id that SetShopId passes to productProUC. It is kept apart from
        /// productProUC.SysSortId, which LoadSellProperty reads instead.
        /// </summary>
        public int sysSortId { set; get; }
        public string code { set; get; }

        /// <summary>
        /// Acts as the wait-form worker for re-downloading properties, and saves description HTML
        /// after image URLs are replaced.
        /// </summary>
        private ProductListController productListController;
        private ProductBaseController productBaseController;
        
        /// <summary>
        /// Used as the product key when the description is edited or saved after an image download.
        /// </summary>
        private int itemId;
        public int ItemId
        {
            set
            {
                this.itemId = value;
            }
            get { return this.itemId; }
        }

        /// <summary>
        /// The setter also copies the value into htmlEditor1, so the editor and this control share
        /// one shop id.
        /// </summary>
        private int shopId;
        public int ShopId
        {
            set
            {
                this.shopId = value;
                htmlEditor1.ShopId = value;
            }
            get { return this.shopId; }
        }

        /// <summary>
        /// Written by InitProductInfo. The SysId property below has its own storage and does not
        /// read this field.
        /// </summary>
        private int sysId;

        public int SysId
        {
            set;
            get;
        }

        /// <summary>
        /// Pushes shopId and the sysSortId property into productProUC, then lets it refresh for
        /// that shop. Set ShopId and sysSortId first, or productProUC receives the old values.
        /// </summary>
        public void SetShopId()
        {
            this.productProUC.ShopId = this.shopId;
            productProUC.SetSysSortId(this.sysSortId);
            productProUC.SetShopId();
        }

        public int TimerInterval
        {
            set;
            get;
        }

        public bool AutoChangeProgerss
        {
            set;
            get;
        }

        /// <summary>
        /// Hooking SysSortChanged keeps the sales-property page in step with the chosen category.
        /// The productProUC flags put the panel into Tmall publishing mode with SysId 1.
        /// </summary>
        public ProductInfoOfTmall()
        {
            InitializeComponent();
            this.productProUC.SysSortChanged += new SysSortChangedEventHandler(productProUC_SysSortChanged);
            this.productListController = new ProductListController();
            this.productBaseController = new ProductBaseController();
            this.productProUC.SysId = 1;
            this.productProUC.isTmall = true;
            this.productProUC.isPublishProduct = true;
            this.productProUC.SetPublishProductButtonDisable();
        }

        /// <summary>
        /// Sets SysId back to 1 before asking productProUC to show its Tmall view.
        /// </summary>
        public void ShowTmallInfo()
        {
            this.productProUC.SysId = 1;
            this.productProUC.ShowTmallInfo(false);
        }

        /// <summary>
        /// The worker here is productListController, not this control, so the "UpdateProperty" code
        /// is handled there. Its only argument is the current category id.
        /// </summary>
        private void btnReDownload_Click(object sender, EventArgs e)
        {
            ProductProUC productProUC = this.productProUC;
            if (productProUC == null)
            {
                return;
            }
            this.productListController.ExcCode = "UpdateProperty";
            this.productListController.ExcText = "获取属性";
            this.productListController.ExcName = "正在获取属性";
            this.productListController.CurOpereateInfo = "正在获取属性，请稍候";
            this.productListController.MaxProgress = 100;
            this.productListController.AutoChangeProgerss = true;
            this.productListController.TimerInterval = 100;

            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            waitExcFinishForm.BeginExc(this.productListController, new object[] { productProUC.SysSortId });
            ExcResult tag = waitExcFinishForm.Tag as ExcResult;
            if ((tag != null) && (tag.ResultList != null))
            {
                int num = tag.ResultList.Count;
            }
        }

        /// <summary>
        /// A category change always reloads sales properties through the non-forced overload.
        /// </summary>
        private void productProUC_SysSortChanged(object sender, SysSortEventArgs e)
        {
            LoadSellProperty();
        }

        #region 加载销售属性
        /// <summary>
        /// Defaults: no temp flag, item 0, and no forced reload, so the browser reloads only when
        /// needed.
        /// </summary>
        private void LoadSellProperty()
        {
            LoadSellProperty(false, 0, false);
        }
        #endregion

        /// <summary>
        /// The preview is refreshed only when its tab is selected. It copies the editor's current
        /// BodyHtml into the browser, so edits made while the tab is hidden appear on the next
        /// switch.
        /// </summary>
        private void tabBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.tabBase.SelectedTab == this.tabDescPreview))
            {
                string txtHtml = "";
                txtHtml = htmlEditor1.BodyHtml;

                this.webDescPreview.Refresh();
                this.webDescPreview.DocumentText= txtHtml;
            }
        }

        #region 加载销售属性
        /// <summary>
        /// With a category id of 0, the browser is given an empty request. Otherwise it loads the
        /// controller's URL for that category when isLoad is true, when the browser has not
        /// finished loading, or when it last loaded a different category. Example: the browser is
        /// Complete with category 50 and 50 is still selected, so nothing is requested.
        /// </summary>
        private void LoadSellProperty(bool isTmp, int itemId, bool isLoad)
        {
            int sysSortId = productProUC.SysSortId;
            if (sysSortId != 0)
            {
                if (isLoad || sellProBrowserUC.ReadyState != WebBrowserReadyState.Complete ||
                    sysSortId != sellProBrowserUC.SysSortId)
                {
                    string sellProUrl = this.productBaseController.GetSellProUrl(sysSortId);
                    sellProBrowserUC.Request(sellProUrl);
                    // Stored after the request so that the next call can compare against the
                    // category just loaded.
                    sellProBrowserUC.SysSortId = sysSortId;
                    return;
                }
                return;
            }
            sellProBrowserUC.Request("");
        }
        #endregion

        //编辑属性
        private void btnEditProperty_Click(object sender, EventArgs e)
        {
            ProductProUC productProUC = this.productProUC;
            // The dialog receives this same productProUC instance rather than a copy of its
            // values.
            ProductSortPropertyForm productSortPropertyForm = new ProductSortPropertyForm(productProUC);
            productSortPropertyForm.ShowDialog();
        }

        //编辑描述
        private void btnEditDesc_Click(object sender, EventArgs e)
        {
            // The dialog starts from the editor's current HTML. The callback writes the edited
            // HTML back only when the dialog raises EditCompleteCallBack.
            DescriptionForm descriptionForm = new DescriptionForm(this.htmlEditor1.BodyHtml, this.itemId, this.shopId);
            descriptionForm.EditCompleteCallBack += (htmlContent) =>
            {
                this.htmlEditor1.BodyHtml = htmlContent;
            };

            descriptionForm.ShowDialog();
        }

        /// <summary>
        /// The dialog result picks the mode. OK downloads only, Yes downloads and also replaces
        /// image URLs with the saved copies, and any other result cancels. In both kept cases the
        /// folder path comes from the dialog's Tag.
        /// </summary>
        private void btnDownLoadImage_Click(object sender, EventArgs e)
        {
            string imgPath = string.Empty;
            bool isReplaceImgUrl = false;
            DownLoadImageForm downLoadImageForm = new DownLoadImageForm(this.shopId);
            downLoadImageForm.DownLoadImageInit();
            downLoadImageForm.ShowDialog();

            if (downLoadImageForm.DialogResult == DialogResult.OK)
            {
                if (downLoadImageForm.Tag != null)
                {
                    imgPath = DataConvert.ToString(downLoadImageForm.Tag);
                }

                downLoadImageForm.Close();
            }
            else if (downLoadImageForm.DialogResult == DialogResult.Yes)
            {
                if (downLoadImageForm.Tag != null)
                {
                    imgPath = DataConvert.ToString(downLoadImageForm.Tag);
                }

                isReplaceImgUrl = true;
                downLoadImageForm.Close();
            }
            else
            {
                downLoadImageForm.Close();
                return;
            }
            

            // "download" selects the download branch in BeginExc, which lower-cases the code
            // before comparing.
            this.ExcCode = "download";
            this.ExcText = "下载描述中的图片";
            this.ExcName = "下载描述中的图片";
            this.CurOpereateInfo = "正在下载描述中的图片，请稍候";

            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            waitExcFinishForm.BeginExc(this, new object[] { this.htmlEditor1.BodyHtml,imgPath, isReplaceImgUrl });

            // The positions match DownloadUselessPictures: success count, failure count, timeout
            // count, then the rewritten HTML.
            int successCount = DataConvert.ToInt(this.ExcResult.ResultList[0]);
            int failedCount = DataConvert.ToInt(this.ExcResult.ResultList[1]);
            int timeoutCount = DataConvert.ToInt(this.ExcResult.ResultList[2]);
            string downLoadBody = DataConvert.ToString(this.ExcResult.ResultList[3]);
            
            string replaceMsg = string.Empty;
            if (isReplaceImgUrl)
            {
                // The rewritten HTML is saved under itemId only in replace mode. The result
                // decides which suffix is added to the summary message.
                bool isSaved = this.productListController.SaveItemContent(this.itemId, downLoadBody);

                if (isSaved)
                {
                    DataUtil.Entity item = new DataUtil.Entity("sp_item").FindByKey(itemId);
                    if (item != null)
                    {
                        int state = item.GetInt("state");
                    }
                    replaceMsg = "，并且成功使用已下载的图片替换原图片地址";
                }
                else
                {
                    replaceMsg = ",用已下载的图片替换原图骗地址失败";
                }
            }

            // The message wording depends on which counts are nonzero. Example: 5 succeeded, 2
            // failed and 0 timed out, so the second form is shown, naming 5 downloaded and 2
            // invalid images.
            if (failedCount > 0)
            {
                if (timeoutCount > 0)
                {
                    MessageBox.Show("共成功下载" + successCount + "张图片，有" + timeoutCount + "张图片下载超时，" + failedCount + "张无效图片未能下载" + replaceMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("共成功下载" + successCount + "张图片，有" + failedCount + "张无效图片未能下载" + replaceMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                if (timeoutCount > 0)
                {
                    MessageBox.Show("共成功下载" + successCount + "张图片，有" + timeoutCount + "张图片下载超时" + replaceMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("共成功下载" + successCount + "张图片" + replaceMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // The editor takes the HTML returned by the job in both modes.
            this.htmlEditor1.BodyHtml = downLoadBody;
        }

        /// <summary>
        /// 移出描述中的无效图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemovePics_Click(object sender, EventArgs e)
        {
            // "remove" selects the removal branch in BeginExc.
            this.ExcCode = "remove";
            this.ExcText = "移除描述中的无效图片";
            this.ExcName = "移除描述中的无效图片";
            this.CurOpereateInfo = "正在移除描述中的无效图片，请稍候";

            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            waitExcFinishForm.BeginExc(this, new object[] { this.htmlEditor1.BodyHtml });

            // Index 0 is the cleaned HTML and index 1 the removed count, as built by
            // RemoveUselessPictures. Those values come back even when some checks failed and the
            // job was marked unsuccessful.
            string loginBody = DataConvert.ToString(this.ExcResult.ResultList[0]);
            int count = DataConvert.ToInt(this.ExcResult.ResultList[1]);
            MessageBox.Show("共移除" + count + "张无效图片，点击保存后彻底移除", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            this.htmlEditor1.BodyHtml = loginBody;
            // Setting BodyHtml does not raise the tab event, so an open preview is refreshed here
            // by hand.
            if ((this.tabBase.SelectedTab == this.tabDescPreview))
            {
                this.webDescPreview.Refresh();
                this.webDescPreview.DocumentText = loginBody;
            }
        }

        #region IWaitExcFinish 成员

        /// <summary>
        /// True from the start of BeginExc until EndExc runs.
        /// </summary>
        public bool InExc
        {
            get;
            private set;
        }

        /// <summary>
        /// Replaced by each EndExc, so it holds only the latest job's outcome.
        /// </summary>
        public ExcResult ExcResult
        {
            get;
            private set;
        }

        /// <summary>
        /// The job methods set this to the number of matched images, and CurProgress counts up to
        /// it.
        /// </summary>
        public int MaxProgress
        {
            get;
            set;
        }

        public int CurProgress
        {
            get;
            set;
        }

        public string ExcCode
        {
            get;
            set;
        }

        public string ExcName
        {
            get;
            set;
        }

        public string ExcText
        {
            get;
            set;
        }

        public string CurOpereateInfo
        {
            get;
            set;
        }

        

        /// <summary>
        /// Records the outcome and clears InExc. This is the only place ExcResult is set.
        /// </summary>
        public void EndExc(bool excSuc, Exception ex, IList<object> resultList)
        {
            this.ExcResult = new ExcResult(excSuc, ex, resultList);
            this.InExc = false;
        }

        /// <summary>
        /// The code is compared in lower case. A null or unknown code runs no branch and ends as a
        /// success with an empty result list. CurOpereateInfo is overwritten with ExcText, so the
        /// handler's waiting text is replaced once the job starts.
        /// </summary>
        public void BeginExc(object args)
        {
            this.InExc = true;
            string excCode = this.ExcCode;
            if (excCode != null)
            {
                excCode = excCode.ToLower();
            }
            object[] objArgs = args as object[];

            IList<Object> argsChild = new List<Object>();
            Exception ex = null;
            try
            {
                this.CurOpereateInfo = this.ExcText;
                if (excCode == "remove")
                {
                    string content = DataConvert.ToString(objArgs[0]);
                    argsChild = RemoveUselessPictures(content, out ex);
                }
                else if (excCode == "download")
                {
                    string content = DataConvert.ToString(objArgs[0]);
                    string filePath = DataConvert.ToString(objArgs[1]);
                    bool isReplaceImgUrl = DataConvert.ToBoolean(objArgs[2]);
                    argsChild = DownloadUselessPictures(content,filePath, isReplaceImgUrl, out ex);
                }

                // The out exception from the job decides success. A thrown exception is caught
                // below and ends the job as failed, with whatever list had been assigned.
                if (ex == null)
                {
                    this.EndExc(true, ex, argsChild);
                }
                else
                {
                    this.EndExc(false, ex, argsChild);
                }
            }
            catch (Exception ex2)
            {
                this.EndExc(false, ex2, argsChild);
            } 
        }
        #endregion

        #region 下载图片
        /// <summary>
        /// Each image matched by GetMatchPic is downloaded in turn, and the counts plus the
        /// rewritten HTML are returned in that order. Exceptions are logged and counted as
        /// failures, and ex is never set here, so this job always ends as a success.
        /// </summary>
        private IList<Object> DownloadUselessPictures(string content,string filePath, bool isReplaceImgUrl, out Exception ex)
        {
            ex = null;
            int failedCnt = 0;
            int successCnt = 0;
            int timeoutCnt = 0;
            IList<Object> resultList = new List<Object>();
            CheckOneProductWayController cpwc = new CheckOneProductWayController();
            MatchCollection matchs = cpwc.GetMatchPic(content);
            if (matchs.Count > 0)
            {
                int maxProgress = matchs.Count;
                MaxProgress = maxProgress;
                string prefix = "共有" + maxProgress + "张图片需要下载," + Environment.NewLine;
                // A name stem built from the current time fields joined without padding. Each
                // image gets stem-1, stem-2 and so on, so names within one run differ by index.
                string url = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString()
                    + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString()
                    + DateTime.Now.Second.ToString()+DateTime.Now.Millisecond.ToString();
                for (var i = 0; i < matchs.Count; i++)
                {
                    CurOpereateInfo = prefix + "正在下载第" + (i + 1).ToString() + "张图片，已下载" + successCnt + "张图片";
                    string strPic = matchs[i].Groups[0].Value;
                    try
                    {
                        int state = 0;
                        // The HTML is passed by ref, so URL replacements build up across
                        // iterations. A true return counts as success. A false return counts as a
                        // failure when state is 0 and as a timeout for any other state.
                        bool isTimeout = cpwc.DownloadPicture(ref content,strPic, filePath,url+"-"+(i+1), isReplaceImgUrl, ref state);
                        if (isTimeout)
                        {
                            successCnt++;
                        }
                        else if (state==0)
                        {
                            failedCnt++;
                        }else{
                            timeoutCnt ++;
                        }
                    }
                    catch (Exception e)
                    {
                        ExceptionLog.WriteLog(e);
                        failedCnt++;
                    }
                    CurProgress = i + 1;
                }
            }
           
            // The handler reads these by index, so the order must stay in step with
            // btnDownLoadImage_Click.
            resultList.Add(successCnt);
            resultList.Add(failedCnt);
            resultList.Add(timeoutCnt);
            resultList.Add(content);
            return resultList;
        }
        #endregion

        #region 移除无效图片
        /// <summary>
        /// Each matched image is checked. CheckPicture returns the updated HTML and reports through
        /// IsUseless whether it removed the image. Checks that throw are logged and counted. If any
        /// failed, ex reports the count, but the cleaned HTML and removed count are still returned.
        /// </summary>
        private IList<Object> RemoveUselessPictures(string content, out Exception ex)
        {
            ex = null;
            int failedCnt = 0;
            int removedCnt = 0;
            IList<Object> resultList = new List<Object>();
            CheckOneProductWayController cpwc = new CheckOneProductWayController();
            MatchCollection matchs = cpwc.GetMatchPic(content);
            if (matchs.Count > 0)
            {
                int count = 0;
                int maxProgress = matchs.Count;
                MaxProgress = maxProgress;
                string prefix = "共有" + maxProgress + "张图片需要检测," + Environment.NewLine;
                for (var i = 0; i < matchs.Count; i++)
                {
                    count++;
                    CurOpereateInfo = prefix + "正在检测第" + count + "张图片，已移除" + removedCnt + "张无效图片";
                    string strPic = matchs[i].Groups[0].Value;
                    try
                    {
                        bool IsUseless = false;
                        content = cpwc.CheckPicture(content, strPic, out IsUseless);
                        if (IsUseless)
                        {
                            removedCnt++;
                        }
                    }
                    catch (Exception e)
                    {
                        ExceptionLog.WriteLog(e);
                        failedCnt++;
                    }
                    CurProgress = i + 1;
                }
            }
            if (failedCnt > 0)
            {
                ex = new Exception("共有" + failedCnt + "张图片检测失败");
            }
            resultList.Add(content);
            resultList.Add(removedCnt);
            return resultList;
        }
        #endregion

        #region 获取淘宝产品信息
        /// <summary>
        /// Starts from the basic panel's entity and overlays the description, category, fixed zero
        /// state flags, an empty tsc, the current time and the shop id.
        /// </summary>
        public DataUtil.Entity GetTmallProductInfo()
        {
            DataUtil.Entity productInfo = this.basicInfoUCLOfTmall.GetTmallProductInfo();
            productInfo["desc"] = this.htmlEditor1.BodyHtml;
            productInfo["sysId"] = this.productProUC.SysId;
            // productProUC holds the internal sort id. It is stored as the key from GetSysSortKey,
            // the reverse of the GetSortIdByKeys lookup in InitProductInfo.
            productInfo["sysSortId"] = this.productBaseController.GetSysSortKey(this.productProUC.SysSortId);
            productInfo["sysSortName"] = this.productProUC.SortName;
            productInfo["state"] = 0;
            productInfo["status"] = 0;
            productInfo["tsc"] = "";
            productInfo["del"] = 0;
            productInfo["createdDate"] = DateTime.Now;
            productInfo["shopId"] = this.shopId;

            return productInfo;
        }
        #endregion

        #region 获取货品相关图片信息
        public List<PictureInfo> GetPictureInfo()
        {
            return this.basicInfoUCLOfTmall.GetTmallProductPicture();
        }
        #endregion

        #region 获取基础数据
        public List<ProductProItem> GetBasicProperties()
        {
            return productProUC.GetBasicProperties();
        }
        #endregion

        #region 获取销售属性
        /// <summary>
        /// Both sales-property readers delegate to the browser control, which holds the loaded page
        /// and any list set by InitProductInfo.
        /// </summary>
        public List<ProductSellProItem> GetTaobaoSellPropertyValue()
        {
            return sellProBrowserUC.GetTaobaoSellPropertyValue();
        }

        public List<ProductProItem> GetTaobaoSellProperty()
        {
            return sellProBrowserUC.GetTaobaoSellProperty();
        }
        #endregion

        #region 校验数据
        /// <summary>
        /// Only the basic-info panel is validated here. Properties, sales properties and the
        /// description are not checked.
        /// </summary>
        public string CheckInfo()
        {
            //基础属性
            return this.basicInfoUCLOfTmall.CheckBasicInfo();
        }
        #endregion

        //设置productProUc的高度
        public void SetMyPanelHeight()
        {
            productProUC.SetMyPanelHeight();
        }

        //设置转单商家编码里显示的的地图数
        public void ShowCobProductNum()
        {
            productProUC.ShowCobProductNum();
        }

        #region 加载修改的商品
        /// <summary>
        /// 加载修改的商品
        /// </summary>
        /// <param name="cpItemId"></param>
        public void InitProductInfo(int cpItemId)
        {
            // The item's picUrl is inserted as picture index 0, ahead of the stored picture list,
            // before the basic panel is filled.
            DataUtil.Entity item = productBaseController.GetCpItemById(cpItemId);
            List<PictureInfo> pictures = productBaseController.GetPicInfoList(cpItemId);
            PictureInfo pictureInfo = new PictureInfo();
            pictureInfo.PicIndex = 0;
            pictureInfo.FullPath = item.GetString("picUrl");
            pictures.Insert(0, pictureInfo);
            this.basicInfoUCLOfTmall.InitBasicInfo(item, pictures);
            this.htmlEditor1.BodyHtml = item.GetString("desc");
            // The stored sysSortId is a key and is turned into a sort id (with 1) before
            // productProUC is set. The same sortId is then used for the property lookups below.
            int sortId = this.productBaseController.GetSortIdByKeys(DataConvert.ToInt(item["sysSortId"]), 1);
            this.productProUC.SetSysSortId(sortId);
            // This goes through the property, so htmlEditor1.ShopId is updated too.
            this.ShopId = DataConvert.ToInt(item["shopId"]);
            this.sysId = DataConvert.ToInt(item["sysId"]);

            this.productProUC.SetCobProductNum(DataConvert.ToString(item["code"]), this.shopId);

            List<ProductProItem> sellProList = new List<ProductProItem>();
            IList<Entity> sellProEntityList = this.productBaseController.GetCpItemSellProByCpItemId(cpItemId);
            // Each props string splits at the first ':' to find the property id. The name is the
            // part of GetPropertyName's result before ':', or empty if there is no ':'. Example:
            // props "10:20" looks up the id with "10".
            foreach (var cpItemSellPro in sellProEntityList)
            {
                ProductProItem productSellProItem = new ProductProItem();
                productSellProItem.Value = cpItemSellPro.GetString("props");

                productSellProItem.PropertyId = DataConvert.ToInt(
                    this.productBaseController.GetPropertyId((cpItemSellPro.GetString("props")).Split(':')[0], sortId));
                string valstr = this.productBaseController.GetPropertyName(cpItemSellPro.GetString("props"), sortId);
                if (valstr.Contains(":"))
                {
                    productSellProItem.Name = valstr.Split(':')[0];
                }
                else
                {
                    productSellProItem.Name = string.Empty;
                }
                
                
                sellProList.Add(productSellProItem);
            }

            // Only the list is handed over. This method does not request a page load in the
            // browser.
            this.sellProBrowserUC.sellProList = sellProList;
        }
        #endregion
    }
}
