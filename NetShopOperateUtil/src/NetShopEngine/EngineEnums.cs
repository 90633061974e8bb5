/*
 * Enumerations for flow steps and gathering. OperateTypeEnum mirrors the operateType column of the
 * operate tables, so its numbers, not its names, are what stored rows refer to.
 */
namespace NetShopEngine
{
    /// <summary>
    /// 流程中一个操作的类型（sys_gatherOperate / sys_uploadOperate 的 operateType）
    /// </summary>
    public enum OperateTypeEnum
    {
        None = 0,
        预留 = 1,
        导航 = 2,
        点击按钮 = 3,
        上传数据 = 4,
        下载图片 = 5,
        保存数据 = 6,
        判断 = 7,
        判断继续循环 = 8,
        判断跳出循环 = 9,
        选择类目 = 10,
        选择出售方式 = 11,
        页面跳转 = 12,
        查询条件 = 13,
        采集验证码 = 14,
        输入验证码 = 15,
        获取列表 = 16,
        获取元素 = 17,
        // 以下为商品的上传状态及采集方式
        Add = 101,
        Upload = 102,
        UploadFailed = 103,
        ReviewPassed = 104,
        SelectSort = 105,
        UnKnown = 106,
    }

    /// <summary>
    /// 采集取值的位置
    /// </summary>
    public enum GatherPosEnum
    {
        Text = 0,
        HtmlBody = 1,
        Content = 2,
        Attribute = 3,
        Property = 4,
        Href = 5,
        CssSelector = 6,
        Begin = 7,
    }

    /// <summary>
    /// 操作目标元素的位置
    /// </summary>
    public enum DesElementPosEnum
    {
        目标元素 = 0,
        目标停靠元素 = 1,
    }

    /// <summary>
    /// 查询条件值的数据类型
    /// </summary>
    public enum CompareDataTypeEnum
    {
        文本类型 = 0,
        数字类型 = 1,
        日期类型 = 2,
        文件类型 = 3,
    }
}
