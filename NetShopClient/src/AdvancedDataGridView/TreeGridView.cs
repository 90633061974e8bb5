/*
 * Shows a tree as ordinary DataGridView rows. Each TreeGridNode is one row, and a node's whole
 * subtree occupies contiguous rows directly after it; TreeGridNodeCollection.Add keeps this by
 * inserting after the owner's last descendant. Collapsing hides descendant rows through Visible
 * instead of removing them, so row indices do not change. TreeGridCell draws the indent from
 * Level, a box for nodes with children, and an icon, and OnCellMouseDown uses the same geometry to
 * toggle nodes. Removal goes through TreeGridNode.Remove, which detaches children, then the list
 * entry, then the row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Controls;

namespace AdvancedDataGridView
{
    /// <summary>
    /// 树形表格（亚马逊、QQ 商品列表用）：每个节点是一行，子节点排在父节点之后、向右缩进；
    /// 树列（TreeGridColumn）画出展开/折叠框和节点图标（ImageList 的 ImageIndex 或列的 DefaultNodeImage），
    /// 点展开框折叠或展开子节点。勾选列、反选、全不选、删除选中行等同 MyDataGridViewWithCheckBox。
    /// </summary>
    public class TreeGridView : MyDataGridViewWithCheckBox
    {
        /// <summary>
        /// Top-level collection. Its owner is null, so Add appends rows directly to this grid.
        /// </summary>
        private readonly TreeGridNodeCollection nodes;

        public TreeGridView()
        {
            nodes = new TreeGridNodeCollection(this, null);
            // Hides the blank new-row, so every row in the grid is one created through a node
            // collection.
            AllowUserToAddRows = false;
        }

        /// <summary>
        /// 节点图标
        /// </summary>
        public ImageList ImageList { get; set; }

        /// <summary>
        /// 顶层节点
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeGridNodeCollection Nodes
        {
            get { return nodes; }
        }

        /// <summary>
        /// 展开全部节点
        /// </summary>
        public void ExpandAllNodes()
        {
            SetExpanded(nodes, true);
        }

        /// <summary>
        /// 折叠全部节点
        /// </summary>
        public void CollapseAllNodes()
        {
            SetExpanded(nodes, false);
        }

        /// <summary>
        /// Depth-first, each node before its children. Expand uses the node's own Visible, so
        /// expanding a parent first lets a previously collapsed child show its children when the
        /// recursion reaches it.
        /// </summary>
        private void SetExpanded(TreeGridNodeCollection list, bool expand)
        {
            foreach (TreeGridNode node in list)
            {
                if (expand)
                {
                    node.Expand();
                }
                else
                {
                    node.Collapse();
                }
                SetExpanded(node.Nodes, expand);
            }
        }

        /// <summary>
        /// 删除选中的节点（连同子节点），其余行重新编号
        /// </summary>
        public override void DeleteSelectedRows()
        {
            BatchSelect(delegate
            {
                // The selection is copied first because removing rows changes SelectedRows.
                List<TreeGridNode> selected = new List<TreeGridNode>();
                foreach (DataGridViewRow row in SelectedRows)
                {
                    TreeGridNode node = row as TreeGridNode;
                    if (node != null)
                    {
                        selected.Add(node);
                    }
                }
                foreach (TreeGridNode node in selected)
                {
                    // A node already removed as a descendant of an earlier selected node has left
                    // the grid, so it is skipped.
                    if (node.DataGridView == this)
                    {
                        node.Remove();
                    }
                }
                SortRowHeaderIndex();
            });
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // Only left clicks on real cells can toggle; header clicks have index -1.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Left)
            {
                TreeGridCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex] as TreeGridCell;
                TreeGridNode node = Rows[e.RowIndex] as TreeGridNode;
                // Leaves draw no box, so a click on them falls through. e.X is relative to the
                // cell, which matches GlyphContains.
                if (cell != null && node != null && node.Nodes.Count > 0 && cell.GlyphContains(e.X))
                {
                    // 点展开框：折叠或展开，不改选中
                    if (node.IsExpanded)
                    {
                        node.Collapse();
                    }
                    else
                    {
                        node.Expand();
                    }
                    return;
                }
            }
            base.OnCellMouseDown(e);
        }
    }

    /// <summary>
    /// 节点集合：Add() 建一个空节点（一行）加在末尾
    /// </summary>
    public class TreeGridNodeCollection : IEnumerable<TreeGridNode>
    {
        /// <summary>
        /// Child order; the grid's row order follows it because each Add goes after the owner's
        /// last descendant.
        /// </summary>
        private readonly List<TreeGridNode> list = new List<TreeGridNode>();
        private readonly TreeGridView grid;
        /// <summary>
        /// Null for the grid's top-level collection, otherwise the node whose children these are.
        /// The two callers set exactly one of grid and owner.
        /// </summary>
        private readonly TreeGridNode owner;

        internal TreeGridNodeCollection(TreeGridView grid, TreeGridNode owner)
        {
            this.grid = grid;
            this.owner = owner;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public TreeGridNode this[int index]
        {
            get { return list[index]; }
        }

        /// <summary>
        /// 加一个节点：顶层的加在表格末尾，子节点加在父节点最后一个子孙之后
        /// </summary>
        public TreeGridNode Add()
        {
            // Child collections have no grid of their own and use the owner's grid, so the owner
            // must already be a row of a TreeGridView before children are added.
            TreeGridView view = owner == null ? grid : owner.DataGridView as TreeGridView;
            TreeGridNode node = new TreeGridNode();
            node.Parent = owner;
            // Cells are created from the grid's current columns, so the columns must exist before
            // nodes are added.
            node.CreateCells(view);
            if (owner == null)
            {
                list.Add(node);
                view.Rows.Add(node);
            }
            else
            {
                // Example: owner at row 3 has children at rows 4 and 5, and row 5 has a child at
                // row 6. LastDescendant is row 6, so the new node goes in at row 7.
                int index = owner.LastDescendant.Index + 1;
                list.Add(node);
                view.Rows.Insert(index, node);
                // A new child starts hidden if the owner is collapsed or itself hidden;
                // owner.Visible already reflects the ancestors above it.
                node.Visible = owner.Visible && owner.IsExpanded;
            }
            return node;
        }

        /// <summary>
        /// 清空（连同表格中的行）
        /// </summary>
        public void Clear()
        {
            // The top level covers the whole grid, so all rows are cleared in one call instead of
            // node by node.
            if (owner == null)
            {
                list.Clear();
                grid.Rows.Clear();
                return;
            }
            // Iterates a copy because each Remove takes the node out of this list.
            foreach (TreeGridNode node in list.ToArray())
            {
                node.Remove();
            }
        }

        /// <summary>
        /// Only unlinks the node from the list. The row itself is removed by TreeGridNode.Remove.
        /// </summary>
        internal void RemoveNode(TreeGridNode node)
        {
            list.Remove(node);
        }

        public IEnumerator<TreeGridNode> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// 树形表格的节点，即表格的一行
    /// </summary>
    public class TreeGridNode : DataGridViewRow
    {
        private TreeGridNodeCollection childNodes;
        /// <summary>
        /// New nodes start expanded, so children added to a visible node are visible.
        /// </summary>
        private bool expanded = true;

        public TreeGridNode()
        {
            ImageIndex = -1;
        }

        /// <summary>
        /// 子节点
        /// </summary>
        public TreeGridNodeCollection Nodes
        {
            // Created on first access. LastDescendant and SetChildrenVisible read the field
            // directly so they never create empty collections.
            get
            {
                if (childNodes == null)
                {
                    childNodes = new TreeGridNodeCollection(null, this);
                }
                return childNodes;
            }
        }

        /// <summary>
        /// 节点图标在表格 ImageList 中的序号
        /// </summary>
        public int ImageIndex { get; set; }

        /// <summary>
        /// 父节点，顶层为 null
        /// </summary>
        public TreeGridNode Parent { get; internal set; }

        /// <summary>
        /// 层级，顶层为 0
        /// </summary>
        public int Level
        {
            // Walks up the parent chain on every call. For example, a grandchild of a top-level
            // node gets 2, which TreeGridCell turns into a 32-pixel indent.
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        public bool IsExpanded
        {
            get { return expanded; }
        }

        internal TreeGridNode LastDescendant
        {
            get
            {
                TreeGridNode node = this;
                // Follows the last child down each level. A node with no children is its own last
                // descendant.
                while (node.childNodes != null && node.childNodes.Count > 0)
                {
                    node = node.childNodes[node.childNodes.Count - 1];
                }
                return node;
            }
        }

        public void Expand()
        {
            expanded = true;
            // Children become visible only if this node is visible. Expanding under a collapsed
            // ancestor only records the state.
            SetChildrenVisible(Visible);
            InvalidateNode();
        }

        public void Collapse()
        {
            expanded = false;
            SetChildrenVisible(false);
            InvalidateNode();
        }

        private void SetChildrenVisible(bool visible)
        {
            if (childNodes == null)
            {
                return;
            }
            foreach (TreeGridNode child in childNodes)
            {
                child.Visible = visible;
                // A collapsed child keeps its own children hidden, so expanding restores each
                // subtree's previous open or closed shape.
                child.SetChildrenVisible(visible && child.expanded);
            }
        }

        private void InvalidateNode()
        {
            // A repaint is possible only while the node is in a grid; Index is -1 before the row
            // is added.
            if (DataGridView != null && Index >= 0)
            {
                DataGridView.InvalidateRow(Index);
            }
        }

        /// <summary>
        /// 从表格和父节点中移除这个节点及其子孙
        /// </summary>
        internal void Remove()
        {
            if (childNodes != null)
            {
                // Iterates a copy because each child's Remove unlinks it from childNodes.
                foreach (TreeGridNode child in new List<TreeGridNode>(childNodes))
                {
                    child.Remove();
                }
            }
            TreeGridView view = DataGridView as TreeGridView;
            if (Parent != null)
            {
                Parent.Nodes.RemoveNode(this);
            }
            else if (view != null)
            {
                // Top-level nodes are unlinked from the grid's own collection.
                view.Nodes.RemoveNode(this);
            }
            // Index is checked so a row not in the grid's rows is skipped.
            if (view != null && Index >= 0)
            {
                view.Rows.Remove(this);
            }
        }
    }

    /// <summary>
    /// 树列：用 TreeGridCell 画缩进、展开框和节点图标
    /// </summary>
    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        public TreeGridColumn()
        {
            // Every cell of this column is a TreeGridCell, which does the tree drawing.
            CellTemplate = new TreeGridCell();
        }

        /// <summary>
        /// 节点没有 ImageIndex 时用的图标
        /// </summary>
        public Image DefaultNodeImage { get; set; }

        public override object Clone()
        {
            // base.Clone creates a TreeGridColumn but does not know DefaultNodeImage, so that
            // property is copied here.
            TreeGridColumn column = (TreeGridColumn)base.Clone();
            column.DefaultNodeImage = DefaultNodeImage;
            return column;
        }
    }

    /// <summary>
    /// 树列的单元格
    /// </summary>
    public class TreeGridCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Indent is both the pixels per level and the width of the glyph slot. The drawn box is
        /// GlyphSize wide and centred in that slot.
        /// </summary>
        private const int Indent = 16;
        private const int GlyphSize = 9;

        private TreeGridNode Node
        {
            get { return OwningRow as TreeGridNode; }
        }

        private int GlyphLeft
        {
            // Where the glyph slot starts within the cell: level 0 gives 2, level 1 gives 18,
            // level 2 gives 34.
            get { return Node == null ? 0 : Node.Level * Indent + 2; }
        }

        /// <summary>
        /// 单元格内横坐标 x 是否落在展开框上
        /// </summary>
        internal bool GlyphContains(int x)
        {
            // The hit area is the whole 16-pixel slot, wider than the drawn box. At level 1 it
            // covers x from 18 to 33.
            return x >= GlyphLeft && x < GlyphLeft + Indent;
        }

        private Image NodeImage
        {
            get
            {
                TreeGridNode node = Node;
                TreeGridView view = DataGridView as TreeGridView;
                if (node == null || view == null)
                {
                    return null;
                }
                // An ImageIndex outside the list, including the default -1, falls back to the
                // column's default image.
                if (view.ImageList != null && node.ImageIndex >= 0 && node.ImageIndex < view.ImageList.Images.Count)
                {
                    return view.ImageList.Images[node.ImageIndex];
                }
                TreeGridColumn column = OwningColumn as TreeGridColumn;
                return column == null ? null : column.DefaultNodeImage;
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            TreeGridNode node = Node;
            if (node == null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            Image image = NodeImage;
            // Text is pushed right past the glyph slot and the icon. Example: level 1 with a
            // 16-pixel icon gives 18 + 16 + 16 + 2 = 52 pixels of left padding.
            int textLeft = GlyphLeft + Indent + (image == null ? 0 : image.Width + 2);
            // A copy is padded so the cell style passed in is not changed.
            DataGridViewCellStyle style = new DataGridViewCellStyle(cellStyle);
            style.Padding = new Padding(textLeft, cellStyle.Padding.Top, cellStyle.Padding.Right, cellStyle.Padding.Bottom);
            // The base class paints background, selection and text first; the box and icon are
            // drawn over it afterwards.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, style, advancedBorderStyle, paintParts);

            int middle = cellBounds.Top + cellBounds.Height / 2;
            if (node.Nodes.Count > 0)
            {
                // Centres the box in the slot at offset (16 - 9) / 2 = 3. The size is GlyphSize -
                // 1 because DrawRectangle draws one pixel past its width and height.
                Rectangle glyph = new Rectangle(cellBounds.Left + GlyphLeft + (Indent - GlyphSize) / 2, middle - GlyphSize / 2, GlyphSize - 1, GlyphSize - 1);
                graphics.FillRectangle(Brushes.White, glyph);
                graphics.DrawRectangle(SystemPens.ControlDark, glyph);
                // The horizontal bar is always drawn. The vertical bar added below turns it into a
                // plus for collapsed nodes.
                graphics.DrawLine(Pens.Black, glyph.Left + 2, middle, glyph.Right - 2, middle);
                if (!node.IsExpanded)
                {
                    graphics.DrawLine(Pens.Black, glyph.Left + glyph.Width / 2, glyph.Top + 2, glyph.Left + glyph.Width / 2, glyph.Bottom - 2);
                }
            }
            if (image != null)
            {
                // The icon sits right after the glyph slot, centred vertically on the row.
                graphics.DrawImage(image, cellBounds.Left + GlyphLeft + Indent, middle - image.Height / 2, image.Width, image.Height);
            }
        }
    }
}
