/*
 * Opens an in-app browser window, either plainly at a URL or with a gather engine working on the
 * page for a shop's content type. OpenWBWithFlow looks up the shop, builds an engine for the
 * shop's platform, starts it on the form's own browser control and keeps its arguments, engine
 * included, in the form's Tag. The FormClosed handler reads them back to stop an engine that is
 * still running, once per window. DownloadData asks the user to confirm and turns a few content
 * types into new download tasks through OpenWBController.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NetShopEngine;
using DataUtil;
using System.Windows.Forms;
using System.Web;
using NetShopControls;

namespace NetShop.Synch
{
    public class OpenWB
    {
        /// <summary>
        /// The URL is URL-decoded before display, and a null or empty URL is passed on unchanged.
        /// The window is topmost and shown non-modally, so this returns at once.
        /// </summary>
        public static void OpenWBWithUrl(string url,string info)
        {
            if (!string.IsNullOrEmpty(url))
            {
                url = HttpUtility.UrlDecode(url);
            }
            CusWebBrowserForm cusWB = new CusWebBrowserForm(null, url, info, false, new List<string>());
            cusWB.TopMost = true;
            cusWB.Show();
        }

        public static void OpenWBWithFlow(OpenWBWithFlowArgs arg)
        {
            if (arg == null)
            {
                return;
            }
            int shopId = arg.ShopId;
            ContentTypeEnum type = arg.ContentType;
            int dataOpeValue = arg.DataOpeValue;
            string url = arg.Url;
            if (!string.IsNullOrEmpty(url))
            {
                url = HttpUtility.UrlDecode(url);
            }
            string info = arg.Info;
            string orderCode = arg.OrderCode;

            // Without a shop record there is nothing to gather for, so this falls back to a plain
            // window.
            Entity shopEnt = new Entity("sys_shop").FindByKey(shopId);
            if (shopEnt == null)
            {
                OpenWBWithUrl(url, info);
                return;
            }
            CusWebBrowserForm cusWB = new CusWebBrowserForm(null, url, info, false, new List<string>());
            MyWebBrowser wb = cusWB.WB;
            // The shop's sysId picks the platform, and the platform picks the gather
            // implementation that the engine wraps.
            SysInfoEnum sysInfo = SysInfoGetter.GetSysInfo(shopEnt.GetInt("sysId"));
            NetShop.OperateUtil.BaseGather gather = NetShop.OperateUtil.GatherFactory.GetGather(sysInfo);
            GatherEngine gatherEngine = new GatherEngine(gather);
            DataOpeType dataOpeType = null;


            // A positive DataOpeValue selects that Get operation; zero or a negative value falls
            // back to the first Get operation of the content type.
            if (dataOpeValue > 0)
            {
                dataOpeType = DataOpeTypeGetter.GetDataOpeType(type, OpeTypeEnum.Get, dataOpeValue);
            }
            else
            {
                dataOpeType = DataOpeTypeGetter.GetFirstDataOpeType(type, OpeTypeEnum.Get);
            }
            wb.NeedInsertJSCode = true;
            gatherEngine.Gather(wb, shopEnt, type, dataOpeType, url, false, false, false);

            // The engine is kept on the args and the args in Tag, because the static close handler
            // reaches them only through the sender form.
            arg.Engine = gatherEngine;
            cusWB.TopMost = true;
            cusWB.Tag = arg;
            cusWB.FormClosed += new FormClosedEventHandler(cusWB_FormClosed);
            cusWB.Show();
        }

        /// <summary>
        /// HasClosed makes the handler act only once per window, and the engine is stopped only
        /// while it reports that it is still executing.
        /// </summary>
        static void cusWB_FormClosed(object sender, FormClosedEventArgs e)
        {
            CusWebBrowserForm cusWB = sender as CusWebBrowserForm;
            if (cusWB.Tag != null && cusWB.Tag is OpenWBWithFlowArgs)
            {
                OpenWBWithFlowArgs arg = cusWB.Tag as OpenWBWithFlowArgs;
                if (arg != null)
                {
                    if (arg.HasClosed)
                    {
                        return;
                    }
                    arg.HasClosed = true;
                    if (arg.Engine != null && arg.Engine.InExc)
                    {
                        arg.Engine.Stop();
                    }
                }
            }
        }

        /// <summary>
        /// CustomClass is turned into ShopSort before its task is made, while Address and
        /// ShipTemplate keep their type; those three ask for confirmation. Otherwise only Order
        /// with a non-empty order code does anything, creating a single-order task without asking.
        /// </summary>
        private static void DownloadData(int shopId, ContentTypeEnum contentTypeEnum, string url, string info, string orderCode)
        {
            string tip = string.Empty;
            if (contentTypeEnum == ContentTypeEnum.CustomClass)//自定义分类
            {
                contentTypeEnum = ContentTypeEnum.ShopSort;
                tip = "自定义分类";
            }
            else if(contentTypeEnum == ContentTypeEnum.Address)//地址库
            {
                tip = "地址库";
            }
            else if (contentTypeEnum == ContentTypeEnum.ShipTemplate)//运费模板
            {
                tip = "运费模板";
            }
            if (!string.IsNullOrEmpty(tip))
            {
                // The prompt names the data kind and puts the question on a new line.
                string _info = string.Format("如果您更改了{0}，则需要将变动内容下载到本系统中，以供系统使用。{2}您确定现在就下载{0}吗?",
                    tip, tip, Environment.NewLine);
                if (DialogResult.OK == MessageBox.Show(_info, "下载提示", MessageBoxButtons.OKCancel))
                {
                    CreateDowmloadTask(shopId, contentTypeEnum);
                }
            }
            else if (contentTypeEnum == ContentTypeEnum.Order && !string.IsNullOrEmpty(orderCode))//单独订单下载
            {
                CreateDowmloadTaskOfOrder(shopId, orderCode);
            }
        }

        /// <summary>
        /// 创建下载订单的任务（一般情况用在下载单笔订单）
        /// </summary>
        private static void CreateDowmloadTaskOfOrder(int shopId, string orderCode)
        {
            // No task is made when the shop is missing; a single-order task gets priority 3 and a
            // name that carries the order code.
            Entity shopEnt = new Entity("sys_shop").FindByKey(shopId);
            if (shopEnt == null)
            {
                return;
            }
            OpenWBDTO dto = new OpenWBDTO();
            dto.ShopId = shopId;
            dto.SysId = shopEnt.GetInt("sysId");
            dto.ShopName = shopEnt.GetString("name");
            dto.ContentType = (int)ContentTypeEnum.Order;
            dto.Priority = 3;
            dto.TaskName = "下载订单(" + orderCode + ")详情";

            OpenWBController controller = new OpenWBController();
            controller.CreatDownLoadTaskOfOrder(dto, orderCode);
        }

        /// <summary>
        /// 创建下载任务
        /// </summary>
        private static void CreateDowmloadTask(int shopId, ContentTypeEnum contentType)
        {
            // Bulk tasks get priority 5. Address is stored with content type GetShipAddress, while
            // ShopSort and ShipTemplate keep the type they were given; any other type gets no task
            // name.
            Entity shopEnt = new Entity("sys_shop").FindByKey(shopId);
            if (shopEnt == null)
            {
                return;
            }
            OpenWBDTO dto = new OpenWBDTO();
            dto.ShopId = shopId;
            dto.SysId = shopEnt.GetInt("sysId");
            dto.ShopName = shopEnt.GetString("name");
            dto.ContentType = (int)contentType;
            dto.Priority = 5;
            if (contentType == ContentTypeEnum.ShopSort)//自定义分类
            {
                dto.TaskName = "(数据同步)下载所有自定义分类";
            }
            else if (contentType == ContentTypeEnum.Address)//地址库
            {
                dto.TaskName = "(数据同步)下载地址库中的所有地址";
                dto.ContentType = (int)ContentTypeEnum.GetShipAddress;
            }
            else if (contentType == ContentTypeEnum.ShipTemplate)//运费模板
            {
                dto.TaskName = "(数据同步)下载所有运费模板";
            }

            OpenWBController controller = new OpenWBController();
            controller.CreatDownLoadTask(dto);
        }
    }

    /// <summary>
    /// State for one flow window: the opening parameters, plus Engine and HasClosed, which
    /// OpenWBWithFlow and the close handler fill in.
    /// </summary>
    public class OpenWBWithFlowArgs
    {
        public int ShopId { get; set; }
        public ContentTypeEnum ContentType { get; set; }
        public int DataOpeValue { get; set; }
        public string Url { get; set; }
        public string Info { get; set; }
        public string OrderCode { get; set; }
        public GatherEngine Engine { get; set; }
        public bool HasClosed { get; set; }
    }
}
