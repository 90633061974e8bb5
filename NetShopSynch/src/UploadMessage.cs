namespace NetShop.Synch
{
    /// <summary>
    /// 与第三方平台数据上传交互 传递信息
    /// </summary>
    public class UploadMessage
    {
        /// <summary>
        /// 是否上传成功
        /// </summary>
        public bool IsOk { get; set; }

        /// <summary>
        /// 上传时发生的错误信息 IsOk为false的情况下
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 上传成功时平台返回的标识
        /// </summary>
        public string OnlineKey { get; set; }

        public UploadMessage()
        {

        }

        /// <param name="isOk">是否上成功</param>
        /// <param name="errorMessage">错误信息</param>
        public UploadMessage(bool isOk, string errorMessage)
        {
            this.IsOk = isOk;
            this.ErrorMessage = errorMessage;
        }
    }
}
