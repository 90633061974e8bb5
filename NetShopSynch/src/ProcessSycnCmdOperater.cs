/*
 * Receives commands from the main program and dispatches them. DistributeShop records a shop id.
 * The two view commands open the login-state or sync-task dialog. ExecOp either runs waiting
 * tasks, opens a browser window at a URL, or opens one driven by shop, content type and optional
 * order data. Each form action goes through a Safe wrapper that tests InvokeRequired on the form
 * given to the constructor and, when needed, runs the action on that form's thread with Invoke,
 * which blocks the command thread until the action returns.
 */
using System;
using System.Collections.Generic;
using NetShopEngine;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    public class ProcessSycnCmdOperater : NetShopEngine.BaseProcessSycnCmdOperater 
    {
        /// <summary>
        /// Used only to test InvokeRequired and as the target of Invoke. No other member of the
        /// form is touched here.
        /// </summary>
        private SynchForm synchForm;
        public ProcessSycnCmdOperater(SynchForm synchForm)
        {
            this.synchForm = synchForm;
        }
        /// <summary>
        /// Handles commands from the main program. Every command is still passed to the base class
        /// afterwards, including ones handled here.
        /// </summary>
        protected override bool OperateFact(NetShopEngine.ProcessSycnCmd processSycnCmd)
        {
            switch (processSycnCmd.CmdEnum)
            {
                case ProcessSycnCmdEnum.DistributeShop:
                    DistributeShop(processSycnCmd);
                    break;
                case ProcessSycnCmdEnum.ViewLoginFlow:
                    ViewLoginStateSafe();
                    break;
                case ProcessSycnCmdEnum.ViewTradeFlow :
                    ViewSycnTaskSafe();
                    break;
                case ProcessSycnCmdEnum.ExecOp :
                    // These parameter keys are checked in order and only the first one present is
                    // acted on.
                    if(processSycnCmd.CmdParms.ContainsKey("ALLOW_EXC_TASK"))
                    {
                     
                        // The value stored under ALLOW_EXC_TASK is the task key, passed on
                        // unchanged to the download and upload task controller.
                        ExcTaskWhereWaitExcSafe(processSycnCmd.CmdParms["ALLOW_EXC_TASK"]);
                    }
                    else if (processSycnCmd.CmdParms.ContainsKey("OPEN_WITH_URL"))
                    {
                        // Throws KeyNotFoundException if OPEN_WITH_URL is sent without a URL key.
                        // If URL is empty, nothing is opened.
                        string url = processSycnCmd.CmdParms["URL"];
                        if (!string.IsNullOrEmpty(url))
                        {
                            // Used as the window label when the command carries no INFO key.
                            string openInfo = "空白页";
                            if (processSycnCmd.CmdParms.ContainsKey("INFO"))
                            {
                                openInfo = processSycnCmd.CmdParms["INFO"];
                            }
                            OpenWBWithUrlSafe(url, openInfo);
                        }
                    }
                    else if (processSycnCmd.CmdParms.ContainsKey("OPEN_WITH_FLOW"))
                    {
                        // SHOPID and CONTENTTYPE are required keys here. INFO overrides the
                        // default label taken from the content type's name.
                        int shopId = DataConvert.ToInt(processSycnCmd.CmdParms["SHOPID"]);
                        int contentType = DataConvert.ToInt(processSycnCmd.CmdParms["CONTENTTYPE"]);
                        // The numeric content type is mapped to its enum, and that enum's name
                        // becomes the default label.
                        ContentTypeEnum contentTypeEnum = NetShopEngine.ContentTypeGetter.GetContentType(contentType);
                        string info = NetShopEngine.ContentTypeGetter.GetContentNameByEnum(contentTypeEnum);
                        if (processSycnCmd.CmdParms.ContainsKey("INFO"))
                        {
                            info = processSycnCmd.CmdParms["INFO"];
                        }
                        // Optional keys: URL and ORDERCODE stay null when absent, and DATAOPEVALUE
                        // falls back to 0.
                        string url = null;
                        if (processSycnCmd.CmdParms.ContainsKey("URL"))
                        {
                            url = processSycnCmd.CmdParms["URL"];
                        }
                        string orderCode = null;
                        if (processSycnCmd.CmdParms.ContainsKey("ORDERCODE"))
                        {
                            orderCode = processSycnCmd.CmdParms["ORDERCODE"];
                        }
                        int dataOpeValue = 0;
                        if (processSycnCmd.CmdParms.ContainsKey("DATAOPEVALUE"))
                        {
                            dataOpeValue = DataConvert.ToInt(processSycnCmd.CmdParms["DATAOPEVALUE"]);
                        }
                        OpenWBWithFlowArgs arg = new OpenWBWithFlowArgs();
                        arg.ShopId = shopId;
                        arg.ContentType = contentTypeEnum;
                        arg.DataOpeValue = dataOpeValue;
                        arg.Info = info;
                        arg.Url = url;
                        arg.OrderCode = orderCode;
                        // Marks the window request as not yet closed.
                        arg.HasClosed = false;

                        // Example: with SHOPID "12" and CONTENTTYPE "3" only, the args get ShopId
                        // 12, Info set to the name of content type 3, Url and OrderCode null, and
                        // DataOpeValue 0.
                        OpenWBWithFlowSafe(arg);
                      
                    }
                    break;
                // Stop does nothing here beyond the base class handling.
                case ProcessSycnCmdEnum.Stop :
                    
                    break;
                default:
                    break;
            }
            // Runs for every command, handled here or not. The base class's result is what this
            // method returns.
            return base.OperateFact(processSycnCmd);
        }
        private void DistributeShop(NetShopEngine.ProcessSycnCmd processSycnCmd)
        {
            int shopId = 0;
            // The key is compared case-insensitively. If it is missing, shop id stays 0, and
            // AddDistributedShopId ignores 0.
            foreach (KeyValuePair<string, string> item in processSycnCmd.CmdParms)
            {
                // Lowercasing lets "ShopId", "SHOPID" and "shopid" all match. The loop stops at
                // the first match.
                if (item.Key.ToLower() == "shopid")
                {
                    shopId = DataConvert.ToInt(item.Value);
                    break;
                }
            }
            DistributeShops.AddDistributedShopId(shopId);
        }
        /// <summary>
        /// Each action signature has its own delegate type so that Invoke can carry its arguments
        /// to the form's thread.
        /// </summary>
        private delegate void ExcTaskWhereWaitExcDel(string taskKey);
        private void ExcTaskWhereWaitExcSafe(string taskKey)
        {
            // Commands can arrive off the UI thread, so form work is marshalled onto the form's
            // thread with a blocking Invoke.
            if (synchForm.InvokeRequired)
            {
                ExcTaskWhereWaitExcDel del = new ExcTaskWhereWaitExcDel(ExcTaskWhereWaitExc);
                // Invoke waits for ExcTaskWhereWaitExc to finish, so the command is not passed to
                // the base class until the task call returns.
                synchForm.Invoke(del, taskKey);
            }
            else
            {
                ExcTaskWhereWaitExc(taskKey);
            }
        }
        private void ExcTaskWhereWaitExc(string taskKey)
        {
            // The work is done by the controller instance returned by
            // GetDownloadAndUploadTaskController. This class only routes the key to it.
            DownloadAndUploadTaskController.GetDownloadAndUploadTaskController().ExcTaskWhereWaitExc(taskKey);
        }
        private delegate void ViewSycnTaskDel();
        private void ViewSycnTaskSafe()
        {
            if (synchForm.InvokeRequired)
            {
                // Uses the login-state delegate type. It has the same empty signature, so binding
                // ViewSycnTask to it works.
                ViewLoginStateDel del = new ViewLoginStateDel(ViewSycnTask);

                // Because ViewSycnTask calls ShowDialog, this Invoke does not return until the
                // dialog is closed. Command handling on the calling thread waits that long.
                synchForm.Invoke(del);
            }
            else
            {
                ViewSycnTask();
            }
        }
        private delegate void OpenWBWithUrlDel(string url,string info);
        private void OpenWBWithUrlSafe(string url,string info)
        {
            if (synchForm.InvokeRequired)
            {
                // Both URL and label travel through Invoke as separate arguments, in the order the
                // delegate declares them.
                OpenWBWithUrlDel del = new OpenWBWithUrlDel(OpenWBWithUrl);

                synchForm.Invoke(del, url,info);
            }
            else
            {
                OpenWBWithUrl(url,info);
            }
        }
        private void OpenWBWithUrl(string url,string info)
        {
            // The static OpenWB helper opens the window. The label is passed along as given,
            // including the default label.
            OpenWB.OpenWBWithUrl(url,info);
        }
        private delegate void OpenWBWithFlowDel(OpenWBWithFlowArgs arg);
        private void OpenWBWithFlowSafe(OpenWBWithFlowArgs arg)
        {
            if (synchForm.InvokeRequired)
            {
                // The whole argument object is handed to the form's thread. Its fields are all set
                // before this call in OperateFact.
                OpenWBWithFlowDel del = new OpenWBWithFlowDel(OpenWBWithFlow);

                synchForm.Invoke(del, arg);
            }
            else
            {
                OpenWBWithFlow(arg);
            }
        }
        private void OpenWBWithFlow(OpenWBWithFlowArgs arg)
        {
            // As with the URL path, the static OpenWB helper does the actual opening, here driven
            // by the shop and content-type fields.
            OpenWB.OpenWBWithFlow(arg);
        }
        private void ViewSycnTask()
        {
            DisplaySynchForm displaySynchForm = DisplaySynchForm.GetInstance();
            // ShowDialog blocks until the form closes. The Visible check avoids showing the single
            // instance twice.
            if (!displaySynchForm.Visible)
            {
                displaySynchForm.ShowDialog();
            }
        }
        private delegate void ViewLoginStateDel();
        private void ViewLoginStateSafe()
        {
            if(synchForm.InvokeRequired)
            {
                ViewLoginStateDel del = new ViewLoginStateDel(ViewLoginState);
            
                // Same blocking pattern as the sync-task view: ShowDialog keeps the command thread
                // waiting until the login-state dialog closes.
                synchForm.Invoke(del);     
            }
            else
            {
                ViewLoginState();  
            }
        }
        private void ViewLoginState()
        {
            // The dialog comes from GetInstance. As in ViewSycnTask, a second request while the
            // dialog is visible does nothing.
            ShopLoginStateForm shopLoginStateForm = ShopLoginStateForm.GetInstance();
            if(!shopLoginStateForm.Visible)
            {
                shopLoginStateForm.ShowDialog();
            }  
        }
    }
}
