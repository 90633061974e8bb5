namespace SelneNo.Base
{
    /// <summary>
    /// QQ网购本地记录的修改标识（isModified 列：修改后置1，待上传）
    /// </summary>
    public enum EntityModifiedEnum
    {
        被修改 = 1
    }
}
