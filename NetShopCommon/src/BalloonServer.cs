/*
 * Shows temporary tooltips or balloon tips next to WinForms controls, tool strip items and tree
 * nodes that were registered earlier under a string key. Register stores each target in a static
 * dictionary. ShowBalloonTip looks the key up and finds the hosting control; for items and nodes
 * it also finds the centre point of their bounds. It then reuses or creates one ToolTip per host
 * control. After showing, it hooks MouseHover so that the next hover clears the tooltip text.
 * Register must run for a code before ShowBalloonTip can show anything for it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Renrafen.CommonUtil;

namespace NetShop.Common 
{
    public static class BalloonServer
    {
        #region 全局变量声明

        /// <summary>
        /// Maps key codes to the registered target object. Objects that are not a Control,
        /// ToolStripItem or TreeNode can be stored, but later resolve to no control, so showing
        /// them does nothing.
        /// </summary>
        static private Dictionary<string, object> dicCtls;
        /// <summary>
        /// Holds one ToolTip per host control, so several codes whose items share one ToolStrip or
        /// TreeView reuse a single ToolTip. Entries are only ever added here, never removed.
        /// </summary>
        public static Dictionary<Control, ToolTip> dicCtlAndToolTip;

        #endregion

        #region 初始化与注册

        /// <summary>
        /// 初始化静态构造函数
        /// </summary>
        static BalloonServer()
        {
            InitializeBalloonServer();
        }

        /// <summary>
        /// 为静态构造函数初始化工具类全局变量
        /// </summary>
        static private void InitializeBalloonServer()
        {
            if (dicCtls == null)
                dicCtls = new Dictionary<string, object>();

            //存储各控件和各ToolTip控件的关系对
            if (dicCtlAndToolTip == null)
                dicCtlAndToolTip = new Dictionary<Control, ToolTip>();
        }

        /// <summary>
        /// 控件注册
        /// </summary>
        /// <param name="code">关键字参数</param>
        /// <param name="obj">控件参数</param>
        public static void Register(string code, object obj)
        {
            if (code == null)
                throw new Exception("关键字参数不能为空");
            if (obj == null)
                throw new Exception("控件参数不能为空");

            //如果已存在关键字参数, 覆盖该控件
            if (dicCtls.ContainsKey(code))
            {
                // Registering a code again replaces the earlier target, instead of throwing as
                // Dictionary.Add would for a duplicate key.
                dicCtls[code] = obj;
                return;
            }

            dicCtls.Add(code, obj);
        }

        #endregion

        #region 控件 显示/隐藏

        /// <summary>
        /// 显示气球提示
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public static void ShowBalloonTip(string code, string message, bool isBalloon)
        {
            // Any failure is logged rather than passed to the caller, including the null-code
            // exception thrown just below.
            try
            {
                if (code == null)
                    throw new Exception("关键字参数不能为空");

                // A code that was never registered is ignored without any message.
                if (!dicCtls.ContainsKey(code))
                    return;

                object registered = dicCtls[code];
                Control ctl = null;
                // Stays at (0,0) for plain controls, and that default value later selects the Show
                // overload that takes no position.
                Point loc = new Point();

                if (registered is System.Windows.Forms.Control)
                {
                    ctl = registered as Control;
                }
                else if (registered is System.Windows.Forms.ToolStripItem)
                {
                    ToolStripItem tsi = registered as ToolStripItem;
                    ctl = tsi.Owner;

                    if (tsi.IsDisposed || !tsi.Visible)
                        return;
                    // Centre of the item in the owner's coordinates; for example, Bounds
                    // (10,0,40,20) gives (10+20, 0+10) = (30,10).
                    loc.X = tsi.Bounds.Left + tsi.Bounds.Width / 2;
                    loc.Y = tsi.Bounds.Top + tsi.Bounds.Height / 2;
                }
                else if (registered is System.Windows.Forms.TreeNode)
                {
                    TreeNode tn = registered as TreeNode;
                    ctl = tn.TreeView;

                    //首先判断节点的父节点是否展开 未展开节点Bound.LEFT为0
                    if (tn.Parent != null) tn.Parent.Expand();

                    // Bounds are read only after the parent is expanded, so they reflect where the
                    // node is actually shown.
                    loc.X = tn.Bounds.Left + tn.Bounds.Width / 2;
                    loc.Y = tn.Bounds.Top + tn.Bounds.Height / 2;
                }
                else if (registered is System.Windows.Forms.ToolStripDropDownButton)
                {
                    ToolStripDropDownButton dp = registered as ToolStripDropDownButton;
                    ctl = dp.Owner;

                    if (dp.IsDisposed || !dp.Visible)
                        return;
                    loc.X = dp.Bounds.Left + dp.Bounds.Width / 2;
                    loc.Y = dp.Bounds.Top + dp.Bounds.Height / 2;
                }

                //最后判断控件是否已经释放
                if (ctl == null || ctl.IsDisposed || ctl.Disposing || !ctl.Visible)
                    return;

                ToolTip balloonTip = null;
                //如果气球控件存在，就捞出，没有创建，添加到对应操作列表里
                if (dicCtlAndToolTip.ContainsKey(ctl))
                    balloonTip = dicCtlAndToolTip[ctl];
                else
                {
                    balloonTip = new ToolTip();
                    dicCtlAndToolTip.Add(ctl, balloonTip);
                }

                // The style is set again on every call, so a shared ToolTip takes the style of the
                // most recent call.
                balloonTip.IsBalloon = isBalloon;
                // Also makes the message appear when the mouse hovers over the control;
                // ctl_MouseHover later clears it.
                balloonTip.SetToolTip(ctl, message);

                // A target whose computed centre is exactly (0,0) also takes this branch. Either
                // way, the tip stays up for 5000 ms.
                if (loc == new Point())
                    balloonTip.Show(message, ctl, 5000);
                else
                    balloonTip.Show(message, ctl, loc, 5000);

                // Each call adds one subscription, and each hover removes one, so the text is
                // cleared on the first hover after a show.
                ctl.MouseHover += new EventHandler(ctl_MouseHover);
            }
            catch (Exception e)
            {
                Log.WriteLog(e);
            }
        }

        /// <summary>
        /// 显示气球提示 - 默认显示气球样式
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        public static void ShowBalloonTip(string code, string message)
        {
            // Defaults to the balloon style.
            ShowBalloonTip(code, message, true);
        }

        /// <summary>
        /// 控件的鼠标悬停事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ctl_MouseHover(object sender, EventArgs e)
        {
            Control ctl = sender as Control;
            if (dicCtlAndToolTip.ContainsKey(ctl))
            {
                ToolTip balloonTip = dicCtlAndToolTip[ctl];
                //重新设置ToolTip 这样就不会出现添加"加入我的提示"按钮了
                balloonTip.SetToolTip(ctl, string.Empty);
            }
            // Detaching the handler keeps later hovers from clearing text set by a newer call that
            // has not yet subscribed.
            ctl.MouseHover -= new EventHandler(ctl_MouseHover);
        }

        #endregion
    }
}
