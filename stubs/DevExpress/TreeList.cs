// Stand-in for the DevExpress tree list, built on TreeView.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum ColumnFilterPopupMode { Default, Excel }

    public class TreeListOptionsFilter
    {
        public ColumnFilterPopupMode ColumnFilterPopupMode { get; set; }
        public FilterEditorViewMode DefaultFilterEditorView { get; set; }
        public bool ExpandNodesOnFiltering { get; set; }
    }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
    }

    public class TreeList : TreeView, ISupportInitialize
    {
        public TreeList()
        {
            HideSelection = false;
        }

        public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public OptionsFind OptionsFind { get; } = new OptionsFind();

        public ImageCollection SelectImageList
        {
            set => ImageList = value.ImageList;
        }

        public new ImageCollection StateImageList
        {
            set => base.StateImageList = value.ImageList;
        }

        public TreeListNode FocusedNode
        {
            get => SelectedNode as TreeListNode;
            set => SelectedNode = value;
        }

        /// <summary>
        /// nodeData is not read, so the node's text stays empty until SetValue, whereas DevExpress
        /// fills the new node's cells from nodeData.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode();
            (parentNode?.Nodes ?? Nodes).Add(node);
            return node;
        }

        public void BeginUnboundLoad() => BeginUpdate();

        public void EndUnboundLoad() => EndUpdate();

        public void ClearNodes() => Nodes.Clear();

        public TreeListHitInfo CalcHitInfo(Point point) => new TreeListHitInfo { Node = GetNodeAt(point) as TreeListNode };

        /// <summary>A left press focuses the node under it before the click is raised.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && GetNodeAt(e.Location) is TreeListNode node)
            {
                SelectedNode = node;
            }

            base.OnMouseDown(e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        /// <summary>The tree has the one column "Name", whose value is the node's text.</summary>
        public void SetValue(object columnId, object value) => Text = value?.ToString();

        public int SelectImageIndex
        {
            get => SelectedImageIndex;
            set => SelectedImageIndex = value;
        }

        public bool Expanded
        {
            get => IsExpanded;
            set
            {
                if (value)
                {
                    Expand();
                }
                else
                {
                    Collapse();
                }
            }
        }

        /// <summary>
        /// Only stored: false leaves the node shown in the tree, unlike DevExpress, where it hides
        /// the node.
        /// </summary>
        public bool Visible { get; set; } = true;
    }

    public class TreeListAutoFilterNode : TreeListNode
    {
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public enum AutoFilterCondition { Default, Contains }

    public class TreeListColumnOptionsFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public TreeListColumnOptionsFilter OptionsFilter { get; } = new TreeListColumnOptionsFilter();
    }
}
