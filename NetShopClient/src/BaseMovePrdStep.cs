/*
 * Base panel for the shop copy wizard steps. Subclasses override ValidateStep, CurStepSetInfo and
 * CancelMoveProduct, whose defaults here return null or do nothing. They set NeedGotFocusCtl so
 * that FocusErrorCtl can put focus on the control that failed validation. IsGoBack, IsMoveComplate
 * and LastStepSetInfo are only stored and returned; nothing in this class reads them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Client
{
    /// <summary>
    /// IntelShopCopy向导面板的基类
    /// </summary>
    public class BaseMovePrdStep : UserControl
    {
        private IList<object> lastStepSetInfo;
        /// <summary>
        /// Stays null until a subclass sets it, and while it is null FocusErrorCtl does nothing.
        /// </summary>
        private Control needGotFocusCtl = null;
        private bool isGoback = false;
        private bool isMoveComplate = false;
        private IContainer components = null;
        /// <summary>
        /// 哪一个控件要获取焦点
        /// </summary>
        protected Control NeedGotFocusCtl
        {
            get { return needGotFocusCtl; }
            set { needGotFocusCtl = value; }
        }

        #region 初始化
        public BaseMovePrdStep()
        {
            InitializeComponent();
        }
        #endregion 初始化

        #region 上一步、下一步、退出
        /// <summary>
        /// 验证当前步骤是否可以完成
        /// </summary>
        public virtual string ValidateStep()
        {
            // Returns null here, so a step without an override never reports a message.
            return null;
        }

        /// <summary>
        /// 出错时：焦点设置到出错的控件
        /// </summary>
        public void FocusErrorCtl()
        {
            if (needGotFocusCtl != null)
            {
                needGotFocusCtl.Focus();
            }
        }

        /// <summary>
        /// 是不是进行了回退产生了上一步
        /// </summary>
        public bool IsGoBack
        {
            set { isGoback = value; }
            get { return isGoback; }
        }

        /// <summary>
        /// 是否搬家完毕（若全搬则true，否则false）
        /// </summary>
        public bool IsMoveComplate
        {
            set { isMoveComplate = value; }
            get { return isMoveComplate; }
        }


        /// <summary>
        /// 获取当前步骤设置的信息（有1个一定不能为null，里面保存了 本组设置 及 成功搬家的信息）
        /// </summary>
        /// <returns></returns>
        public virtual IList<object> CurStepSetInfo()
        {
            // Null by default, so a step that does not override this supplies no information.
            return null;
        }

        /// <summary>
        /// 取上一步存下来的信息（只保存了 本组设置 的信息）
        /// </summary>
        public IList<object> LastStepSetInfo
        {
            set { lastStepSetInfo = value; }
            get { return lastStepSetInfo; }
        }

        /// <summary>
        /// 请求撤销搬家
        /// </summary>
        public virtual void CancelMoveProduct()
        {
        }

        #endregion 上一步、下一步

        #region 清理
        protected override void Dispose(bool disposing)
        {
            // Disposes the container built in InitializeComponent only on explicit disposal, then
            // lets UserControl release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion 清理
    }
}
