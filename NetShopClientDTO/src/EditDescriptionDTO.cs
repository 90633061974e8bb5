namespace NetShop.Client.DTO
{
    /// <summary>
    /// 编辑商品描述数据传输类
    /// </summary>
    public class EditDescriptionDTO
    {
        /// <summary>
        /// Id is separate from ItemId, and the two must not be swapped.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public int ItemId { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 商品描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// MatchInfo and TmpDescription sit beside Description, so an edit can keep a working copy
        /// apart from the stored text.
        /// </summary>
        public string MatchInfo { get; set; }

        /// <summary>
        /// 类目ID
        /// </summary>
        public int SortId { get; set; }

        public string TmpDescription { get; set; }
    }
}
