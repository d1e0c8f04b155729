// Stand-in for DevExpress (DevExpress.XtraTreeList): written from ThirdRails's callers, not from DevExpress's own code.
// The nodes are kept as a tree of their own and shown through a TreeView; the find panel shows the nodes whose text
// holds the searched words, with their parents, expanded.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control, ISupportInitialize
    {
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, BorderStyle = BorderStyle.None };
        private readonly FindPanel _findPanel;
        private string _findText = "";
        private TreeListNode _focusedNode;
        private bool _showing;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeList_Columns();
            _findPanel = new FindPanel(text => { _findText = text; ShowNodes(); }, HideFindPanel);
            Controls.Add(_tree);
            Controls.Add(_findPanel);
            _tree.AfterSelect += (s, e) => { if (!_showing) SetFocused((TreeListNode)e.Node?.Tag); };
        }

        public TreeListNodes Nodes { get; }
        /// <summary>
        /// Kept but never shown: the TreeView displays one text per node, where the real TreeList
        /// shows a column for each.
        /// </summary>
        public TreeList_Columns Columns { get; }
        public BarManager MenuManager { get; set; }
        public TreeList_OptionsFilter OptionsFilter { get; } = new TreeList_OptionsFilter();
        /// <summary>
        /// These options are only stored; incremental search and the find null prompt have no
        /// effect here.
        /// </summary>
        public TreeList_OptionsFind OptionsFind { get; } = new TreeList_OptionsFind();
        /// <summary>
        /// Only stored: the TreeView draws no column headers, grid lines or indicator, whatever
        /// these are set to.
        /// </summary>
        public TreeList_OptionsView OptionsView { get; } = new TreeList_OptionsView();
        public bool IsFindPanelVisible => _findPanel.Visible;

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public TreeListNode FocusedNode
        {
            get => _focusedNode;
            set
            {
                _showing = true;
                _tree.SelectedNode = value?.TreeNode;
                _showing = false;
                SetFocused(value);
            }
        }

        public void ClearNodes()
        {
            Nodes.Items.Clear();
            FocusedNode = null;
            ShowNodes();
        }

        public void ShowFindPanel() { _findPanel.Visible = true; _findPanel.FocusText(); }

        public void HideFindPanel()
        {
            _findPanel.Visible = false;
            _findPanel.Clear();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        private void SetFocused(TreeListNode node)
        {
            if (node == _focusedNode) return;
            _focusedNode = node;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(node));
        }

        internal void OnNodeAdded(TreeListNode node)
        {
            if (_findText.Length > 0) { ShowNodes(); return; }
            if (node.ParentNode != null && node.ParentNode.TreeNode == null) return;
            node.TreeNode = new TreeNode(node.Text) { Tag = node };
            (node.ParentNode?.TreeNode.Nodes ?? _tree.Nodes).Add(node.TreeNode);
        }

        // Rebuilds the TreeView from the nodes that pass the find text.
        private void ShowNodes()
        {
            _showing = true;
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            foreach (var node in Nodes.Items) Show(node, _tree.Nodes);
            if (_findText.Length > 0 && OptionsFilter.ExpandNodesOnFiltering) _tree.ExpandAll();
            _tree.SelectedNode = _focusedNode?.TreeNode;
            _tree.EndUpdate();
            _showing = false;
        }

        private bool Show(TreeListNode node, TreeNodeCollection into)
        {
            node.TreeNode = new TreeNode(node.Text) { Tag = node };
            bool any = false;
            foreach (var child in node.Nodes.Items) any |= Show(child, node.TreeNode.Nodes);
            bool shown = any || _findText.Length == 0 || node.Text.IndexOf(_findText, StringComparison.CurrentCultureIgnoreCase) >= 0;
            if (shown) into.Add(node.TreeNode); else node.TreeNode = null;
            return shown;
        }
    }

    public class TreeList_Columns : List<TreeListColumn>
    {
        public new void AddRange(IEnumerable<TreeListColumn> columns) => base.AddRange(columns);
    }

    public class TreeList_OptionsFilter { public bool ExpandNodesOnFiltering { get; set; } }

    public class TreeList_OptionsFind
    {
        public bool AllowIncrementalSearch { get; set; }
        public bool ExpandNodesOnIncrementalSearch { get; set; }
        public string FindNullPrompt { get; set; }
    }

    public class TreeList_OptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal TreeListNode(TreeList treeList, TreeListNode parent, string text)
        {
            ParentNode = parent;
            Text = text ?? "";
            Nodes = new TreeListNodes(treeList, this);
        }

        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }
        internal string Text { get; }
        internal TreeNode TreeNode { get; set; }
    }

    public class TreeListNodes
    {
        private readonly TreeList _treeList;
        private readonly TreeListNode _parent;

        internal TreeListNodes(TreeList treeList, TreeListNode parent) { _treeList = treeList; _parent = parent; }

        internal List<TreeListNode> Items { get; } = new List<TreeListNode>();

        public TreeListNode Add(string text)
        {
            var node = new TreeListNode(_treeList, _parent, text);
            Items.Add(node);
            _treeList.OnNodeAdded(node);
            return node;
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public TreeListColumn_OptionsColumn OptionsColumn { get; } = new TreeListColumn_OptionsColumn();
    }

    public class TreeListColumn_OptionsColumn { public bool AllowEdit { get; set; } = true; }
}
