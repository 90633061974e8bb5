/*
 * Adds tri-state checking to a TreeView. MyStateTreeNode derives a container's state from its
 * children on every read, recursing through GetState. MyStateTreeView reacts to a check change in
 * OnAfterCheck by pushing the new value to all descendants, recomputing container ancestors, and
 * then refreshing state icons for the whole tree. OnBeforeCheck and OnAfterCheck share the
 * updating flag so that Checked writes made during that cascade do not start new cascades.
 */
using System.Windows.Forms;

namespace NetShop.Controls
{
    /// <summary>
    /// 三态勾选树的节点：容器节点（IsContainer）有子节点时，它的勾选状态由子节点决定——
    /// 全勾为 Checked，全不勾为 Unchecked，其余为 Indeterminate；其他节点就是自己的 Checked。
    /// CheckboxVisible 为假的节点不能被用户勾选。
    /// </summary>
    public class MyStateTreeNode : TreeNode
    {
        private bool checkboxVisible = true;

        public MyStateTreeNode()
        {
        }

        public MyStateTreeNode(string text)
            : base(text)
        {
        }

        /// <summary>
        /// 是否容器节点（状态跟着子节点）
        /// </summary>
        public bool IsContainer { get; set; }

        /// <summary>
        /// 是否可勾选
        /// </summary>
        public bool CheckboxVisible
        {
            get { return checkboxVisible; }
            set { checkboxVisible = value; }
        }

        /// <summary>
        /// 三态勾选状态
        /// </summary>
        public CheckState NodeCheckState
        {
            get
            {
                // A container with no children falls back to its own Checked value, like an
                // ordinary node.
                if (!IsContainer || Nodes.Count == 0)
                {
                    return Checked ? CheckState.Checked : CheckState.Unchecked;
                }
                bool anyChecked = false;
                bool anyUnchecked = false;
                foreach (TreeNode child in Nodes)
                {
                    // Children are evaluated recursively, and a single Indeterminate child ends
                    // the loop at once.
                    CheckState state = GetState(child);
                    if (state == CheckState.Indeterminate)
                    {
                        return CheckState.Indeterminate;
                    }
                    if (state == CheckState.Checked)
                    {
                        anyChecked = true;
                    }
                    else
                    {
                        anyUnchecked = true;
                    }
                }
                // Example: one Checked child and one Unchecked child give Indeterminate; two
                // Checked children give Checked.
                if (anyChecked && anyUnchecked)
                {
                    return CheckState.Indeterminate;
                }
                return anyChecked ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 同 NodeCheckState
        /// </summary>
        public CheckState CheckState
        {
            get { return NodeCheckState; }
        }

        internal static CheckState GetState(TreeNode node)
        {
            MyStateTreeNode stateNode = node as MyStateTreeNode;
            if (stateNode != null)
            {
                return stateNode.NodeCheckState;
            }
            // Plain TreeNode children count only as checked or unchecked.
            return node.Checked ? CheckState.Checked : CheckState.Unchecked;
        }
    }

    /// <summary>
    /// 三态勾选树：勾选或取消一个节点时，它的子孙跟着勾选或取消，祖先按子节点重算状态
    /// （全勾时祖先也勾上，否则取消勾选、显示为半选）。
    /// UseCustomImages 为真时，可勾选节点用 ImageList 里的 CheckedImageIndex、IndeterminateImageIndex、
    /// UncheckedImageIndex 图标显示它的三态。
    /// </summary>
    public class MyStateTreeView : TreeView
    {
        /// <summary>
        /// Set only for the duration of an OnAfterCheck cascade.
        /// </summary>
        private bool updating = false;

        public MyStateTreeView()
        {
            // -1 means no icon; UpdateImages ignores any index outside the ImageList.
            CheckedImageIndex = -1;
            IndeterminateImageIndex = -1;
            UncheckedImageIndex = -1;
        }

        /// <summary>
        /// 勾选状态的图标序号
        /// </summary>
        public int CheckedImageIndex { get; set; }

        /// <summary>
        /// 半选状态的图标序号
        /// </summary>
        public int IndeterminateImageIndex { get; set; }

        /// <summary>
        /// 未勾选状态的图标序号
        /// </summary>
        public int UncheckedImageIndex { get; set; }

        /// <summary>
        /// 是否用图标显示三态
        /// </summary>
        public bool UseCustomImages { get; set; }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            // During a cascade, neither the CheckboxVisible veto nor the BeforeCheck event
            // applies, so descendants that users cannot check are still set.
            if (updating)
            {
                return;
            }
            MyStateTreeNode node = e.Node as MyStateTreeNode;
            // TreeViewAction.Unknown marks a change made in code, so code can still check these
            // nodes while mouse and keyboard changes are cancelled.
            if (node != null && !node.CheckboxVisible && e.Action != TreeViewAction.Unknown)
            {
                e.Cancel = true;
                return;
            }
            base.OnBeforeCheck(e);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            if (updating)
            {
                // Cascaded changes raise no AfterCheck. Only the node that started the cascade
                // does, after all its descendants and ancestors are updated.
                return;
            }
            updating = true;
            try
            {
                SetChildren(e.Node, e.Node.Checked);
                for (TreeNode parent = e.Node.Parent; parent != null; parent = parent.Parent)
                {
                    MyStateTreeNode stateParent = parent as MyStateTreeNode;
                    if (stateParent != null && stateParent.IsContainer)
                    {
                        // A container ancestor's Checked becomes true only when all its children
                        // resolve to Checked. A mixed container ends up unchecked while
                        // NodeCheckState reports Indeterminate; non-container ancestors are left
                        // alone.
                        bool check = stateParent.NodeCheckState == CheckState.Checked;
                        if (parent.Checked != check)
                        {
                            parent.Checked = check;
                        }
                    }
                }
                // Icons are refreshed for the whole tree, since both ancestors and descendants may
                // have changed.
                UpdateImages(Nodes);
            }
            finally
            {
                updating = false;
            }
            base.OnAfterCheck(e);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            // Expanding a node refreshes only that node's subtree.
            UpdateImages(e.Node.Nodes);
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateImages(Nodes);
        }

        private void SetChildren(TreeNode node, bool check)
        {
            foreach (TreeNode child in node.Nodes)
            {
                // Writing only on a difference avoids redundant check notifications. Recursion
                // continues regardless, so deeper nodes are still brought into line.
                if (child.Checked != check)
                {
                    child.Checked = check;
                }
                SetChildren(child, check);
            }
        }

        /// <summary>
        /// 按三态给可勾选节点换图标
        /// </summary>
        private void UpdateImages(TreeNodeCollection nodes)
        {
            if (!UseCustomImages || ImageList == null)
            {
                return;
            }
            foreach (TreeNode treeNode in nodes)
            {
                MyStateTreeNode node = treeNode as MyStateTreeNode;
                if (node != null && node.CheckboxVisible)
                {
                    int index;
                    switch (node.NodeCheckState)
                    {
                        case CheckState.Checked:
                            index = CheckedImageIndex;
                            break;
                        case CheckState.Indeterminate:
                            index = IndeterminateImageIndex;
                            break;
                        default:
                            index = UncheckedImageIndex;
                            break;
                    }
                    // An index missing from the ImageList leaves the node's current icon in place.
                    if (index >= 0 && index < ImageList.Images.Count)
                    {
                        node.ImageIndex = index;
                        node.SelectedImageIndex = index;
                    }
                }
                // Recursion also enters the children of plain TreeNode items, which get no icon
                // themselves.
                UpdateImages(treeNode.Nodes);
            }
        }
    }
}
