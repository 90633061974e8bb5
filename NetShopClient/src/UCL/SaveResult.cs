/*
 * Read-only result of a product save: the constructor sets a success flag, the returned Entity and
 * an error text, and the properties return them unchanged. The constructor accepts any combination
 * of the three values, so nothing here checks Data or ErrInfo against IsSuc.
 */
using DataUtil;

namespace NetShop.Client.UCL
{
    /// <summary>
    /// 商品保存后返回类
    /// </summary>
    class SaveResult
    {
        private Entity data;
        private bool isSuc;
        private string errInfo;

        public SaveResult(bool isSuc, Entity data,string errInfo)
        {
            this.data = data;
            this.isSuc = isSuc;
            this.errInfo = errInfo;
        }

        /// <summary>
        /// 错误信息
        /// </summary>
      public  string ErrInfo
        {
            get { return errInfo; }
        }
        /// <summary>
        /// 返回数据
        /// </summary>
      public Entity Data
        {
            get { return data; }
        }
        /// <summary>
        /// 是否成功
        /// </summary>
       public bool IsSuc
        {
            get { return isSuc; }
        }
    }
}
