// Stand-in for the DevComponents control suite (AdvTree): a multi-column tree control drawn by
// itself. It keeps Nodes (each with Cells, child Nodes, Tag, Image, check box, hosted controls),
// shows them as indented rows under optional column headers, and raises the AdvTree events
// (AfterNodeSelect, NodeClick, NodeDoubleClick, NodeMouseDown, AfterExpand, AfterCheck,
// CellEditEnding, BeforeNodeDragStart, MarkupLinkClick, ...) from mouse and keyboard input.
// Dragging a node starts a drag-and-drop whose data is the Node itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eTreeAction { Code, Mouse, Keyboard, Expand, Collapse }
    public enum eColorSchemeStyle { Office2003, VS2005, Office2007 }
    public enum eExpandButtonType { Rectangle, Ellipse, Image, Triangle }
    public enum eMultiSelectRule { SameParent, AnyNode }
    public enum eSelectionStyle { HighlightCells, FullRowSelect, NodeMarker }
    internal enum eNodeExpandVisibility { Auto, Visible, Hidden }
    public enum eView { Tree, Tile }

    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);
    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);
    public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);
    public delegate void AdvTreeCellBeforeCheckEventHandler(object sender, AdvTreeCellBeforeCheckEventArgs e);
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);
    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);
    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    public class AdvTreeNodeEventArgs : EventArgs
    {
        public AdvTreeNodeEventArgs(eTreeAction action, Node node) { Action = action; Node = node; }
        public eTreeAction Action { get; private set; }
        public Node Node { get; private set; }
    }
    public class AdvTreeNodeCancelEventArgs : AdvTreeNodeEventArgs
    {
        public AdvTreeNodeCancelEventArgs(eTreeAction action, Node node) : base(action, node) { }
        public bool Cancel { get; set; }
    }
    public class AdvTreeCellEventArgs : EventArgs
    {
        public AdvTreeCellEventArgs(eTreeAction action, Cell cell) { Action = action; Cell = cell; }
        public eTreeAction Action { get; private set; }
        public Cell Cell { get; private set; }
    }
    public class AdvTreeCellBeforeCheckEventArgs : AdvTreeCellEventArgs
    {
        public AdvTreeCellBeforeCheckEventArgs(eTreeAction action, Cell cell) : base(action, cell) { }
        public bool Cancel { get; set; }
    }
    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(Cell cell, eTreeAction action, string newText) { Cell = cell; Action = action; NewText = newText; }
        public Cell Cell { get; private set; }
        public eTreeAction Action { get; private set; }
        public string NewText { get; set; }
        public object NewValue { get { return NewText; } }
        public bool Cancel { get; set; }
    }
    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button, int clicks, int delta, int x, int y)
        {
            Node = node; Button = button; Clicks = clicks; X = x; Y = y;
        }
        public Node Node { get; private set; }
        public MouseButtons Button { get; private set; }
        public int Clicks { get; private set; }
        public int X { get; private set; }
        public int Y { get; private set; }
        public Point Location { get { return new Point(X, Y); } }
    }
    public class MarkupLinkClickEventArgs : EventArgs
    {
        public MarkupLinkClickEventArgs(string name, string href) { Name = name; HRef = href; }
        public string Name { get; private set; }
        public string HRef { get; private set; }
    }

    /// <summary>Width of a column: absolute pixels, or a percentage of the tree's width.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ColumnWidth
    {
        private int _absolute = 100, _relative;
        internal event EventHandler Changed;
        public int Absolute { get { return _absolute; } set { _absolute = value; Fire(); } }
        public int Relative { get { return _relative; } set { _relative = value; Fire(); } }
        public bool AutoSize { get; set; }
        private void Fire() { var h = Changed; if (h != null) h(this, EventArgs.Empty); }
    }

    /// <summary>A column of a multi-column tree.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ColumnHeader : Component
    {
        private string _text = "";
        private bool _visible = true;
        public ColumnHeader() { Width.Changed += (s, e) => Changed(); }
        public ColumnHeader(string text) : this() { _text = text ?? ""; }
        public string Name { get; set; } = "";
        public string Text { get { return _text; } set { _text = value ?? ""; Changed(); } }
        public ColumnWidth Width { get; } = new ColumnWidth();
        public int MinimumWidth { get; set; }
        public bool StretchToFill { get; set; }
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }
        public bool Editable { get; set; } = true;
        public object Tag { get; set; }
        public Image Image { get; set; }
        public string StyleNormal { get; set; }
        public string StyleMouseOver { get; set; }
        public string StyleMouseDown { get; set; }
        internal AdvTree Tree { get; set; }
        internal int Left { get; set; }
        internal int ActualWidth { get; set; }
        private void Changed() { if (Tree != null) Tree.InvalidateLayout(); }
        public override string ToString() { return _text; }
    }

    public class ColumnHeaderCollection : System.Collections.ObjectModel.Collection<ColumnHeader>
    {
        private readonly AdvTree _tree;
        internal ColumnHeaderCollection(AdvTree tree) { _tree = tree; }
        public void AddRange(ColumnHeader[] columns) { foreach (var c in columns) Add(c); }
        public ColumnHeader this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }
        protected override void InsertItem(int index, ColumnHeader item) { base.InsertItem(index, item); item.Tree = _tree; _tree.InvalidateLayout(); }
        protected override void RemoveItem(int index) { this[index].Tree = null; base.RemoveItem(index); _tree.InvalidateLayout(); }
        protected override void ClearItems() { foreach (var c in this) c.Tree = null; base.ClearItems(); _tree.InvalidateLayout(); }
        protected override void SetItem(int index, ColumnHeader item) { base.SetItem(index, item); item.Tree = _tree; _tree.InvalidateLayout(); }
    }

    /// <summary>Connector lines between nodes (kept; the tree draws no connector lines).</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class NodeConnector : Component
    {
        public NodeConnector() { }
        public NodeConnector(int lineWidth) { LineWidth = lineWidth; }
        public Color LineColor { get; set; } = SystemColors.ControlDark;
        public int LineWidth { get; set; } = 1;
    }

    /// <summary>Images of a cell.</summary>
    public class CellImages
    {
        private readonly Cell _cell;
        private Image _image;
        private int _index = -1;
        internal CellImages(Cell cell) { _cell = cell; }
        public Image Image { get { return _image; } set { _image = value; _cell.Changed(); } }
        public int ImageIndex { get { return _index; } set { _index = value; _cell.Changed(); } }
    }

    /// <summary>A cell of a node (cell 0 is the node's own text).</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class Cell : Component
    {
        private string _text = "";
        private bool _checked, _checkBoxVisible, _enabled = true;
        private CheckState _checkState = CheckState.Unchecked;
        private Control _hosted;

        public Cell() { Images = new CellImages(this); }
        public Cell(string text) : this() { _text = text ?? ""; }
        public Cell(string text, ElementStyle styleNormal) : this(text) { StyleNormal = styleNormal; }

        public string Name { get; set; } = "";
        public string Text { get { return _text; } set { _text = value ?? ""; Changed(); } }
        public object Tag { get; set; }
        public string TextDisplayFormat { get; set; }
        public string Tooltip { get; set; }
        public CellImages Images { get; private set; }
        public ElementStyle StyleNormal { get; set; }
        public ElementStyle StyleSelected { get; set; }
        public ElementStyle StyleMouseOver { get; set; }
        public ElementStyle StyleMouseDown { get; set; }
        public bool Editable { get; set; } = true;
        public bool Selectable { get; set; } = true;
        public bool Enabled { get { return _enabled; } set { _enabled = value; Changed(); } }
        public bool WordWrap { get; set; }
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public bool CheckBoxVisible { get { return _checkBoxVisible; } set { _checkBoxVisible = value; Changed(); } }
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; _checkState = value ? CheckState.Checked : CheckState.Unchecked; Changed(); }
        }
        public CheckState CheckState
        {
            get { return _checkState; }
            set { _checkState = value; _checked = value != CheckState.Unchecked; Changed(); }
        }
        /// <summary>A control shown in the cell's place while its node is on screen.</summary>
        public Control HostedControl
        {
            get { return _hosted; }
            set
            {
                if (_hosted == value) return;
                var old = _hosted;
                _hosted = value;
                var tree = Parent == null ? null : Parent.TreeControl;
                if (old != null) { old.Visible = false; if (tree != null) tree.UnregisterHosted(old); }
                if (value != null && tree != null) tree.RegisterHosted(value);
                Changed();
                // Place it now, so the caller can size and focus it straight away.
                if (tree != null) tree.LayoutNow();
            }
        }
        [Browsable(false)] public Node Parent { get; internal set; }
        internal Rectangle Bounds { get; set; }
        internal void Changed() { var t = Parent == null ? null : Parent.TreeControl; if (t != null) t.InvalidateLayout(); }
        public override string ToString() { return _text; }
    }

    public class CellCollection : System.Collections.ObjectModel.Collection<Cell>
    {
        private readonly Node _node;
        internal CellCollection(Node node) { _node = node; }
        public void AddRange(Cell[] cells) { foreach (var c in cells) Add(c); }
        public Cell this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }
        protected override void InsertItem(int index, Cell item) { base.InsertItem(index, item); item.Parent = _node; Attach(item); item.Changed(); }
        protected override void SetItem(int index, Cell item) { base.SetItem(index, item); item.Parent = _node; Attach(item); item.Changed(); }
        protected override void RemoveItem(int index)
        {
            var c = this[index];
            if (index == 0 && Count == 1) return; // cell 0 is the node's own cell
            var t = _node.TreeControl;
            if (t != null && c.HostedControl != null) { c.HostedControl.Visible = false; t.UnregisterHosted(c.HostedControl); }
            base.RemoveItem(index);
            c.Parent = null;
            if (t != null) t.InvalidateLayout();
        }
        protected override void ClearItems()
        {
            // The node keeps its own (first) cell.
            while (Count > 1) RemoveItem(Count - 1);
        }
        private void Attach(Cell c)
        {
            var t = _node.TreeControl;
            if (t != null && c.HostedControl != null) t.RegisterHosted(c.HostedControl);
        }
    }

    /// <summary>A node of an AdvTree.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class Node : Component
    {
        private readonly CellCollection _cells;
        private NodeCollection _nodes;
        private bool _expanded, _visible = true, _enabled = true;
        private Image _image;
        private int _imageIndex = -1;
        internal AdvTree OwnerTree;

        public Node()
        {
            _cells = new CellCollection(this);
            _cells.Add(new Cell());
        }
        public Node(string text) : this() { _cells[0].Text = text ?? ""; }
        public Node(string text, ElementStyle style) : this(text) { Style = style; }

        [Browsable(false)] public Node Parent { get; internal set; }
        /// <summary>The tree this node is in (through its root), or null.</summary>
        [Browsable(false)]
        public AdvTree TreeControl
        {
            get { Node n = this; while (n.Parent != null) n = n.Parent; return n.OwnerTree; }
        }
        public string Text { get { return _cells[0].Text; } set { _cells[0].Text = value; } }
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string Tooltip { get; set; }
        public CellCollection Cells { get { return _cells; } }
        public NodeCollection Nodes { get { return _nodes ?? (_nodes = new NodeCollection(this)); } }
        public bool HasChildNodes { get { return _nodes != null && _nodes.Count > 0; } }
        public Image Image { get { return _image; } set { _image = value; Changed(); } }
        public int ImageIndex { get { return _imageIndex; } set { _imageIndex = value; Changed(); } }
        internal Image ImageExpanded { get; set; }
        public bool Checked { get { return _cells[0].Checked; } set { _cells[0].Checked = value; } }
        public CheckState CheckState { get { return _cells[0].CheckState; } set { _cells[0].CheckState = value; } }
        public bool CheckBoxVisible { get { return _cells[0].CheckBoxVisible; } set { _cells[0].CheckBoxVisible = value; } }
        public eCheckBoxStyle CheckBoxStyle { get { return _cells[0].CheckBoxStyle; } set { _cells[0].CheckBoxStyle = value; } }
        public Control HostedControl { get { return _cells[0].HostedControl; } set { _cells[0].HostedControl = value; } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; Changed(); } }
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }
        public bool Selectable { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool DragDropEnabled { get; set; } = true;
        public bool FullRowBackground { get; set; }
        internal eNodeExpandVisibility ExpandVisibility { get; set; }
        public ElementStyle Style { get; set; }
        public ElementStyle StyleSelected { get; set; }
        public ElementStyle StyleMouseOver { get; set; }
        /// <summary>A ContextMenuStrip, ContextMenu or DotNetBar popup item shown on right-click.</summary>
        public object ContextMenu { get; set; }
        public int Level { get { int l = 0; for (var p = Parent; p != null; p = p.Parent) l++; return l; } }
        public int Index { get { var c = OwningCollection; return c == null ? -1 : c.IndexOf(this); } }
        public Node NextNode { get { var c = OwningCollection; int i = Index; return c != null && i >= 0 && i + 1 < c.Count ? c[i + 1] : null; } }
        public Node PrevNode { get { var c = OwningCollection; int i = Index; return c != null && i > 0 ? c[i - 1] : null; } }
        public Rectangle Bounds { get { var t = TreeControl; return t == null ? Rectangle.Empty : t.GetNodeBounds(this); } }

        internal NodeCollection OwningCollection
        {
            get { if (Parent != null) return Parent.Nodes; return OwnerTree == null ? null : OwnerTree.Nodes; }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set { if (value) Expand(eTreeAction.Code); else Collapse(eTreeAction.Code); }
        }

        public void Expand() { Expand(eTreeAction.Code); }
        public void Expand(eTreeAction action)
        {
            if (_expanded) return;
            var t = TreeControl;
            _expanded = true;
            if (t != null) { t.InvalidateLayout(); t.RaiseAfterExpand(this, action); }
        }
        public void Collapse() { Collapse(eTreeAction.Code); }
        public void Collapse(eTreeAction action)
        {
            if (!_expanded) return;
            var t = TreeControl;
            _expanded = false;
            if (t != null) { t.InvalidateLayout(); t.RaiseAfterCollapse(this, action); }
        }
        public void Toggle() { if (_expanded) Collapse(); else Expand(); }
        public void ExpandAll() { Expand(); if (_nodes != null) foreach (var n in _nodes.ToArray()) n.ExpandAll(); }
        public void Remove() { var c = OwningCollection; if (c != null) c.Remove(this); }
        public void Remove(eTreeAction action) { Remove(); }
        public void BeginEdit() { BeginEdit(0); }
        public void BeginEdit(int cellIndex) { var t = TreeControl; if (t != null) t.BeginCellEdit(this, cellIndex); }
        public void EndEdit(bool cancelChanges) { var t = TreeControl; if (t != null) t.EndCellEdit(cancelChanges); }
        /// <summary>Raises the tree's NodeClick for this node (as a left click).</summary>
        public void RaiseClick() { var t = TreeControl; if (t != null) t.RaiseNodeClick(this, MouseButtons.Left, 1, 0, 0); }
        public void RaiseClick(eEventSource source) { RaiseClick(); }
        public void Invalidate() { Changed(); }
        public void Refresh() { Changed(); }

        /// <summary>A copy of the node without its child nodes.</summary>
        public Node Copy()
        {
            var n = new Node(Text) { Name = Name, Tag = Tag, Image = _image, ImageIndex = _imageIndex, Checked = Checked, CheckBoxVisible = CheckBoxVisible, Style = Style, StyleSelected = StyleSelected, Enabled = _enabled, Tooltip = Tooltip };
            for (int i = 1; i < _cells.Count; i++) n.Cells.Add(new Cell(_cells[i].Text) { Name = _cells[i].Name, Tag = _cells[i].Tag, StyleNormal = _cells[i].StyleNormal, StyleSelected = _cells[i].StyleSelected });
            return n;
        }
        /// <summary>A copy of the node with copies of all its child nodes.</summary>
        internal Node DeepCopy()
        {
            var n = Copy();
            if (_nodes != null) foreach (var c in _nodes.ToArray()) n.Nodes.Add(c.DeepCopy());
            return n;
        }

        internal bool ExpandButtonShown
        {
            get
            {
                if (ExpandVisibility == eNodeExpandVisibility.Visible) return true;
                if (ExpandVisibility == eNodeExpandVisibility.Hidden) return false;
                return _nodes != null && _nodes.ToArray().Any(n => n.Visible);
            }
        }

        internal void Changed() { var t = TreeControl; if (t != null) t.InvalidateLayout(); }
        public override string ToString() { return Text; }
    }

    /// <summary>The child nodes of a node, or the root nodes of a tree.</summary>
    public class NodeCollection : CollectionBase
    {
        private readonly Node _ownerNode;
        private readonly AdvTree _ownerTree;

        public NodeCollection() { }
        internal NodeCollection(Node owner) { _ownerNode = owner; }
        internal NodeCollection(AdvTree owner) { _ownerTree = owner; }

        public Node this[int index] { get { return (Node)List[index]; } set { List[index] = value; } }
        public Node this[string name] { get { return ToArray().FirstOrDefault(n => n.Name == name); } }
        [Browsable(false)] public Node ParentNode { get { return _ownerNode; } }
        internal AdvTree Tree { get { return _ownerTree ?? (_ownerNode == null ? null : _ownerNode.TreeControl); } }

        public int Add(Node node) { return List.Add(node); }
        public int Add(Node node, eTreeAction action) { return Add(node); }
        public void AddRange(Node[] nodes)
        {
            var t = Tree; if (t != null) t.BeginUpdate();
            try { foreach (var n in nodes) Add(n); }
            finally { if (t != null) t.EndUpdate(); }
        }
        public void Insert(int index, Node node) { List.Insert(index, node); }
        public void Insert(int index, Node node, eTreeAction action) { Insert(index, node); }
        public void Remove(Node node) { if (List.Contains(node)) List.Remove(node); }
        public void Remove(Node node, eTreeAction action) { Remove(node); }
        public bool Contains(Node node) { return List.Contains(node); }
        public int IndexOf(Node node) { return List.IndexOf(node); }
        public void CopyTo(Node[] array, int index) { List.CopyTo(array, index); }
        public Node[] ToArray() { var a = new Node[Count]; List.CopyTo(a, 0); return a; }
        public Node Find(string name, bool searchAllChildren) { return Find(name, searchAllChildren, false).FirstOrDefault(); }
        public Node[] Find(string key, bool searchAllChildren, bool dummy)
        {
            var result = new List<Node>();
            foreach (var n in ToArray())
            {
                if (n.Name == key) result.Add(n);
                if (searchAllChildren && n.HasChildNodes) result.AddRange(n.Nodes.Find(key, true, false));
            }
            return result.ToArray();
        }

        /// <summary>Sorts by text (and the whole subtree when the tree's DeepSort is set).</summary>
        public void Sort() { Sort(null); }
        public void Sort(IComparer comparer)
        {
            var t = Tree;
            bool deep = t != null && t.DeepSort;
            SortCore(comparer ?? new NodeTextComparer(), deep);
            if (t != null) t.InvalidateLayout();
        }
        private void SortCore(IComparer comparer, bool deep)
        {
            // OrderBy is a stable sort.
            var ordered = ToArray().OrderBy(n => n, new ComparerAdapter(comparer)).ToList();
            InnerList.Clear();
            foreach (var n in ordered) InnerList.Add(n);
            if (deep) foreach (var n in ordered) if (n.HasChildNodes) n.Nodes.SortCore(comparer, true);
        }
        private bool Owned { get { return _ownerNode != null || _ownerTree != null; } }
        private sealed class ComparerAdapter : IComparer<Node>
        {
            private readonly IComparer _c;
            public ComparerAdapter(IComparer c) { _c = c; }
            public int Compare(Node x, Node y) { return _c.Compare(x, y); }
        }
        private sealed class NodeTextComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return string.Compare(((Node)x).Text, ((Node)y).Text, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>Expands every node of the collection.</summary>
        public void Expand() { foreach (var n in ToArray()) n.Expand(); }
        /// <summary>Collapses every node of the collection.</summary>
        public void Collapse() { foreach (var n in ToArray()) n.Collapse(); }

        protected override void OnValidate(object value)
        {
            if (!(value is Node)) throw new ArgumentException("Only Node objects can be added.");
        }
        protected override void OnInsert(int index, object value)
        {
            if (!Owned) return;
            var n = (Node)value;
            var old = n.OwningCollection;
            if (old != null && old != this) old.Remove(n);
        }
        protected override void OnInsertComplete(int index, object value)
        {
            if (!Owned) return;
            var n = (Node)value;
            n.Parent = _ownerNode;
            n.OwnerTree = _ownerTree;
            var t = Tree;
            if (t != null) { t.OnNodeAttached(n); t.InvalidateLayout(); }
        }
        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            OnRemoveComplete(index, oldValue);
            OnInsertComplete(index, newValue);
        }
        protected override void OnRemoveComplete(int index, object value)
        {
            if (!Owned) return;
            var n = (Node)value;
            var t = Tree;
            n.Parent = null;
            n.OwnerTree = null;
            if (t != null) { t.OnNodeDetached(n); t.InvalidateLayout(); }
        }
        protected override void OnClear()
        {
            if (!Owned) return;
            var t = Tree;
            var nodes = ToArray();
            foreach (var n in nodes) { n.Parent = null; n.OwnerTree = null; }
            if (t != null) foreach (var n in nodes) t.OnNodeDetached(n);
        }
        protected override void OnClearComplete()
        {
            var t = Tree; if (t != null) t.InvalidateLayout();
        }
    }

    /// <summary>The tree control.</summary>
    [ToolboxItem(true), DefaultEvent("AfterNodeSelect")]
    public class AdvTree : Control, ISupportInitialize
    {
        private readonly NodeCollection _nodes;
        private readonly ColumnHeaderCollection _columns;
        private readonly List<Node> _selected = new List<Node>();
        private readonly VScrollBar _vscroll = new VScrollBar { Visible = false };
        private readonly HScrollBar _hscroll = new HScrollBar { Visible = false };
        private readonly HashSet<Control> _hosted = new HashSet<Control>();
        private List<Row> _rows = new List<Row>();
        private bool _layoutValid;
        private int _updateCount, _contentWidth, _contentHeight;
        private ImageList _imageList;
        private TextBox _editBox;
        private Cell _editCell;
        private Node _mouseDownNode;
        private Point _mouseDownPoint;
        private bool _dragStarted;

        private sealed class Row
        {
            public Node Node;
            public int Depth, Y, Height;
        }

        public AdvTree()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
            _nodes = new NodeCollection(this);
            _columns = new ColumnHeaderCollection(this);
            BackColor = SystemColors.Window;
            _vscroll.Scroll += (s, e) => { PositionHosted(); Invalidate(); };
            _vscroll.ValueChanged += (s, e) => { PositionHosted(); Invalidate(); };
            _hscroll.ValueChanged += (s, e) => { PositionHosted(); Invalidate(); };
            Controls.Add(_vscroll);
            Controls.Add(_hscroll);
        }

        #region events
        public event AdvTreeNodeEventHandler AfterNodeSelect;
        public event AdvTreeNodeEventHandler AfterNodeDeselect;
        public event AdvTreeNodeCancelEventHandler BeforeNodeSelect;
        public event EventHandler SelectionChanged;
        public event EventHandler SelectedIndexChanged;
        public event AdvTreeNodeEventHandler AfterExpand;
        public event AdvTreeNodeEventHandler AfterCollapse;
        public event AdvTreeCellEventHandler AfterCheck;
        public event AdvTreeCellBeforeCheckEventHandler BeforeCheck;
        public event TreeNodeMouseEventHandler NodeClick;
        public event TreeNodeMouseEventHandler NodeDoubleClick;
        public event TreeNodeMouseEventHandler NodeMouseDown;
        public event TreeNodeMouseEventHandler NodeMouseUp;
        public event CellEditEventHandler CellEditEnding;
        public event MarkupLinkClickEventHandler MarkupLinkClick;
        public event AdvTreeNodeCancelEventHandler BeforeNodeDragStart;
        #endregion

        #region properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NodeCollection Nodes { get { return _nodes; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ColumnHeaderCollection Columns { get { return _columns; } }
        internal bool ColumnsVisible { get; set; } = true;
        public ImageList ImageList { get { return _imageList; } set { _imageList = value; InvalidateLayout(); } }
        public int Indent { get; set; } = 16;
        public int ExpandWidth { get; set; } = 14;
        public eExpandButtonType ExpandButtonType { get; set; } = eExpandButtonType.Triangle;
        public bool MultiSelect { get; set; }
        public eMultiSelectRule MultiSelectRule { get; set; }
        public bool FullRowSelect { get; set; } = true;
        public bool SelectionBox { get; set; } = true;
        public eSelectionStyle SelectionBoxStyle { get; set; } = eSelectionStyle.HighlightCells;
        public bool SelectionFocusAware { get; set; } = true;
        public bool SelectionPerCell { get; set; }
        public bool HideSelection { get; set; }
        public bool GridColumnLines { get; set; } = true;
        public bool GridRowLines { get; set; }
        public Color GridLinesColor { get; set; } = Color.FromArgb(220, 220, 220);
        public bool DragDropEnabled { get; set; } = true;
        public bool DragDropNodeCopyEnabled { get; set; } = true;
        public bool AllowExternalDrop { get; set; } = true;
        public bool MultiNodeDragCountVisible { get; set; } = true;
        public bool MultiNodeDragDropAllowed { get; set; } = true;
        public bool DeepSort { get; set; }
        public string PathSeparator { get; set; } = "\\";
        public bool CellEdit { get; set; }
        public NodeConnector NodesConnector { get; set; }
        public NodeConnector RootConnector { get; set; }
        public ElementStyle NodeStyle { get; set; }
        public ElementStyle CellStyleDefault { get; set; }
        public ElementStyleCollection Styles { get; } = new ElementStyleCollection();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eColorSchemeStyle ColorSchemeStyle { get; set; }
        public eView View { get; set; }
        public string LicenseKey { get; set; }
        public bool HotTracking { get; set; }
        public bool AntiAlias { get; set; }
        public override string Text { get { return base.Text; } set { base.Text = value; } }

        /// <summary>The (first) selected node; setting it selects that node only.</summary>
        public Node SelectedNode
        {
            get { return _selected.Count > 0 ? _selected[0] : null; }
            set { SelectNode(value, eTreeAction.Code); }
        }
        public int SelectedIndex { get { var n = SelectedNode; return n == null ? -1 : n.Index; } set { if (value >= 0 && value < _nodes.Count) SelectedNode = _nodes[value]; } }
        #endregion

        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }

        public void BeginUpdate() { _updateCount++; }
        public void EndUpdate() { EndUpdate(true); }
        public void EndUpdate(bool performLayoutAndRefresh)
        {
            if (_updateCount > 0) _updateCount--;
            if (_updateCount == 0 && performLayoutAndRefresh) { _layoutValid = false; EnsureLayout(); Invalidate(); }
        }
        public void RecalcLayout() { _layoutValid = false; EnsureLayout(); Invalidate(); }
        public override void Refresh() { _layoutValid = false; base.Refresh(); }

        internal void LayoutNow()
        {
            if (_updateCount > 0) return;
            _layoutValid = false;
            EnsureLayout();
            PositionHosted();
        }

        internal void InvalidateLayout()
        {
            _layoutValid = false;
            if (_updateCount == 0) { if (IsHandleCreated) Invalidate(); PositionHostedDeferred(); }
        }

        #region selection
        internal void SelectNode(Node node, eTreeAction action)
        {
            if (node != null && node.TreeControl != this) node = null;
            var current = SelectedNode;
            if (node == current && _selected.Count <= 1) return;
            if (node != null)
            {
                var args = new AdvTreeNodeCancelEventArgs(action, node);
                var b = BeforeNodeSelect; if (b != null) b(this, args);
                if (args.Cancel) return;
            }
            EndCellEdit(false);
            var old = _selected.ToList();
            _selected.Clear();
            foreach (var o in old)
            {
                var h = AfterNodeDeselect; if (h != null) h(this, new AdvTreeNodeEventArgs(action, o));
            }
            if (node != null)
            {
                _selected.Add(node);
                for (var p = node.Parent; p != null; p = p.Parent) if (!p.Expanded) p.Expand(action);
                EnsureNodeVisible(node);
            }
            Invalidate();
            RaiseSelectionEvents(node, action);
        }

        private void RaiseSelectionEvents(Node node, eTreeAction action)
        {
            var a = AfterNodeSelect; if (a != null) a(this, new AdvTreeNodeEventArgs(action, node));
            var s = SelectionChanged; if (s != null) s(this, EventArgs.Empty);
            var i = SelectedIndexChanged; if (i != null) i(this, EventArgs.Empty);
        }

        private void ToggleMultiSelect(Node node, eTreeAction action)
        {
            if (_selected.Contains(node))
            {
                _selected.Remove(node);
                var h = AfterNodeDeselect; if (h != null) h(this, new AdvTreeNodeEventArgs(action, node));
                Invalidate();
                var s = SelectionChanged; if (s != null) s(this, EventArgs.Empty);
                return;
            }
            if (MultiSelectRule == eMultiSelectRule.SameParent && _selected.Count > 0 && _selected[0].Parent != node.Parent) { SelectNode(node, action); return; }
            var args = new AdvTreeNodeCancelEventArgs(action, node);
            var b = BeforeNodeSelect; if (b != null) b(this, args);
            if (args.Cancel) return;
            _selected.Add(node);
            Invalidate();
            RaiseSelectionEvents(node, action);
        }

        #endregion

        #region events raised by nodes
        internal void RaiseAfterExpand(Node n, eTreeAction a) { var h = AfterExpand; if (h != null) h(this, new AdvTreeNodeEventArgs(a, n)); }
        internal void RaiseAfterCollapse(Node n, eTreeAction a)
        {
            // Selected nodes hidden by the collapse: the collapsed node takes the selection.
            if (_selected.Any(s => IsDescendant(s, n))) SelectNode(n, a);
            var h = AfterCollapse; if (h != null) h(this, new AdvTreeNodeEventArgs(a, n));
        }
        internal void RaiseNodeClick(Node n, MouseButtons b, int clicks, int x, int y)
        {
            var h = NodeClick; if (h != null) h(this, new TreeNodeMouseEventArgs(n, b, clicks, 0, x, y));
        }

        internal void OnNodeAttached(Node n)
        {
            foreach (var c in n.Cells) if (c.HostedControl != null) RegisterHosted(c.HostedControl);
            if (n.HasChildNodes) foreach (var child in n.Nodes.ToArray()) OnNodeAttached(child);
        }
        internal void OnNodeDetached(Node n)
        {
            foreach (var c in n.Cells) if (c.HostedControl != null) { c.HostedControl.Visible = false; UnregisterHosted(c.HostedControl); }
            if (n.HasChildNodes) foreach (var child in n.Nodes.ToArray()) OnNodeDetached(child);
            if (_editCell != null && (_editCell.Parent == n || IsDescendant(_editCell.Parent, n))) EndCellEdit(true);
            bool removed = false;
            foreach (var s in _selected.ToList()) if (s == n || IsDescendant(s, n)) { _selected.Remove(s); removed = true; }
            if (removed)
            {
                var h = AfterNodeDeselect; if (h != null) h(this, new AdvTreeNodeEventArgs(eTreeAction.Code, n));
                var sc = SelectionChanged; if (sc != null) sc(this, EventArgs.Empty);
            }
        }

        private static bool IsDescendant(Node node, Node ancestor)
        {
            for (var p = node == null ? null : node.Parent; p != null; p = p.Parent) if (p == ancestor) return true;
            return false;
        }

        internal void RegisterHosted(Control c)
        {
            if (c == null) return;
            _hosted.Add(c);
            if (c.Parent != this) Controls.Add(c);
        }
        internal void UnregisterHosted(Control c) { _hosted.Remove(c); }
        #endregion

        #region finding
        public Node FindNodeByText(string text) { return FindNodeByText(text, false); }
        public Node FindNodeByText(string text, bool ignoreCase)
        {
            return AllNodes(_nodes).FirstOrDefault(n => string.Equals(n.Text, text, ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture));
        }
        private static IEnumerable<Node> AllNodes(NodeCollection nodes)
        {
            foreach (var n in nodes.ToArray())
            {
                yield return n;
                if (n.HasChildNodes) foreach (var c in AllNodes(n.Nodes)) yield return c;
            }
        }
        public void ExpandAll() { BeginUpdate(); try { foreach (var n in _nodes.ToArray()) n.ExpandAll(); } finally { EndUpdate(); } }

        /// <summary>The node on the row at the given client point, or null.</summary>
        public Node GetNodeAt(Point p) { return GetNodeAt(p.X, p.Y); }
        public Node GetNodeAt(int x, int y)
        {
            EnsureLayout();
            var r = RowAt(y);
            return r == null ? null : r.Node;
        }
        internal Cell GetCellAt(int x, int y)
        {
            EnsureLayout();
            var r = RowAt(y);
            if (r == null) return null;
            int cx = x + _hscroll.Value;
            foreach (var c in r.Node.Cells) if (c.Bounds.Left <= cx && cx < c.Bounds.Right) return c;
            return r.Node.Cells[0];
        }
        #endregion

        #region layout
        private int HeaderHeight { get { return _columns.Count > 0 && ColumnsVisible ? Math.Max(20, Font.Height + 6) : 0; } }
        private int ContentTop { get { return HeaderHeight; } }
        private Rectangle ViewRect
        {
            get
            {
                var r = ClientRectangle;
                int w = r.Width - (_vscroll.Visible ? _vscroll.Width : 0);
                int h = r.Height - (_hscroll.Visible ? _hscroll.Height : 0) - HeaderHeight;
                return new Rectangle(0, HeaderHeight, Math.Max(0, w), Math.Max(0, h));
            }
        }

        private void EnsureLayout()
        {
            if (_layoutValid || _updateCount > 0) return;
            _layoutValid = true;
            var rows = new List<Row>();
            int y = 0;
            int rowBase = Math.Max(18, Font.Height + 4);
            if (_imageList != null) rowBase = Math.Max(rowBase, _imageList.ImageSize.Height + 2);
            AddRows(_nodes, 0, rows, ref y, rowBase);
            _rows = rows;
            _contentHeight = y;

            // Columns.
            int total = ClientSize.Width - (_vscroll.Visible ? _vscroll.Width : 0);
            int x = 0;
            var cols = _columns.Where(c => c.Visible).ToList();
            foreach (var c in cols)
            {
                int w = c.Width.Relative > 0 ? total * c.Width.Relative / 100 : c.Width.Absolute;
                w = Math.Max(w, c.MinimumWidth);
                c.Left = x; c.ActualWidth = w; x += w;
            }
            if (cols.Count > 0)
            {
                var stretch = cols.LastOrDefault(c => c.StretchToFill);
                if (stretch != null && x < total) { stretch.ActualWidth += total - x; x = total; int xx = 0; foreach (var c in cols) { c.Left = xx; xx += c.ActualWidth; } }
            }
            int maxRight = x;

            // Cell bounds.
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                foreach (var row in _rows)
                {
                    var n = row.Node;
                    int indent = row.Depth * Indent + ExpandWidth + 2;
                    for (int i = 0; i < n.Cells.Count; i++)
                    {
                        var cell = n.Cells[i];
                        Rectangle b;
                        if (cols.Count > 0)
                        {
                            if (i < cols.Count) b = new Rectangle(cols[i].Left, row.Y, cols[i].ActualWidth, row.Height);
                            else b = Rectangle.Empty;
                            if (i == 0) { b.X += indent; b.Width = Math.Max(0, b.Width - indent); }
                        }
                        else
                        {
                            int start = i == 0 ? indent : n.Cells[i - 1].Bounds.Right + 8;
                            int w = ContentWidth(g, n, cell, i) + 4;
                            if (cell.HostedControl != null) w = Math.Max(w, cell.HostedControl.Width);
                            b = new Rectangle(start, row.Y, w, row.Height);
                        }
                        cell.Bounds = b;
                        maxRight = Math.Max(maxRight, b.Right);
                    }
                }
            }
            _contentWidth = maxRight;
            UpdateScrollBars();
            PositionHosted();
        }

        private int ContentWidth(Graphics g, Node n, Cell cell, int index)
        {
            int w = (int)Math.Ceiling(g.MeasureString(Markup.Strip(cell.Text), StyleFont(n, cell)).Width);
            if (index == 0)
            {
                if (n.CheckBoxVisible) w += 16;
                if (NodeImage(n) != null) w += NodeImage(n).Width + 3;
            }
            else
            {
                if (cell.CheckBoxVisible) w += 16;
                if (CellImage(cell) != null) w += CellImage(cell).Width + 3;
            }
            return w;
        }

        private void AddRows(NodeCollection nodes, int depth, List<Row> rows, ref int y, int rowBase)
        {
            foreach (var n in nodes.ToArray())
            {
                if (!n.Visible) continue;
                int h = rowBase;
                foreach (var c in n.Cells) if (c.HostedControl != null) h = Math.Max(h, c.HostedControl.Height + 2);
                var img = NodeImage(n); if (img != null) h = Math.Max(h, img.Height + 2);
                rows.Add(new Row { Node = n, Depth = depth, Y = y, Height = h });
                y += h;
                if (n.Expanded && n.HasChildNodes) AddRows(n.Nodes, depth + 1, rows, ref y, rowBase);
            }
        }

        private void UpdateScrollBars()
        {
            var r = ClientRectangle;
            int avail = r.Height - HeaderHeight;
            bool needV = _contentHeight > avail;
            int availW = r.Width - (needV ? _vscroll.Width : 0);
            bool needH = _contentWidth > availW && _columns.Count == 0;
            if (needH && !needV) needV = _contentHeight > avail - _hscroll.Height;
            _vscroll.Visible = needV;
            _hscroll.Visible = needH;
            if (needV)
            {
                _vscroll.Bounds = new Rectangle(r.Width - _vscroll.Width, HeaderHeight, _vscroll.Width, Math.Max(0, avail - (needH ? _hscroll.Height : 0)));
                int page = Math.Max(1, avail - (needH ? _hscroll.Height : 0));
                _vscroll.Maximum = Math.Max(0, _contentHeight);
                _vscroll.LargeChange = page;
                _vscroll.SmallChange = 18;
                if (_vscroll.Value > Math.Max(0, _contentHeight - page)) _vscroll.Value = Math.Max(0, _contentHeight - page);
            }
            else _vscroll.Value = 0;
            if (needH)
            {
                _hscroll.Bounds = new Rectangle(0, r.Height - _hscroll.Height, Math.Max(0, r.Width - (needV ? _vscroll.Width : 0)), _hscroll.Height);
                int page = Math.Max(1, availW);
                _hscroll.Maximum = Math.Max(0, _contentWidth);
                _hscroll.LargeChange = page;
                _hscroll.SmallChange = 16;
                if (_hscroll.Value > Math.Max(0, _contentWidth - page)) _hscroll.Value = Math.Max(0, _contentWidth - page);
            }
            else _hscroll.Value = 0;
        }

        private Row RowAt(int clientY)
        {
            int y = clientY - ContentTop + _vscroll.Value;
            if (clientY < ContentTop) return null;
            foreach (var r in _rows) if (y >= r.Y && y < r.Y + r.Height) return r;
            return null;
        }

        private Row RowOf(Node n) { return _rows.FirstOrDefault(r => r.Node == n); }

        internal Rectangle GetNodeBounds(Node n)
        {
            EnsureLayout();
            var r = RowOf(n);
            if (r == null) return Rectangle.Empty;
            return new Rectangle(-_hscroll.Value, r.Y - _vscroll.Value + ContentTop, Math.Max(_contentWidth, ViewRect.Width), r.Height);
        }

        internal void EnsureNodeVisible(Node n)
        {
            for (var p = n.Parent; p != null; p = p.Parent) if (!p.Expanded) p.Expand();
            EnsureLayout();
            var r = RowOf(n);
            if (r == null || !_vscroll.Visible) return;
            int view = ViewRect.Height;
            if (r.Y < _vscroll.Value) _vscroll.Value = r.Y;
            else if (r.Y + r.Height > _vscroll.Value + view) _vscroll.Value = Math.Min(_vscroll.Maximum, r.Y + r.Height - view);
        }

        private bool _positionPending;
        private void PositionHostedDeferred()
        {
            if (_hosted.Count == 0 || _positionPending || !IsHandleCreated) return;
            _positionPending = true;
            BeginInvoke(new MethodInvoker(() => { _positionPending = false; EnsureLayout(); PositionHosted(); }));
        }

        private void PositionHosted()
        {
            if (_hosted.Count == 0) return;
            var shown = new HashSet<Control>();
            var view = ViewRect;
            foreach (var row in _rows)
            {
                foreach (var cell in row.Node.Cells)
                {
                    var c = cell.HostedControl;
                    if (c == null) continue;
                    var b = cell.Bounds;
                    b.Offset(-_hscroll.Value, ContentTop - _vscroll.Value);
                    if (b.Bottom <= view.Top || b.Top >= view.Bottom || b.Width <= 0) continue;
                    int h = Math.Min(c.Height, b.Height);
                    c.Bounds = new Rectangle(b.X + 1, b.Y + (b.Height - h) / 2, Math.Max(10, b.Width - 2), h);
                    if (c.Parent != this) Controls.Add(c);
                    c.Visible = true;
                    shown.Add(c);
                }
            }
            foreach (var c in _hosted) if (!shown.Contains(c) && c.Visible) c.Visible = false;
        }

        private bool _inLayout;
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (!_inLayout)
            {
                _inLayout = true;
                try { _layoutValid = false; EnsureLayout(); }
                finally { _inLayout = false; }
            }
            base.OnLayout(levent);
        }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); InvalidateLayout(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); _layoutValid = false; EnsureLayout(); }
        #endregion

        #region painting
        private Image NodeImage(Node n)
        {
            if (n.Expanded && n.ImageExpanded != null) return n.ImageExpanded;
            if (n.Image != null) return n.Image;
            if (n.ImageIndex >= 0 && _imageList != null && n.ImageIndex < _imageList.Images.Count) return _imageList.Images[n.ImageIndex];
            return null;
        }
        private Image CellImage(Cell c)
        {
            if (c.Images.Image != null) return c.Images.Image;
            if (c.Images.ImageIndex >= 0 && _imageList != null && c.Images.ImageIndex < _imageList.Images.Count) return _imageList.Images[c.Images.ImageIndex];
            return null;
        }
        private ElementStyle CellStyle(Node n, Cell c)
        {
            return c.StyleNormal ?? (c == n.Cells[0] ? n.Style : null) ?? (c == n.Cells[0] ? NodeStyle : null) ?? CellStyleDefault;
        }
        private Font StyleFont(Node n, Cell c) { var s = CellStyle(n, c); return s != null && s.Font != null ? s.Font : Font; }

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureLayout();
            var g = e.Graphics;
            var view = ViewRect;
            using (var bg = new SolidBrush(BackColor)) g.FillRectangle(bg, ClientRectangle);
            int dx = -_hscroll.Value, dy = ContentTop - _vscroll.Value;
            bool focused = ContainsFocus;
            var cols = _columns.Where(c => c.Visible).ToList();

            g.SetClip(view);
            foreach (var row in _rows)
            {
                int top = row.Y + dy;
                if (top + row.Height < view.Top || top > view.Bottom) continue;
                var n = row.Node;
                bool sel = _selected.Contains(n) && SelectionBox && !(HideSelection && !focused);
                if (sel)
                {
                    var selColor = focused || !SelectionFocusAware ? SystemColors.Highlight : SystemColors.ControlLight;
                    Rectangle sr;
                    if (SelectionBoxStyle == eSelectionStyle.FullRowSelect || cols.Count > 0) sr = new Rectangle(view.Left, top, view.Width, row.Height);
                    else { var b0 = n.Cells[0].Bounds; sr = new Rectangle(b0.X + dx, top, Math.Max(0, b0.Width), row.Height); }
                    using (var b = new SolidBrush(selColor)) g.FillRectangle(b, sr);
                }
                else if (n.FullRowBackground || (n.Style != null && !n.Style.GetBackColor().IsEmpty))
                {
                    var bc = n.Style == null ? Color.Empty : n.Style.GetBackColor();
                    if (!bc.IsEmpty) using (var b = new SolidBrush(bc)) g.FillRectangle(b, new Rectangle(view.Left, top, view.Width, row.Height));
                }

                // Expand button.
                int ex = row.Depth * Indent + dx + (cols.Count > 0 ? cols[0].Left : 0);
                if (n.ExpandButtonShown)
                {
                    int cy = top + row.Height / 2;
                    using (var b = new SolidBrush(sel && focused ? SystemColors.HighlightText : SystemColors.ControlDarkDark))
                    {
                        Point[] tri = n.Expanded
                            ? new[] { new Point(ex + 3, cy - 2), new Point(ex + 11, cy - 2), new Point(ex + 7, cy + 3) }
                            : new[] { new Point(ex + 5, cy - 4), new Point(ex + 5, cy + 4), new Point(ex + 10, cy) };
                        if (ExpandButtonType == eExpandButtonType.Triangle) g.FillPolygon(b, tri);
                        else
                        {
                            var box = new Rectangle(ex + 2, cy - 4, 8, 8);
                            using (var p = new Pen(SystemColors.ControlDark)) g.DrawRectangle(p, box);
                            using (var p = new Pen(SystemColors.ControlText)) { g.DrawLine(p, box.X + 2, cy, box.Right - 2, cy); if (!n.Expanded) g.DrawLine(p, ex + 6, box.Y + 2, ex + 6, box.Bottom - 2); }
                        }
                    }
                }

                for (int i = 0; i < n.Cells.Count; i++)
                {
                    var cell = n.Cells[i];
                    var b = cell.Bounds;
                    if (b.Width <= 0) continue;
                    b.Offset(dx, dy);
                    if (cell.HostedControl != null) continue;
                    DrawCell(g, n, cell, i, b, sel && (focused || !SelectionFocusAware));
                }

                if (GridRowLines) using (var p = new Pen(GridLinesColor)) g.DrawLine(p, view.Left, top + row.Height - 1, view.Right, top + row.Height - 1);
            }
            if (cols.Count > 0 && GridColumnLines)
                using (var p = new Pen(GridLinesColor))
                    foreach (var c in cols.Skip(1)) g.DrawLine(p, c.Left + dx, view.Top, c.Left + dx, view.Bottom);
            g.ResetClip();

            // Column headers.
            if (HeaderHeight > 0)
            {
                var hr = new Rectangle(0, 0, ClientSize.Width, HeaderHeight);
                using (var b = new SolidBrush(SystemColors.Control)) g.FillRectangle(b, hr);
                foreach (var c in cols)
                {
                    var r = new Rectangle(c.Left + dx, 0, c.ActualWidth, HeaderHeight);
                    ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
                    TextRenderer.DrawText(g, c.Text, Font, new Rectangle(r.X + 4, r.Y, r.Width - 6, r.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
            if (_vscroll.Visible && _hscroll.Visible)
                using (var b = new SolidBrush(SystemColors.Control)) g.FillRectangle(b, new Rectangle(_vscroll.Left, _hscroll.Top, _vscroll.Width, _hscroll.Height));
            base.OnPaint(e);
        }

        private void DrawCell(Graphics g, Node n, Cell cell, int index, Rectangle b, bool selected)
        {
            int x = b.X;
            bool checkBox = index == 0 ? n.CheckBoxVisible : cell.CheckBoxVisible;
            if (checkBox)
            {
                var cb = new Rectangle(x, b.Y + (b.Height - 13) / 2, 13, 13);
                var state = cell.CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal;
                if (!n.Enabled || !cell.Enabled) state |= ButtonState.Inactive;
                if (cell.CheckBoxStyle == eCheckBoxStyle.RadioButton) ControlPaint.DrawRadioButton(g, cb, state);
                else if (cell.CheckState == CheckState.Indeterminate) ControlPaint.DrawMixedCheckBox(g, cb, ButtonState.Checked);
                else ControlPaint.DrawCheckBox(g, cb, state);
                x += 16;
            }
            var img = index == 0 ? NodeImage(n) : CellImage(cell);
            if (img != null)
            {
                g.DrawImage(img, x, b.Y + (b.Height - img.Height) / 2, img.Width, img.Height);
                x += img.Width + 3;
            }
            var style = selected ? (cell.StyleSelected ?? (index == 0 ? n.StyleSelected : null)) : null;
            style = style ?? CellStyle(n, cell);
            Color tc = selected ? SystemColors.HighlightText : (style != null && !style.GetTextColor().IsEmpty ? style.GetTextColor() : ForeColor);
            if (!n.Enabled || !cell.Enabled) tc = SystemColors.GrayText;
            string text = Markup.Strip(cell.Text);
            bool link = cell.Text != null && cell.Text.IndexOf("href", StringComparison.OrdinalIgnoreCase) >= 0;
            var font = style != null && style.Font != null ? style.Font : Font;
            if (link && !selected) { tc = Color.Blue; font = new Font(font, font.Style | FontStyle.Underline); }
            var tr = new Rectangle(x, b.Y, Math.Max(0, b.Right - x), b.Height);
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            if (style != null && style.TextAlignment == eStyleTextAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            else if (style != null && style.TextAlignment == eStyleTextAlignment.Far) flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(g, text, font, tr, tc, flags);
            if (link && !selected) font.Dispose();
        }
        #endregion

        #region input
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused && CanFocus) Focus();
            EnsureLayout();
            _dragStarted = false;
            _mouseDownNode = null;
            var row = RowAt(e.Y);
            if (row != null && e.Y < ViewRect.Bottom)
            {
                var n = row.Node;
                _mouseDownNode = n;
                _mouseDownPoint = e.Location;
                int cx = e.X + _hscroll.Value;
                int ex = row.Depth * Indent + (_columns.Count > 0 && _columns[0].Visible ? _columns[0].Left : 0);
                if (e.Button == MouseButtons.Left && n.ExpandButtonShown && cx >= ex && cx < ex + ExpandWidth)
                {
                    n.Toggle();
                    _mouseDownNode = null;
                    base.OnMouseDown(e);
                    return;
                }
                if (n.Selectable && n.Enabled && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right))
                {
                    if (MultiSelect && (ModifierKeys & Keys.Control) != 0 && e.Button == MouseButtons.Left) ToggleMultiSelect(n, eTreeAction.Mouse);
                    else if (!(e.Button == MouseButtons.Right && _selected.Contains(n))) SelectNode(n, eTreeAction.Mouse);
                }
                // Check box of the node or of a cell.
                if (e.Button == MouseButtons.Left)
                {
                    foreach (var cell in n.Cells)
                    {
                        bool cb = cell == n.Cells[0] ? n.CheckBoxVisible : cell.CheckBoxVisible;
                        if (!cb || !cell.Enabled || !n.Enabled) continue;
                        var b = cell.Bounds;
                        if (cx >= b.X && cx < b.X + 16) { ToggleCheck(cell, eTreeAction.Mouse); break; }
                    }
                }
                var h = NodeMouseDown; if (h != null) h(this, new TreeNodeMouseEventArgs(n, e.Button, e.Clicks, e.Delta, e.X, e.Y));
            }
            base.OnMouseDown(e);
        }

        private void ToggleCheck(Cell cell, eTreeAction action)
        {
            var newState = cell.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            var args = new AdvTreeCellBeforeCheckEventArgs(action, cell);
            var b = BeforeCheck; if (b != null) b(this, args);
            if (args.Cancel) return;
            cell.CheckState = newState;
            var a = AfterCheck; if (a != null) a(this, new AdvTreeCellEventArgs(action, cell));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var n = _mouseDownNode;
            if (n != null && e.Button == MouseButtons.Left && !_dragStarted && DragDropEnabled && n.DragDropEnabled)
            {
                var sz = SystemInformation.DragSize;
                if (Math.Abs(e.X - _mouseDownPoint.X) > sz.Width || Math.Abs(e.Y - _mouseDownPoint.Y) > sz.Height)
                {
                    _dragStarted = true;
                    var args = new AdvTreeNodeCancelEventArgs(eTreeAction.Mouse, n);
                    var h = BeforeNodeDragStart; if (h != null) h(this, args);
                    if (!args.Cancel)
                    {
                        var data = new DataObject();
                        data.SetData(typeof(Node), n);
                        DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Scroll);
                    }
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            var row = RowAt(e.Y);
            var n = row == null ? null : row.Node;
            if (n != null)
            {
                var h = NodeMouseUp; if (h != null) h(this, new TreeNodeMouseEventArgs(n, e.Button, e.Clicks, e.Delta, e.X, e.Y));
            }
            bool click = n != null && n == _mouseDownNode && !_dragStarted;
            _mouseDownNode = null;
            base.OnMouseUp(e);
            if (click)
            {
                RaiseNodeClick(n, e.Button, e.Clicks, e.X, e.Y);
                var cell = GetCellAt(e.X, e.Y);
                if (e.Button == MouseButtons.Left && cell != null)
                {
                    var href = Markup.FirstHRef(cell.Text);
                    if (href != null) { var m = MarkupLinkClick; if (m != null) m(this, new MarkupLinkClickEventArgs(cell.Name, href)); }
                }
                if (e.Button == MouseButtons.Right && n.ContextMenu != null) ShowNodeContextMenu(n, e.Location);
            }
        }

        private void ShowNodeContextMenu(Node n, Point p)
        {
            var cms = n.ContextMenu as ContextMenuStrip;
            if (cms != null) { cms.Show(this, p); return; }
            var cm = n.ContextMenu as ContextMenu;
            if (cm != null) { cm.Show(this, p); return; }
            var bi = n.ContextMenu as ButtonItem;
            if (bi != null) bi.PopupMenu(PointToScreen(p));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var row = RowAt(e.Y);
            if (row == null) return;
            var h = NodeDoubleClick; if (h != null) h(this, new TreeNodeMouseEventArgs(row.Node, e.Button, 2, e.Delta, e.X, e.Y));
            int cx = e.X + _hscroll.Value;
            int ex = row.Depth * Indent;
            if (e.Button == MouseButtons.Left && row.Node.ExpandButtonShown && !(cx >= ex && cx < ex + ExpandWidth) && !CellEdit) row.Node.Toggle();
            else if (e.Button == MouseButtons.Left && CellEdit && row.Node.Editable) BeginCellEdit(row.Node, 0);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!_vscroll.Visible) return;
            int max = Math.Max(0, _vscroll.Maximum - _vscroll.LargeChange + 1);
            _vscroll.Value = Math.Max(0, Math.Min(max, _vscroll.Value - e.Delta / 120 * 3 * _vscroll.SmallChange));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            EnsureLayout();
            var n = SelectedNode;
            int i = n == null ? -1 : _rows.FindIndex(r => r.Node == n);
            switch (e.KeyCode)
            {
                case Keys.Down: if (i + 1 < _rows.Count) SelectNode(_rows[i + 1].Node, eTreeAction.Keyboard); e.Handled = true; break;
                case Keys.Up: if (i > 0) SelectNode(_rows[i - 1].Node, eTreeAction.Keyboard); else if (i < 0 && _rows.Count > 0) SelectNode(_rows[0].Node, eTreeAction.Keyboard); e.Handled = true; break;
                case Keys.Home: if (_rows.Count > 0) SelectNode(_rows[0].Node, eTreeAction.Keyboard); e.Handled = true; break;
                case Keys.End: if (_rows.Count > 0) SelectNode(_rows[_rows.Count - 1].Node, eTreeAction.Keyboard); e.Handled = true; break;
                case Keys.Right:
                    if (n != null) { if (!n.Expanded && n.ExpandButtonShown) n.Expand(eTreeAction.Keyboard); else if (n.HasChildNodes) SelectNode(n.Nodes[0], eTreeAction.Keyboard); }
                    e.Handled = true; break;
                case Keys.Left:
                    if (n != null) { if (n.Expanded) n.Collapse(eTreeAction.Keyboard); else if (n.Parent != null) SelectNode(n.Parent, eTreeAction.Keyboard); }
                    e.Handled = true; break;
                case Keys.Space:
                    if (n != null && n.CheckBoxVisible) { ToggleCheck(n.Cells[0], eTreeAction.Keyboard); e.Handled = true; }
                    break;
                case Keys.F2:
                    if (n != null && CellEdit) { BeginCellEdit(n, 0); e.Handled = true; }
                    break;
            }
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            var node = drgevent.Data == null ? null : drgevent.Data.GetData(typeof(Node)) as Node;
            if (drgevent.Effect == DragDropEffects.None && node != null && node.TreeControl == this && DragDropEnabled)
            {
                var target = GetNodeAt(PointToClient(new Point(drgevent.X, drgevent.Y)));
                if (target != null && target != node && !IsDescendant(target, node))
                    drgevent.Effect = DragDropNodeCopyEnabled && (drgevent.KeyState & 8) != 0 ? DragDropEffects.Copy : DragDropEffects.Move;
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            var node = drgevent.Data == null ? null : drgevent.Data.GetData(typeof(Node)) as Node;
            if (node == null || node.TreeControl != this || !DragDropEnabled) return;
            var target = GetNodeAt(PointToClient(new Point(drgevent.X, drgevent.Y)));
            if (target == null || target == node || IsDescendant(target, node)) return;
            bool copy = DragDropNodeCopyEnabled && drgevent.Effect == DragDropEffects.Copy;
            var moved = copy ? node.DeepCopy() : node;
            if (!copy) node.Remove();
            target.Nodes.Add(moved);
        }
        #endregion

        #region cell editing
        internal void BeginCellEdit(Node node, int cellIndex)
        {
            EndCellEdit(false);
            if (node == null || cellIndex < 0 || cellIndex >= node.Cells.Count) return;
            var cell = node.Cells[cellIndex];
            EnsureNodeVisible(node);
            EnsureLayout();
            var b = cell.Bounds;
            b.Offset(-_hscroll.Value, ContentTop - _vscroll.Value);
            int imgW = (cellIndex == 0 ? (node.CheckBoxVisible ? 16 : 0) + (NodeImage(node) != null ? NodeImage(node).Width + 3 : 0) : 0);
            _editCell = cell;
            _editBox = new TextBox { Text = Markup.Strip(cell.Text), BorderStyle = BorderStyle.FixedSingle, Font = Font };
            _editBox.Bounds = new Rectangle(b.X + imgW, b.Y, Math.Max(80, b.Width - imgW), b.Height);
            _editBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { e.Handled = true; e.SuppressKeyPress = true; EndCellEdit(false); }
                else if (e.KeyCode == Keys.Escape) { e.Handled = true; e.SuppressKeyPress = true; EndCellEdit(true); }
            };
            _editBox.LostFocus += (s, e) => { if (_editBox != null) BeginInvoke(new MethodInvoker(() => EndCellEdit(false))); };
            Controls.Add(_editBox);
            _editBox.Focus();
            _editBox.SelectAll();
        }

        internal void EndCellEdit(bool cancel)
        {
            var box = _editBox; var cell = _editCell;
            if (box == null || cell == null) return;
            _editBox = null; _editCell = null;
            string text = box.Text;
            Controls.Remove(box);
            box.Dispose();
            if (!cancel)
            {
                var args = new CellEditEventArgs(cell, eTreeAction.Keyboard, text);
                var h = CellEditEnding; if (h != null) h(this, args);
                if (!args.Cancel) cell.Text = args.NewText;
            }
            if (CanFocus) Focus();
        }
        #endregion
    }

}
