/*
 * Reports the outcome of an upload task: the task id, whether it succeeded and the exception
 * raised. All three values are set once in the constructor and exposed read-only.
 */
using System;
using NetShopEngine;

namespace NetShop.Synch
{
    public class UploadTaskFinishEventArgs : EventArgs
    {
          private bool isSuc;
          private Exception ex;
          /// <summary>
          /// Pass null for ex when isSuc is true, so that Ex matches what its comment promises.
          /// </summary>
          public UploadTaskFinishEventArgs(int taskId, bool isSuc, Exception ex)
          {
              this.isSuc = isSuc;
              this.ex = ex;
              this.TaskId = taskId;

          }
          public int TaskId
          {
              get;
              private set;
          }
          /// <summary>
          /// 上传是否已经成功
          /// </summary>
          public bool IsSuc
          {
              get
              {
                  return isSuc;
              }
          }
          /// <summary>
          /// 上传出现的异常（上传成功的话此为null）
          /// </summary>
          public Exception Ex
          {
              get
              {
                  return ex;
              }
          }
    }
}
