/*
 * Carries the shop and a progress text for login progress events; both are set once in the
 * constructor and are read-only afterwards. SysLogin raises these with a null sender, so handlers
 * must take the shop from Shop.
 */
using System;
using DataUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 网店登录进度改变时触发的事件
    /// </summary>
    public delegate void LoginProgessChangedEventHandler(object sender, LoginProgessChangedEventArgs e);

    /// <summary>
    /// 网店登录进度：登录的网店和进度信息（登录失败时信息中含“失败”）
    /// </summary>
    public class LoginProgessChangedEventArgs : EventArgs
    {
        public LoginProgessChangedEventArgs(Entity shop, string progressInfo)
        {
            this.Shop = shop;
            this.ProgressInfo = progressInfo;
        }

        public Entity Shop { get; private set; }

        public string ProgressInfo { get; private set; }
    }
}
