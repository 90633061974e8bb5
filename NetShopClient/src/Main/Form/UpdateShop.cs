/*
 * Reads the user's shops from the local shop table, fetches each shop's credit figures on a
 * background thread and uploads the results through UserService. It also passes shop add and
 * delete requests to that service. UpdateShopCreditInfo builds one GetUserCreditDTO per eligible
 * shop and hands the list to GetUserCredit, which stores it in getUserCreditDTOList and starts a
 * BackgroundWorker. bgWorker_DoWork writes score, counts, item count and a success flag into those
 * same DTO objects. bgWorker_RunWorkerCompleted then reads them back and uploads each successful
 * one. Errors are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using NetShop.Client.DTO;
using Renrafen.ApiClient.Service;
using System.ComponentModel;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShopEngine;
using DataUtil;
using System.Data;
using NetShop.OperateUtil;
using NetShop.Common;
using Renrafen.CommonUtil;

namespace NetShop.Client.Main.Form
{
    public class UpdateShop
    {
        /// <summary>
        /// Supplies the shop table and also the per-shop item count that bgWorker_DoWork reads.
        /// </summary>
        LeftSpineController leftSpineController = new LeftSpineController();

        /// <summary>
        /// Shared by bgWorker_DoWork and bgWorker_RunWorkerCompleted; both iterate the list most
        /// recently passed to GetUserCredit.
        /// </summary>
        public IList<GetUserCreditDTO> getUserCreditDTOList = new List<GetUserCreditDTO>();

        private BackgroundWorker bgWorker;

        #region 获取网店积分

        public void UpdateShopCreditInfo()
        {
            try
            {
                DataTable dtShop = leftSpineController.GetShopDt();
                string sequence = LoginOnLine.CurLoginUser.Sequence;
                IList<GetUserCreditDTO> getUserCreditDTOList = new List<GetUserCreditDTO>();
                GetUserCreditDTO getUserCreditDTO;
                foreach (DataRow drShop in dtShop.Rows)
                {
                    getUserCreditDTO = new GetUserCreditDTO();
                    // Taobao shops are included only when useApi is 1, because their credit call
                    // needs the shop's app key and secret. Every shop on another platform is
                    // included with account data only.
                    if (Convert.ToInt32(drShop["sysId"]) == (int)SysInfoEnum.Taobao)
                    {
                        if (Convert.ToInt32(drShop["useApi"]) == 1)
                        {
                            getUserCreditDTO.LoginSequence = sequence;
                            getUserCreditDTO.SysId = 1;
                            getUserCreditDTO.ShopId = Convert.ToInt32(drShop["id"]);
                            getUserCreditDTO.AppKey = drShop["appKey"].ToString();
                            // The stored secret is decrypted only when the column is non-empty;
                            // otherwise AppSecret keeps the DTO's default.
                            if (!string.IsNullOrEmpty(drShop["appSecret"].ToString()))
                            {
                                getUserCreditDTO.AppSecret = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(drShop["appSecret"].ToString());
                            }
                            // Taobao rows take ShopName from userName, while other platforms take
                            // it from the name column.
                            getUserCreditDTO.ShopName = drShop["userName"].ToString();
                            getUserCreditDTO.ShopAccount = drShop["userName"].ToString();
                            getUserCreditDTO.RenrafenUserName = drShop["renrafenUserName"].ToString();

                            getUserCreditDTOList.Add(getUserCreditDTO);
                        }
                    }
                    else
                    {
                        getUserCreditDTO.LoginSequence = sequence;
                        getUserCreditDTO.SysId = Renrafen.CommonUtil.DataConvert.ToInt(drShop["sysId"]);
                        getUserCreditDTO.ShopId = Convert.ToInt32(drShop["id"]);
                        getUserCreditDTO.ShopName = drShop["name"].ToString();
                        getUserCreditDTO.ShopAccount = drShop["userName"].ToString();
                        getUserCreditDTO.RenrafenUserName = drShop["renrafenUserName"].ToString();

                        getUserCreditDTOList.Add(getUserCreditDTO);
                    }

                }
                //获取网点积分
                GetUserCredit(getUserCreditDTOList);


            }
            catch (Exception ex)
            {
                // A failure while reading the table, such as a missing column, is logged and no
                // background fetch starts.
                Renrafen.CommonUtil.Log.WriteLog(ex);
            }
        }

        public void AddOrUpdateUserShop(ShopDTO shopDTO)
        {
            // An error response is only logged, so the caller gets no sign that the update failed.
            InsertOrUpdateUserShopResponse response = UserService.AddOrUpdateUserShop(LoginOnLine.CurLoginUser.Sequence, shopDTO.SysId, shopDTO.UserName, shopDTO.Name, shopDTO.AppKey, shopDTO.AppSecret, shopDTO.AwsSecret, shopDTO.AuthCode, 0, string.Empty);

            if (response.IsError)
            {
                Renrafen.CommonUtil.Log.WriteLog(response.ErrorMessage);
            }
        }

        public void DeleteUserShop(NodeInfoDTO nodeInfoDTO, string username)
        {
            // SysInfo goes through Convert.ToInt32, which throws for a non-numeric value. That
            // exception is not caught in this method.
            DeleteUserShopResponse response = UserService.DeleteUserShop(LoginOnLine.CurLoginUser.Sequence, Convert.ToInt32(nodeInfoDTO.SysInfo), username);

            if (response.IsError)
            {
                Renrafen.CommonUtil.Log.WriteLog(response.ErrorMessage);
            }
        }


        public void GetUserCredit(IList<GetUserCreditDTO> getUserCreditDTOList1)
        {
            // A new worker is created on each call. The DTO list is stored before RunWorkerAsync
            // so that DoWork sees it.
            bgWorker = new BackgroundWorker();
            getUserCreditDTOList = getUserCreditDTOList1;
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            bgWorker.RunWorkerAsync();

        }

        /// <summary>
        /// Runs after DoWork finishes, on the context that RunWorkerAsync captured, which is the UI
        /// thread when the worker is started from it. Each shop has its own try block, so one
        /// failed upload does not stop the others.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            foreach (GetUserCreditDTO getUserCreditDTO in getUserCreditDTOList)
            {
                try
                {
                    string shopName = getUserCreditDTO.ShopName;
                    // The long results are narrowed with Convert.ToInt32, which throws
                    // OverflowException above int.MaxValue. That shop is then logged and skipped.
                    int score = Convert.ToInt32(getUserCreditDTO.Score);
                    int sysId = getUserCreditDTO.SysId;
                    int goodNum = Convert.ToInt32(getUserCreditDTO.Good_num);
                    int totalNum = Convert.ToInt32(getUserCreditDTO.Total_num);
                    int spItemCount = Convert.ToInt32(getUserCreditDTO.Sp_itemCount);
                    bool isOk = getUserCreditDTO.isOk;
                    // Only shops whose fetch succeeded are uploaded; for the others the message
                    // set in DoWork is logged.
                    if (isOk)
                    {

                        UpdateShopCreditInfoResponse response = UserService.UpdateShopCreditInfo(LoginOnLine.CurLoginUser.Sequence, shopName, sysId, score, goodNum, totalNum, spItemCount);

                        if (response.IsError)
                        {
                            Renrafen.CommonUtil.Log.WriteLog(response.ErrorMessage);
                        }
                    }
                    else
                    {
                        ExceptionLog.WriteLog(null, "获取网店积分api失败" + getUserCreditDTO.message);
                    }

                }
                catch (Exception ex)
                {
                    ExceptionLog.WriteLog(ex, "上传积分错误");
                }




            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and writes results into the DTOs in place rather than
        /// through e.Result, so the completion handler reads them from the shared list.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (GetUserCreditDTO getUserCreditDTO in getUserCreditDTOList)
            {
                try
                {
                    GetUserCredit getUserCredit = new GetUserCredit();
                    // The local item count is read for every platform before any platform-specific
                    // call.
                    getUserCreditDTO.Sp_itemCount = leftSpineController.GetItemCount(getUserCreditDTO.ShopId);
                    if (getUserCreditDTO.SysId == (int)SysInfoEnum.Taobao)
                    {
                        long score = 0;
                        long total_num = 0;
                        long good_num = 0;
                        bool isOk = true;
                        string message = string.Empty;
                        // Taobao uses the stored API credentials. The ref values start at zero and
                        // are copied back even when the call reports failure.
                        isOk = getUserCredit.GetUserCreditTaobao(getUserCreditDTO.AppKey, getUserCreditDTO.AppSecret, getUserCreditDTO.ShopAccount, getUserCreditDTO.ShopId, ref score, ref total_num, ref good_num, ref message);
                        getUserCreditDTO.Score = score;
                        getUserCreditDTO.Total_num = total_num;
                        getUserCreditDTO.Good_num = good_num;
                        getUserCreditDTO.isOk = isOk;
                        getUserCreditDTO.message = message;
                    }
                    else if (getUserCreditDTO.SysId == (int)SysInfoEnum.Ralsavel)
                    {
                        long score = 0;
                        long total_num = 0;
                        long good_num = 0;
                        bool isOk = true;
                        string message = string.Empty;
                        // Ralsavel needs only the account name and follows the same ref-and-copy
                        // pattern as Taobao.
                        isOk = getUserCredit.GetUserCreditRalsaVel(getUserCreditDTO.ShopAccount, ref score, ref total_num, ref good_num, ref message);
                        getUserCreditDTO.Score = score;
                        getUserCreditDTO.Total_num = total_num;
                        getUserCreditDTO.Good_num = good_num;
                        getUserCreditDTO.isOk = isOk;
                        getUserCreditDTO.message = message;
                    }
                    else
                    {
                        // Other platforms have no credit source here. They report zero counts with
                        // success set, so they are uploaded carrying only their item count.
                        getUserCreditDTO.Score = 0;
                        getUserCreditDTO.Total_num = 0;
                        getUserCreditDTO.Good_num = 0;
                        getUserCreditDTO.isOk = true;
                    }

                }
                catch (Exception ex)
                {
                    // An exception leaves that DTO's result fields as they were, and the loop
                    // moves on to the next shop.
                    ExceptionLog.WriteLog(ex, "获取网店积分错误");
                }




            }
        }

        #endregion
    }
}
