/*
 * Creates and refreshes rows in sys_uploadTaskDetail that queue saved data for upload, writing
 * through the caller's IDbHelper. ValSaveResult looks for an open task by operation code, operate
 * id and current user, then inserts a new one through InsertTask or resets the found one through
 * UpdateTask; it refuses only when the found task is currently uploading.
 */
using System;
using System.Text;
using DataUtil;
using NetShopEngine;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
namespace NetShop.Client.Service
{
    public class UploadTaskDetailService
    {
        #region 保存后插入上传任务
        public void InsertTask(IDbHelper dbHelper,UploadTaskDetailDTO uploadTaskDetailDTO)
        {
            // Builds a new task from the DTO; the shop name is copied from sys_shop, or left empty
            // when the shop id has no row. Each task starts as NOT_UPLOAD with priority 3, an
            // empty message and remark, and times stored as "yyyy-MM-dd HH:mm:ss" strings.
            Entity entTask = new Entity("sys_uploadTaskDetail",dbHelper);
            Entity entShop = new Entity("sys_shop", dbHelper).FindByKey(uploadTaskDetailDTO.ShopID);

            entTask["shopId"] = uploadTaskDetailDTO.ShopID;
            if (entShop != null)
            {
                entTask["shopName"] = entShop.GetString("name");
            }
            else
            {
                entTask["shopName"] = "";
            }
            entTask["contentType"] = uploadTaskDetailDTO.ContentType;
            entTask["dataOperateCode"] = uploadTaskDetailDTO.DataOperateCode;
            entTask["dataOperateValue"] = uploadTaskDetailDTO.DataOperateValue;
            entTask["operateId"] = uploadTaskDetailDTO.OperateId;
            entTask["dataName"] = uploadTaskDetailDTO.DataName;
            entTask["operateName"] = uploadTaskDetailDTO.OperateName;
            entTask["uploadEntityId"] = uploadTaskDetailDTO.UploadEntityId;
            entTask["detailUrl"] = uploadTaskDetailDTO.DetailUrl;
            entTask["uploadState"] = UploadStateEnum.NOT_UPLOAD;
            entTask["priority"] = 3;
            entTask["uploadFailMsg"] = "";
            entTask["createTime"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entTask["remark"] = "";
            entTask["modifyTime"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entTask["del"] = 0;
            entTask["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            entTask.Insert();
        }
        #endregion

        #region 保存后修改上传任务
        public void UpdateTask(IDbHelper dbHelper,Entity entUploadTaskDetail, UploadTaskDetailDTO uploadTaskDetailDTO)
        {
            // Resets an existing task to NOT_UPLOAD, clears its failure message and sets both
            // createTime and modifyTime to now; other fields, such as operate id and names, are
            // left as they were.
            entUploadTaskDetail["detailUrl"] = uploadTaskDetailDTO.DetailUrl;
            entUploadTaskDetail["uploadState"] = UploadStateEnum.NOT_UPLOAD;
            entUploadTaskDetail["uploadFailMsg"] = "";
            entUploadTaskDetail["modifyTime"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entUploadTaskDetail["createTime"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entUploadTaskDetail.UpdateByKey();
        }
        #endregion

        #region 验证操作保存结果
        /// <summary>
        /// 验证操作保存结果
        /// </summary>
        /// <param name="dataOpeType">数据操作类型</param>
        /// <param name="uploadTaskDetailDTO">网店数据任务明细传输类</param>
        /// <param name="operateId">数据对应的操作ID</param>
        /// <param name="isUpload">网店商品是否上传（0--不上传（保存仓库）；1--上传）</param>
        public bool ValSaveResult(IDbHelper dbHelper,DataOpeType dataOpeType, UploadTaskDetailDTO uploadTaskDetailDTO, int operateId, bool isUpload)
        {
            //判断网店数据上传任务中是否存在对应的任务（通过数据操作类型、对应上传商品id、已下载业务类型、上传失败状态、过滤已上传和删除状态）
            string strWhere = "dataOperateCode={0} and operateId={1} and del=0 and renrafenUserName={2} and uploadState<>{3}";
            // Rows with uploadState 3 are excluded, so such a task neither blocks the save nor is
            // reused, and a new task is inserted instead.
            Entity entUploadTaskDetail = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(strWhere,
                                            dataOpeType.Code, operateId, LoginOnLine.CurLoginUser.UserName.Trim(), 3);
            if (entUploadTaskDetail == null)     //不存在时，插入任务
            {
                if (isUpload)
                {
                    // The operate id is written into the caller's DTO before the insert, so this
                    // call changes the DTO.
                    uploadTaskDetailDTO.OperateId = operateId;
                    InsertTask(dbHelper,uploadTaskDetailDTO);
                }
            }
            else      //已存在时,修改任务
            {
                UploadStateEnum uploadState = UploadStateGetter.GetUploadState(entUploadTaskDetail.GetInt("uploadState"));
                //如果上传状态不为“正在上传”状态
                if (uploadState != UploadStateEnum.UPLOADING)
                {
                    if (isUpload)
                    {
                        UpdateTask(dbHelper,entUploadTaskDetail, uploadTaskDetailDTO);
                    }
                }
                else
                {
                    // false means the matching task is UPLOADING and nothing was written.
                    return false;
                }
            }
            // true covers every other case, including isUpload being false, where no task is
            // inserted or updated.
            return true;
        }
        #endregion
    }
}
