// Stand-in for the DevComponents control suite (TreeGX, namespace DevComponents.Tree): a diagram
// tree. Nodes are drawn as boxes laid out left-to-right (or top-to-bottom) by level, joined to
// their parents by lines; clicking a node selects it and toggles its children. It scrolls, finds
// the node at a point (for drag-and-drop targets), and paints itself onto any Graphics (printing).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.Tree
{
    public enum eColorSchemeStyle { Office2003, VS2005, Office2007 }
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, BarCaptionBackground, BarCaptionText,
        ItemBackground, ItemBackground2, ItemCheckedBackground, ItemCheckedBackground2, ItemHotBackground,
        ItemHotBackground2, ItemHotBorder, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText
    }
    public enum eConnectorCap { None, Ellipse, Arrow, CircleFilled }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eDiagramFlow { LeftToRight, RightToLeft, TopToBottom, BottomToTop }
    public enum eNodeConnectorType { Curve, Line, Rectangular }
    public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched }
    public enum eTreeAction { Code, Mouse, Keyboard, Expand, Collapse }

    public delegate void TreeGXNodeEventHandler(object sender, TreeGXNodeEventArgs e);
    public class TreeGXNodeEventArgs : EventArgs
    {
        public TreeGXNodeEventArgs(eTreeAction action, Node node) { Action = action; Node = node; }
        public eTreeAction Action { get; private set; }
        public Node Node { get; private set; }
    }
    public delegate void TreeGXNodeMouseEventHandler(object sender, TreeGXNodeMouseEventArgs e);
    public class TreeGXNodeMouseEventArgs : MouseEventArgs
    {
        public TreeGXNodeMouseEventArgs(Node node, MouseButtons button, int clicks, int x, int y) : base(button, clicks, x, y, 0) { Node = node; }
        public Node Node { get; private set; }
    }

    /// <summary>Style of a diagram node.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ElementStyle : Component
    {
        public string Name { get; set; } = "";
        public string Description { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public Color BorderColor { get; set; } = Color.Empty;
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }

        internal static Color Resolve(Color c, eColorSchemePart part, Color fallback)
        {
            if (!c.IsEmpty) return c;
            switch (part)
            {
                case eColorSchemePart.None: return fallback;
                case eColorSchemePart.BarDockedBorder: case eColorSchemePart.PanelBorder: case eColorSchemePart.ItemHotBorder: return SystemColors.ControlDark;
                case eColorSchemePart.ItemText: case eColorSchemePart.PanelText: case eColorSchemePart.BarCaptionText: return SystemColors.ControlText;
                case eColorSchemePart.ItemHotBackground: case eColorSchemePart.ItemHotBackground2: case eColorSchemePart.ItemCheckedBackground: case eColorSchemePart.ItemCheckedBackground2: return SystemColors.ControlLight;
                default: return SystemColors.Control;
            }
        }
    }

    public class ElementStyleCollection : List<ElementStyle>
    {
        public ElementStyle this[string name] { get { return Find(s => s.Name == name); } }
    }

    /// <summary>The line joining a node to its parent.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class NodeConnector : Component
    {
        public NodeConnector() { }
        public NodeConnector(int lineWidth, eNodeConnectorType type) { LineWidth = lineWidth; ConnectorType = type; }
        public eNodeConnectorType ConnectorType { get; set; } = eNodeConnectorType.Line;
        public eConnectorCap EndCap { get; set; }
        public int LineWidth { get; set; } = 1;
        public Color LineColor { get; set; } = SystemColors.ControlDark;
    }

    /// <summary>A node of a TreeGX diagram.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class Node : Component
    {
        private string _text = "";
        private bool _expanded, _visible = true;
        private NodeCollection _nodes;
        internal TreeGX OwnerTree;
        internal Rectangle Bounds { get; set; }

        public Node() { }
        public Node(string text) { _text = text ?? ""; }
        public string Name { get; set; } = "";
        public string Text { get { return _text; } set { _text = value ?? ""; Changed(); } }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }
        public bool Enabled { get; set; } = true;
        public ElementStyle Style { get; set; }
        public ElementStyle StyleSelected { get; set; }
        public ElementStyle StyleMouseOver { get; set; }
        /// <summary>A ContextMenuStrip, ContextMenu or DotNetBar popup item shown on right-click.</summary>
        public object ContextMenu { get; set; }
        internal NodeConnector ParentConnector { get; set; }
        [Browsable(false)] public Node Parent { get; internal set; }
        public NodeCollection Nodes { get { return _nodes ?? (_nodes = new NodeCollection(this)); } }
        public bool HasChildNodes { get { return _nodes != null && _nodes.Count > 0; } }
        public TreeGX TreeControl { get { Node n = this; while (n.Parent != null) n = n.Parent; return n.OwnerTree; } }
        public int Index { get { var c = Parent != null ? Parent.Nodes : (OwnerTree != null ? OwnerTree.Nodes : null); return c == null ? -1 : c.IndexOf(this); } }
        public bool Expanded { get { return _expanded; } set { if (value) Expand(); else Collapse(); } }
        public void Expand() { if (_expanded) return; _expanded = true; var t = TreeControl; if (t != null) { t.LayoutChanged(); t.RaiseAfterExpand(this); } }
        public void Collapse() { if (!_expanded) return; _expanded = false; var t = TreeControl; if (t != null) { t.LayoutChanged(); t.RaiseAfterCollapse(this); } }
        public void Toggle() { if (_expanded) Collapse(); else Expand(); }
        public void ExpandAll() { Expand(); if (_nodes != null) foreach (var n in _nodes.ToArray()) n.ExpandAll(); }
        public void Remove() { if (Parent != null) Parent.Nodes.Remove(this); else if (OwnerTree != null) OwnerTree.Nodes.Remove(this); }
        public void Invalidate() { var t = TreeControl; if (t != null) t.LayoutChanged(); }
        internal void Changed() { var t = TreeControl; if (t != null) t.LayoutChanged(); }
        public override string ToString() { return _text; }
    }

    public class NodeCollection : CollectionBase
    {
        private readonly Node _ownerNode;
        private readonly TreeGX _ownerTree;
        internal NodeCollection(Node owner) { _ownerNode = owner; }
        internal NodeCollection(TreeGX owner) { _ownerTree = owner; }
        public Node this[int index] { get { return (Node)List[index]; } set { List[index] = value; } }
        public int Add(Node node) { return List.Add(node); }
        public void AddRange(Node[] nodes) { foreach (var n in nodes) Add(n); }
        public void Insert(int index, Node node) { List.Insert(index, node); }
        public void Remove(Node node) { if (List.Contains(node)) List.Remove(node); }
        public bool Contains(Node node) { return List.Contains(node); }
        public int IndexOf(Node node) { return List.IndexOf(node); }
        public Node[] ToArray() { var a = new Node[Count]; List.CopyTo(a, 0); return a; }
        private TreeGX Tree { get { return _ownerTree ?? (_ownerNode == null ? null : _ownerNode.TreeControl); } }
        protected override void OnInsertComplete(int index, object value)
        {
            var n = (Node)value; n.Parent = _ownerNode; n.OwnerTree = _ownerTree;
            var t = Tree; if (t != null) t.LayoutChanged();
        }
        protected override void OnRemoveComplete(int index, object value)
        {
            var t = Tree;
            var n = (Node)value; n.Parent = null; n.OwnerTree = null;
            if (t != null) { if (t.SelectedNode == n) t.SelectedNode = null; t.LayoutChanged(); }
        }
        protected override void OnClear() { foreach (var n in ToArray()) { n.Parent = null; n.OwnerTree = null; } }
        protected override void OnClearComplete() { var t = Tree; if (t != null) t.LayoutChanged(); }
    }

    /// <summary>The diagram tree control.</summary>
    [ToolboxItem(true)]
    public class TreeGX : ScrollableControl, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { LayoutChanged(); }
        private readonly NodeCollection _nodes;
        private Node _selected;
        private bool _layoutValid;
        private Size _treeSize;
        private bool _suspendPaint;

        public TreeGX()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            _nodes = new NodeCollection(this);
            AutoScroll = true;
            BackColor = SystemColors.Window;
        }

        public event TreeGXNodeEventHandler AfterNodeSelect;
        public event TreeGXNodeEventHandler AfterExpand;
        public event TreeGXNodeEventHandler AfterCollapse;
        public event TreeGXNodeMouseEventHandler NodeClick;
        public event TreeGXNodeMouseEventHandler NodeDoubleClick;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NodeCollection Nodes { get { return _nodes; } }
        public ElementStyleCollection Styles { get; } = new ElementStyleCollection();
        public ElementStyle NodeStyle { get; set; }
        internal ElementStyle NodeStyleSelected { get; set; }
        public NodeConnector NodesConnector { get; set; }
        public NodeConnector RootConnector { get; set; }
        public eDiagramFlow DiagramLayoutFlow { get; set; } = eDiagramFlow.LeftToRight;
        public eColorSchemeStyle ColorSchemeStyle { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public eColorSchemePart CommandMouseOverBackColor2SchemePart { get; set; }
        public int CommandBackColorGradientAngle { get; set; }
        public int CommandMouseOverBackColorGradientAngle { get; set; }
        public int NodeHorizontalSpacing { get; set; } = 16;
        public int NodeVerticalSpacing { get; set; } = 16;
        public bool DragDropEnabled { get; set; }
        public string PathSeparator { get; set; } = "\\";
        public string LicenseKey { get; set; }
        public ImageList ImageList { get; set; }
        public bool SuspendPaint { get { return _suspendPaint; } set { _suspendPaint = value; if (!value) Invalidate(); } }
        /// <summary>Size of the laid-out diagram.</summary>
        public Size TreeSize { get { EnsureLayout(); return _treeSize; } }

        public Node SelectedNode
        {
            get { return _selected; }
            set
            {
                if (_selected == value) return;
                _selected = value;
                Invalidate();
                var h = AfterNodeSelect; if (h != null) h(this, new TreeGXNodeEventArgs(eTreeAction.Code, value));
            }
        }

        internal void LayoutChanged() { _layoutValid = false; if (!_suspendPaint) Invalidate(); }
        internal void RaiseAfterExpand(Node n) { var h = AfterExpand; if (h != null) h(this, new TreeGXNodeEventArgs(eTreeAction.Code, n)); }
        internal void RaiseAfterCollapse(Node n) { var h = AfterCollapse; if (h != null) h(this, new TreeGXNodeEventArgs(eTreeAction.Code, n)); }

        public void BeginUpdate() { _suspendPaint = true; }
        public void EndUpdate() { _suspendPaint = false; _layoutValid = false; Invalidate(); }
        public void RecalcLayout() { _layoutValid = false; EnsureLayout(); Invalidate(); }

        /// <summary>The node at the client point, or null.</summary>
        public Node GetNodeAt(Point p) { return GetNodeAt(p.X, p.Y); }
        public Node GetNodeAt(int x, int y)
        {
            EnsureLayout();
            var pt = new Point(x - AutoScrollPosition.X, y - AutoScrollPosition.Y);
            return Shown().FirstOrDefault(n => n.Bounds.Contains(pt));
        }

        private IEnumerable<Node> Shown()
        {
            var stack = new Stack<Node>(_nodes.ToArray().Reverse());
            while (stack.Count > 0)
            {
                var n = stack.Pop();
                if (!n.Visible) continue;
                yield return n;
                if (n.Expanded && n.HasChildNodes) foreach (var c in n.Nodes.ToArray().Reverse()) stack.Push(c);
            }
        }

        private void EnsureLayout()
        {
            if (_layoutValid) return;
            _layoutValid = true;
            bool vertical = DiagramLayoutFlow == eDiagramFlow.TopToBottom || DiagramLayoutFlow == eDiagramFlow.BottomToTop;
            using (var bmp = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bmp))
            {
                int offset = 8;
                foreach (var root in _nodes.ToArray().Where(n => n.Visible))
                {
                    int extent = LayoutNode(g, root, 8, offset, vertical);
                    offset += extent + NodeVerticalSpacing;
                }
            }
            var all = Shown().ToList();
            _treeSize = all.Count == 0 ? Size.Empty : new Size(all.Max(n => n.Bounds.Right) + 8, all.Max(n => n.Bounds.Bottom) + 8);
            AutoScrollMinSize = _treeSize;
        }

        private Size NodeSize(Graphics g, Node n)
        {
            var style = n.Style ?? NodeStyle;
            var font = style != null && style.Font != null ? style.Font : Font;
            var s = g.MeasureString(n.Text, font);
            int w = (int)Math.Ceiling(s.Width) + 12, h = Math.Max(22, (int)Math.Ceiling(s.Height) + 8);
            var img = ImageOf(n);
            if (img != null) { w += img.Width + 4; h = Math.Max(h, img.Height + 6); }
            if (style != null) { w += style.PaddingLeft + style.PaddingRight; h += style.PaddingTop + style.PaddingBottom; }
            if (n.HasChildNodes) w += 12;
            return new Size(w, h);
        }

        /// <summary>Lays out the subtree with its first level at <paramref name="depthPos"/>; returns its extent across the flow.</summary>
        private int LayoutNode(Graphics g, Node n, int depthPos, int crossPos, bool vertical)
        {
            var size = NodeSize(g, n);
            var children = n.Expanded ? n.Nodes.ToArray().Where(c => c.Visible).ToList() : new List<Node>();
            int own = vertical ? size.Width : size.Height;
            int childExtent = 0;
            if (children.Count > 0)
            {
                int next = depthPos + (vertical ? size.Height : size.Width) + (vertical ? NodeVerticalSpacing : NodeHorizontalSpacing) * 2;
                int pos = crossPos;
                foreach (var c in children)
                {
                    int e = LayoutNode(g, c, next, pos, vertical);
                    pos += e + (vertical ? NodeHorizontalSpacing : NodeVerticalSpacing);
                }
                childExtent = pos - crossPos - (vertical ? NodeHorizontalSpacing : NodeVerticalSpacing);
            }
            int extent = Math.Max(own, childExtent);
            int center = crossPos + (extent - own) / 2;
            n.Bounds = vertical ? new Rectangle(center, depthPos, size.Width, size.Height) : new Rectangle(depthPos, center, size.Width, size.Height);
            return extent;
        }

        private Image ImageOf(Node n)
        {
            if (n.Image != null) return n.Image;
            if (n.ImageIndex >= 0 && ImageList != null && n.ImageIndex < ImageList.Images.Count) return ImageList.Images[n.ImageIndex];
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_suspendPaint) return;
            using (var b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            Draw(e.Graphics);
            e.Graphics.ResetTransform();
            base.OnPaint(e);
        }

        /// <summary>Paints the diagram onto a Graphics (e.g. a printed page), placed in the rectangle.</summary>
        public void PaintTo(Graphics g, bool background, Rectangle clipRectangle)
        {
            EnsureLayout();
            var state = g.Save();
            if (background) using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, clipRectangle);
            g.TranslateTransform(clipRectangle.X, clipRectangle.Y);
            Draw(g);
            g.Restore(state);
        }
        public void PaintTo(Graphics g, Rectangle clipRectangle) { PaintTo(g, true, clipRectangle); }

        private void Draw(Graphics g)
        {
            EnsureLayout();
            var shown = Shown().ToList();
            bool vertical = DiagramLayoutFlow == eDiagramFlow.TopToBottom || DiagramLayoutFlow == eDiagramFlow.BottomToTop;
            foreach (var n in shown)
            {
                if (n.Parent == null || !shown.Contains(n.Parent)) continue;
                var connector = n.ParentConnector ?? NodesConnector;
                var color = connector != null ? connector.LineColor : SystemColors.ControlDark;
                using (var p = new Pen(color, connector != null ? Math.Max(1, connector.LineWidth) : 1))
                {
                    var a = n.Parent.Bounds; var b = n.Bounds;
                    Point from = vertical ? new Point(a.X + a.Width / 2, a.Bottom) : new Point(a.Right, a.Y + a.Height / 2);
                    Point to = vertical ? new Point(b.X + b.Width / 2, b.Top) : new Point(b.Left, b.Y + b.Height / 2);
                    if (connector != null && connector.ConnectorType == eNodeConnectorType.Rectangular)
                    {
                        if (vertical) { int my = (from.Y + to.Y) / 2; g.DrawLines(p, new[] { from, new Point(from.X, my), new Point(to.X, my), to }); }
                        else { int mx = (from.X + to.X) / 2; g.DrawLines(p, new[] { from, new Point(mx, from.Y), new Point(mx, to.Y), to }); }
                    }
                    else g.DrawLine(p, from, to);
                    if (connector != null && (connector.EndCap == eConnectorCap.CircleFilled || connector.EndCap == eConnectorCap.Ellipse))
                        using (var br = new SolidBrush(color)) g.FillEllipse(br, to.X - 3, to.Y - 3, 6, 6);
                }
            }
            foreach (var n in shown)
            {
                bool sel = n == _selected;
                var style = (sel ? (n.StyleSelected ?? NodeStyleSelected) : null) ?? n.Style ?? NodeStyle;
                var r = n.Bounds;
                Color back = style == null ? SystemColors.Control : ElementStyle.Resolve(style.BackColor, style.BackColorSchemePart, SystemColors.Control);
                Color back2 = style == null ? back : ElementStyle.Resolve(style.BackColor2, style.BackColor2SchemePart, back);
                if (sel) { back = SystemColors.Highlight; back2 = back; }
                if (back == back2) using (var b = new SolidBrush(back)) g.FillRectangle(b, r);
                else using (var b = new System.Drawing.Drawing2D.LinearGradientBrush(r, back, back2, style.BackColorGradientAngle)) g.FillRectangle(b, r);
                Color border = style == null ? SystemColors.ControlDark : ElementStyle.Resolve(style.BorderColor, style.BorderColorSchemePart, SystemColors.ControlDark);
                using (var p = new Pen(border)) g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
                int x = r.X + 6;
                var img = ImageOf(n);
                if (img != null) { g.DrawImage(img, x, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height); x += img.Width + 4; }
                var font = style != null && style.Font != null ? style.Font : Font;
                Color tc = sel ? SystemColors.HighlightText : (style != null && !style.TextColor.IsEmpty ? style.TextColor : ForeColor);
                TextRenderer.DrawText(g, n.Text, font, new Rectangle(x, r.Y, r.Right - x - 2, r.Height), tc, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
                if (n.HasChildNodes)
                {
                    var mark = n.Expanded ? "−" : "+";
                    TextRenderer.DrawText(g, mark, Font, new Rectangle(r.Right - 12, r.Y, 12, r.Height), tc, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (CanFocus) Focus();
            base.OnMouseDown(e);
            var n = GetNodeAt(e.Location);
            if (n == null) return;
            SelectedNode = n;
            var h = NodeClick; if (h != null) h(this, new TreeGXNodeMouseEventArgs(n, e.Button, e.Clicks, e.X, e.Y));
            if (e.Button == MouseButtons.Left && e.Clicks == 1 && n.HasChildNodes) n.Toggle();
            if (e.Button == MouseButtons.Right && n.ContextMenu != null)
            {
                var cms = n.ContextMenu as ContextMenuStrip; if (cms != null) cms.Show(this, e.Location);
                var cm = n.ContextMenu as ContextMenu; if (cm != null) cm.Show(this, e.Location);
                var bi = n.ContextMenu as DevComponents.DotNetBar.ButtonItem; if (bi != null) bi.PopupMenu(PointToScreen(e.Location));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var n = GetNodeAt(e.Location);
            if (n != null) { var h = NodeDoubleClick; if (h != null) h(this, new TreeGXNodeMouseEventArgs(n, e.Button, 2, e.X, e.Y)); }
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); LayoutChanged(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); _layoutValid = false; }
    }
}
