using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Client
{
    /// <summary>
    /// 选项卡的一页：页面内容放在它的 Controls 里；Title、Image 显示在标签上。
    /// Visible 是这一页的标签是否显示（页面本身只在选中时显示）。
    /// </summary>
    [ToolboxItem(false)]
    public class FATabStripItem : Panel
    {
        private string title = string.Empty;
        private Image image;
        private bool visible = true;

        /// <summary>
        /// 标题或图标改变
        /// </summary>
        public event EventHandler Changed;

        public FATabStripItem()
        {
            Dock = DockStyle.Fill;
            ItemType = FATabStripItemTypeEnum.SysFunction;
            base.Visible = false;
        }

        /// <summary>
        /// 标签文字
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                if (title == value)
                {
                    return;
                }
                title = value;
                OnChanged();
            }
        }

        /// <summary>
        /// 标签图标
        /// </summary>
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                OnChanged();
            }
        }

        /// <summary>
        /// 页面类型（系统功能或网页）
        /// </summary>
        public FATabStripItemTypeEnum ItemType { get; set; }

        /// <summary>
        /// 标签是否显示
        /// </summary>
        public new bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                {
                    return;
                }
                visible = value;
                OnChanged();
            }
        }

        /// <summary>
        /// 标签当前是否画在标签栏上
        /// </summary>
        [Browsable(false)]
        public bool IsDrawn { get; set; }

        /// <summary>
        /// 锁定的标签排在前面，总会画出
        /// </summary>
        public bool IsLock { get; set; }

        /// <summary>
        /// 从集合中移除前所在的位置
        /// </summary>
        [Browsable(false)]
        public int IndexBeforeRemove { get; set; }

        /// <summary>
        /// 标签栏上这一页标签的区域
        /// </summary>
        internal Rectangle StripRect { get; set; }

        /// <summary>
        /// 复制另一页的标签属性
        /// </summary>
        public void Assign(FATabStripItem item)
        {
            visible = item.Visible;
            title = item.Title;
            image = item.Image;
            Tag = item.Tag;
            ItemType = item.ItemType;
            IsLock = item.IsLock;
            OnChanged();
        }

        /// <summary>
        /// 显示或隐藏页面（选中时显示）
        /// </summary>
        internal void SetVisible(bool value)
        {
            base.Visible = value;
        }

        protected virtual void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        public override string ToString()
        {
            return Title;
        }
    }
}
