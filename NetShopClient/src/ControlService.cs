/*
 * Creates a LinkLabel that sizes itself to its text, with 2-pixel left and right margins and none
 * above or below, and returns it as a plain Control.
 */
using System.Windows.Forms;

namespace NetShop.Client
{
    /// <summary>
    /// 控件管理类
    /// </summary>
    public class ControlService
    {
        /// <summary>
        /// 创建一个连接控件
        /// </summary>
        /// <returns></returns>
        public static Control CreateControl()
        {
            LinkLabel linkLabel = new LinkLabel();
            linkLabel.AutoSize = true;
            linkLabel.Margin = new Padding(2, 0, 2, 0);
            return linkLabel;
        }
    }
}
