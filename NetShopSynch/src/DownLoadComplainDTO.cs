namespace NetShop.Synch
{
    /// <summary>
    /// 拍聚下载投诉辅助信息
    /// </summary>
    public class DownLoadComplainDTO
    {
        /// <summary>
        /// 投诉来源
        /// </summary>
        public int Complain_ly { get; set; }
        /// <summary>
        /// 投诉状态
        /// </summary>
        public int Complain_state { get; set; }
        /// <summary>
        /// 投诉来源文本
        /// </summary>
        public string Complain_lyText { get; set; }
        /// <summary>
        /// 投诉状态文本
        /// </summary>
        public string Complain_stateText { get; set; }
        /// <summary>
        /// 投诉编号
        /// </summary>
        public string ComplainNo { get; set; }

        /// <summary>
        /// Parameterless constructor leaves every field at its default: zero for the codes and null
        /// for the texts.
        /// </summary>
        public DownLoadComplainDTO()
        {
        }
    }
}
