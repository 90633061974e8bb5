namespace Open.Zenlelia
{
    /// <summary>
    /// 图片空间的一个目录（目录树下拉框中的一项）
    /// </summary>
    public class Dir
    {
        /// <summary>
        /// 目录名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 从根目录起的完整路径
        /// </summary>
        public string FullPath { get; set; }

        /// <summary>
        /// 显示文本（带层级缩进）
        /// </summary>
        public string ShowText { get; set; }
    }
}
