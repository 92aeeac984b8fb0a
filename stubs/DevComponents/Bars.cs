// Stand-in for the DevComponents control suite (DotNetBar): bars, docking and the ribbon.
// A Bar shows its items on a ToolStrip, or, as a dock window (LayoutType DockContainer), a tab per
// visible DockContainerItem and the selected item's Control. DockSites lay out the bars they hold
// and hide when nothing in them is visible. The RibbonControl shows its tabs (and the File button)
// on a strip and the selected tab's RibbonPanel below; RibbonBars show their items as large buttons
// with the group title underneath. ContextMenuBar holds popup items (ButtonItem.PopupMenu shows them).
// Bars, the ribbon and panels whose style is StyleManagerControlled take the style manager's colours.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A toolbar, status bar, or dock window with tabs.</summary>
    [ToolboxItem(true)]
    public class Bar : Control, IItemHost, ISupportInitialize
    {
        private readonly SubItemsCollection _items;
        private readonly ToolStrip _strip;
        private readonly ToolStrip _tabs;
        private readonly Label _caption;
        private DockContainerItem _selected;
        private int _selectedIndexPending = -1;
        private bool _dirty = true;
        private eLayoutType _layoutType;
        private int _initCount;

        public Bar() : this("") { }
        public Bar(string text)
        {
            _items = new SubItemsCollection(this);
            _strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = false, CanOverflow = true, RenderMode = ToolStripRenderMode.System };
            _tabs = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = false, RenderMode = ToolStripRenderMode.System, Visible = false };
            _caption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText, Visible = false };
            Controls.Add(_strip);
            Controls.Add(_tabs);
            Controls.Add(_caption);
            Text = text ?? "";
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection Items { get { return _items; } }
        public ImageList Images { get; set; }
        ImageList IItemHost.GetImages() { return Images; }

        public eLayoutType LayoutType { get { return _layoutType; } set { _layoutType = value; Rebuild(); } }
        public eBarType BarType { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eDockSide DockSide { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public eTabStripAlignment DockTabAlignment { get; set; } = eTabStripAlignment.Bottom;
        public bool AlwaysDisplayDockTab { get; set; }
        public bool AntiAlias { get; set; }
        public bool AutoHide { get; set; }
        public bool AutoSyncBarCaption { get; set; }
        public bool CanCustomize { get; set; } = true;
        public bool CanDockBottom { get; set; } = true;
        public bool CanDockDocument { get; set; }
        public bool CanDockLeft { get; set; } = true;
        public bool CanDockRight { get; set; } = true;
        public bool CanDockTop { get; set; } = true;
        public bool CanHide { get; set; }
        public bool CanMove { get; set; } = true;
        public bool CloseSingleTab { get; set; }
        public bool Stretch { get; set; }
        public bool TabNavigation { get; set; }
        public bool MenuBar { get; set; }
        public int ItemSpacing { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public string LicenseKey { get; set; }

        private bool IsDockContainer { get { return _layoutType == eLayoutType.DockContainer || _items.OfType<DockContainerItem>().Any(); } }

        /// <summary>True when the bar has something to show (a dock window: a visible tab).</summary>
        internal bool HasVisibleContent
        {
            get { return !IsDockContainer || _items.OfType<DockContainerItem>().Any(i => i.Visible); }
        }

        /// <summary>Index (in Items) of the selected tab of a dock window.</summary>
        public int SelectedDockTab
        {
            get { var e = Effective; return e == null ? _selectedIndexPending : _items.IndexOf(e); }
            set
            {
                if (value >= 0 && value < _items.Count && _items[value] is DockContainerItem) SelectedDockContainerItem = (DockContainerItem)_items[value];
                else _selectedIndexPending = value;
            }
        }

        /// <summary>The tab shown: the one selected if it is visible, else the first visible one.</summary>
        private DockContainerItem Effective
        {
            get
            {
                var sel = _selected;
                if (sel == null && _selectedIndexPending >= 0 && _selectedIndexPending < _items.Count) sel = _items[_selectedIndexPending] as DockContainerItem;
                if (sel != null && sel.Visible && _items.Contains(sel)) return sel;
                return _items.OfType<DockContainerItem>().FirstOrDefault(i => i.Visible);
            }
        }

        /// <summary>The selected (shown) tab of a dock window.</summary>
        public DockContainerItem SelectedDockContainerItem
        {
            get { return Effective; }
            set
            {
                if (value != null && !_items.Contains(value)) return;
                _selected = value;
                _selectedIndexPending = -1;
                Rebuild();
            }
        }

        public void RecalcLayout() { Rebuild(); }

        void ISupportInitialize.BeginInit() { _initCount++; }
        void ISupportInitialize.EndInit() { if (--_initCount == 0) Rebuild(); }

        void IItemHost.OnItemsChanged() { Rebuild(); var h = ItemsChanged; if (h != null) h(this, EventArgs.Empty); }
        internal event EventHandler ItemsChanged;

        private void Rebuild()
        {
            _dirty = true;
            if (_initCount > 0 || !IsHandleCreated)
            {
                // The site shows or hides by the items' visibility even before the bar has a handle.
                var s = Parent as DockSite;
                if (s != null && _initCount == 0) s.UpdateLayoutFromBars();
                return;
            }
            DoRebuild();
        }

        private void DoRebuild()
        {
            _dirty = false;
            if (IsDockContainer)
            {
                _strip.Visible = false;
                var visible = _items.OfType<DockContainerItem>().Where(i => i.Visible).ToList();
                var shown = Effective;
                foreach (var v in _tabs.Items.Cast<ToolStripItem>().ToList()) v.Dispose();
                _tabs.Items.Clear();
                foreach (var item in visible)
                {
                    var tab = new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText, CheckOnClick = false };
                    item.Attach(tab, false);
                    tab.Checked = item == shown;
                    var captured = item;
                    tab.Click += (s, e) => SelectedDockContainerItem = captured;
                    _tabs.Items.Add(tab);
                }
                _tabs.Visible = visible.Count > 1 || (AlwaysDisplayDockTab && visible.Count > 0);
                // Mono places no tab added while the strip is not yet created (as when the bar is first shown).
                _tabs.PerformLayout();
                _caption.Visible = GrabHandleStyle == eGrabHandleStyle.Caption && visible.Count > 0;
                _caption.Text = " " + Markup.Strip(AutoSyncBarCaption && shown != null ? shown.Text : Text);

                foreach (var item in _items.OfType<DockContainerItem>())
                {
                    var c = item.Control;
                    if (c == null) continue;
                    if (c.Parent != this) Controls.Add(c);
                    c.Visible = item == shown;
                }
            }
            else
            {
                _tabs.Visible = false;
                _caption.Visible = false;
                _strip.Visible = true;
                _strip.ImageList = null;
                ItemViews.Fill(_items, _strip.Items, false, false);
                ApplyToolbarDisplay(_strip.Items);
            }
            PerformLayout();
            Invalidate();
            var site = Parent as DockSite;
            if (site != null) site.UpdateLayoutFromBars();
        }

        internal static void ApplyToolbarDisplay(ToolStripItemCollection items)
        {
            foreach (ToolStripItem v in items)
            {
                var b = v.Tag as ButtonItem;
                if (b == null || v is ToolStripControlHost) continue;
                if (b.ButtonStyle == eButtonStyle.Default && v.Image != null && b.ImagePosition != eImagePosition.Top) v.DisplayStyle = ToolStripItemDisplayStyle.Image;
                else if (b.ButtonStyle == eButtonStyle.TextOnlyAlways) v.DisplayStyle = ToolStripItemDisplayStyle.Text;
                else v.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_dirty) DoRebuild();
            StyleManager.Apply(this);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _strip && e.Control != _tabs && e.Control != _caption && IsDockContainer)
            {
                // Panels of dock items are shown only while their tab is selected.
                var owner = _items.OfType<DockContainerItem>().FirstOrDefault(i => i.Control == e.Control);
                if (owner == null || owner != Effective) e.Control.Visible = false;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_caption.Visible) { var shown = Effective; _caption.Text = " " + Markup.Strip(AutoSyncBarCaption && shown != null ? shown.Text : Text); }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _strip.Font = Font; _tabs.Font = Font;
        }

        /// <summary>Preferred height of a toolbar-style bar.</summary>
        internal int ToolbarHeight { get { return Math.Max(25, _strip.GetPreferredSize(Size.Empty).Height); } }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            var r = ClientRectangle;
            if (IsDockContainer)
            {
                if (_caption.Visible) { _caption.Bounds = new Rectangle(r.X, r.Y, r.Width, 20); r.Y += 20; r.Height -= 20; }
                if (_tabs.Visible)
                {
                    int h = Math.Max(25, _tabs.GetPreferredSize(Size.Empty).Height);
                    if (DockTabAlignment == eTabStripAlignment.Bottom) { _tabs.Bounds = new Rectangle(r.X, r.Bottom - h, r.Width, h); r.Height -= h; }
                    else { _tabs.Bounds = new Rectangle(r.X, r.Y, r.Width, h); r.Y += h; r.Height -= h; }
                }
                foreach (Control c in Controls)
                {
                    if (c == _strip || c == _tabs || c == _caption) continue;
                    if (c.Visible) c.Bounds = new Rectangle(r.X, r.Y, Math.Max(0, r.Width), Math.Max(0, r.Height));
                }
            }
            else
            {
                _strip.Bounds = r;
                foreach (Control c in Controls)
                    if (c != _strip && c != _tabs && c != _caption && c.Visible && c.Dock == DockStyle.Fill) c.Bounds = r;
            }
            base.OnLayout(levent);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            var c = BackgroundStyle.GetBackColor();
            using (var b = new SolidBrush(c.IsEmpty ? BackColor : c)) pevent.Graphics.FillRectangle(b, ClientRectangle);
        }

        protected override Size DefaultSize { get { return new Size(200, 25); } }
    }

    /// <summary>Holds popup items (never shown itself); ButtonItem.PopupMenu shows an item's sub items.</summary>
    [ToolboxItem(true)]
    public class ContextMenuBar : Bar
    {
        public ContextMenuBar() { base.Visible = false; }
        protected override void SetVisibleCore(bool value) { base.SetVisibleCore(false); }
    }

    /// <summary>An edge (or the centre) of a form where bars dock.</summary>
    [ToolboxItem(false)]
    public class DockSite : Panel
    {
        private bool _inLayout;
        private Size _designSize;
        public DockSite() { }
        public DocumentDockContainer DocumentDockContainer { get; set; }
        public eDotNetBarStyle Style { get; set; }

        internal Bar[] Bars { get { return Controls.OfType<Bar>().ToArray(); } }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UpdateLayoutFromBars();
        }
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            UpdateLayoutFromBars();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!_inLayout && width > 0 && height > 0) _designSize = new Size(width, height);
            base.SetBoundsCore(x, y, width, height, specified);
        }

        /// <summary>Hides the site while none of its bars has anything visible; sizes toolbar sites.</summary>
        internal void UpdateLayoutFromBars()
        {
            if (_inLayout) return;
            _inLayout = true;
            try
            {
                var bars = Bars;
                if (bars.Length == 0) { PerformLayout(); return; }
                bool any = bars.Any(b => b.HasVisibleContent);
                if (Visible != any) Visible = any;
                bool toolbars = bars.All(b => b.LayoutType != eLayoutType.DockContainer && !b.Items.OfType<DockContainerItem>().Any());
                if (toolbars && (Dock == DockStyle.Top || Dock == DockStyle.Bottom))
                {
                    int h = bars.Where(b => b.Visible).Sum(b => b.ToolbarHeight);
                    if (h > 0 && Height != h) Height = h;
                }
                else if (any && _designSize.Width > 0 && (Dock == DockStyle.Left || Dock == DockStyle.Right) && Width < 20)
                    Width = _designSize.Width;
                PerformLayout();
            }
            finally { _inLayout = false; }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            var bars = Controls.OfType<Bar>().Where(b => b.Visible && b.HasVisibleContent).ToList();
            foreach (var idle in Controls.OfType<Bar>().Where(b => !b.HasVisibleContent)) idle.Bounds = Rectangle.Empty;
            var r = ClientRectangle;
            bool toolbars = bars.All(b => b.LayoutType != eLayoutType.DockContainer && !b.Items.OfType<DockContainerItem>().Any());
            if (bars.Count == 1 && !toolbars)
            {
                bars[0].Bounds = r;
            }
            else if (bars.Count > 0)
            {
                bool horizontal = DocumentDockContainer != null && DocumentDockContainer.Orientation == eOrientation.Horizontal;
                if (toolbars)
                {
                    int y = 0;
                    foreach (var b in bars) { int h = b.ToolbarHeight; b.Bounds = new Rectangle(0, y, r.Width, h); y += h; }
                }
                else if (horizontal)
                {
                    int w = r.Width / bars.Count, x = 0;
                    foreach (var b in bars) { b.Bounds = new Rectangle(x, 0, w, r.Height); x += w; }
                }
                else
                {
                    int h = r.Height / bars.Count, y = 0;
                    foreach (var b in bars) { b.Bounds = new Rectangle(0, y, r.Width, h); y += h; }
                }
            }
            base.OnLayout(levent);
        }
    }

    /// <summary>Layout record of the bars in a document dock site.</summary>
    public abstract class DocumentBaseContainer
    {
        public Size MinimumSize { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer() { }
        public DocumentBarContainer(Bar bar) { Bar = bar; }
        public DocumentBarContainer(Bar bar, int width, int height) { Bar = bar; }
        public Bar Bar { get; set; }
    }

    public class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer() { }
        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
            if (documents != null) Documents.AddRange(documents);
            Orientation = orientation;
        }
        public DocumentDockContainer(int width, int height) { }
        public List<DocumentBaseContainer> Documents { get; } = new List<DocumentBaseContainer>();
        public eOrientation Orientation { get; set; }
    }

    public class ShortcutsCollection : List<eShortcut> { }

    /// <summary>Manages the bars and dock sites of a form. The sites and bars lay themselves out;
    /// the manager records the wiring.</summary>
    [ToolboxItem(true)]
    public class DotNetBarManager : Component
    {
        public DotNetBarManager() { }
        public DotNetBarManager(IContainer container) { if (container != null) container.Add(this); }
        public ShortcutsCollection AutoDispatchShortcuts { get; } = new ShortcutsCollection();
        public DockSite BottomDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite FillDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public bool EnableFullSizeDock { get; set; } = true;
        public string LicenseKey { get; set; }
        public Form ParentForm { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool UseGlobalColorScheme { get; set; }
        public ImageList Images { get; set; }

        public void SuspendLayout() { }
        public void ResumeLayout() { }
    }

    /// <summary>A panel with a styled background and optional text.</summary>
    [ToolboxItem(true)]
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public bool AntiAlias { get; set; }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color c1 = Resolve(Style.BackColor1), c2 = Resolve(Style.BackColor2);
            if (c1.IsEmpty) c1 = BackColor;
            if (c2.IsEmpty) c2 = c1;
            var r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0) return;
            if (c1 == c2) using (var b = new SolidBrush(c1)) e.Graphics.FillRectangle(b, r);
            else using (var b = new System.Drawing.Drawing2D.LinearGradientBrush(r, c1, c2, Style.GradientAngle)) e.Graphics.FillRectangle(b, r);
            if (Style.Border != eBorderType.None)
            {
                var bc = Style.BorderColor.GetColor(); if (bc.IsEmpty) bc = SystemColors.ControlDark;
                using (var p = new Pen(bc))
                {
                    var s = Style.BorderSide;
                    if ((s & eBorderSide.Top) != 0) e.Graphics.DrawLine(p, r.Left, r.Top, r.Right - 1, r.Top);
                    if ((s & eBorderSide.Bottom) != 0) e.Graphics.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                    if ((s & eBorderSide.Left) != 0) e.Graphics.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom - 1);
                    if ((s & eBorderSide.Right) != 0) e.Graphics.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var text = Markup.Strip(Text);
            if (string.IsNullOrEmpty(text)) return;
            var fc = Resolve(Style.ForeColor); if (fc.IsEmpty) fc = ForeColor;
            using (var sf = new StringFormat { Alignment = Style.Alignment, LineAlignment = Style.LineAlignment, Trimming = StringTrimming.EllipsisCharacter })
            using (var b = new SolidBrush(fc))
                e.Graphics.DrawString(text, Style.Font ?? Font, b, ClientRectangle, sf);
        }

        // A colour of the scheme is the style manager's (the panel's own colours) when the panel is StyleManagerControlled.
        private Color Resolve(ColorEx color)
        {
            return ColorSchemeStyle == eDotNetBarStyle.StyleManagerControlled && color.Color.IsEmpty ? Color.Empty : color.GetColor();
        }
    }

    /// <summary>The content panel of a DockContainerItem.</summary>
    [ToolboxItem(false)]
    public class PanelDockContainer : PanelEx
    {
        public DockContainerItem DockContainerItem { get; set; }
    }

    /// <summary>A panel with a title bar that collapses to the title when clicked.</summary>
    [ToolboxItem(true)]
    public class ExpandablePanel : PanelEx
    {
        private readonly Label _title;
        private bool _expanded = true;
        private int _expandedHeight;

        public ExpandablePanel()
        {
            _title = new Label { Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlLight };
            _title.Click += (s, e) => { if (ExpandOnTitleClick) Expanded = !Expanded; };
            Controls.Add(_title);
        }
        public ItemStyle TitleStyle { get; } = new ItemStyle();
        public ItemStyle TitleStyleMouseOver { get; } = new ItemStyle();
        public string TitleText { get { return _title.Text; } set { _title.Text = Markup.Strip(value); } }
        internal bool ExpandOnTitleClick { get; set; } = true;
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value) return;
                _expanded = value;
                if (!value) { _expandedHeight = Height; Height = _title.Height; }
                else if (_expandedHeight > 0) Height = _expandedHeight;
            }
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _title) _title.SendToBack();
        }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            var bc = TitleStyle.BackColor1.GetColor(); if (!bc.IsEmpty) _title.BackColor = bc;
            var fc = TitleStyle.ForeColor.GetColor(); if (!fc.IsEmpty) _title.ForeColor = fc;
            base.OnLayout(levent);
        }
    }

    /// <summary>The ribbon: a strip with the File button and the tabs, and the selected tab's panel.</summary>
    [ToolboxItem(true)]
    public class RibbonControl : Control, IItemHost, ISupportInitialize
    {
        private readonly SubItemsCollection _items;
        private readonly SubItemsCollection _qat;
        private readonly ToolStrip _strip;
        private RibbonTabItem _selectedTab;
        private bool _dirty = true, _expanded = true;
        private int _initCount;

        public RibbonControl()
        {
            _items = new SubItemsCollection(this);
            _qat = new SubItemsCollection(this);
            _strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = false, RenderMode = ToolStripRenderMode.System };
            Controls.Add(_strip);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection Items { get { return _items; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection QuickToolbarItems { get { return _qat; } }
        ImageList IItemHost.GetImages() { return Images; }
        public ImageList Images { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool CanCustomize { get; set; } = true;
        public string LicenseKey { get; set; }
        public string TitleText { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public int TabGroupHeight { get; set; }
        public Font KeyTipsFont { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value) return;
                _expanded = value; PerformLayout();
            }
        }

        internal RibbonTabItem SelectedRibbonTabItem
        {
            get { return _selectedTab; }
            set
            {
                if (value == null || _selectedTab == value) return;
                _selectedTab = value;
                foreach (var t in _items.OfType<RibbonTabItem>()) if (t != value && t.Checked) t.Checked = false;
                if (!value.Checked) value.Checked = true;
                ShowSelectedPanel();
            }
        }

        public void RecalcLayout() { Rebuild(); }
        void ISupportInitialize.BeginInit() { _initCount++; }
        void ISupportInitialize.EndInit() { if (--_initCount == 0) Rebuild(); }
        void IItemHost.OnItemsChanged() { Rebuild(); }

        private void Rebuild()
        {
            _dirty = true;
            foreach (var t in _items.OfType<RibbonTabItem>())
            {
                t.CheckedChanged -= Tab_CheckedChanged;
                t.CheckedChanged += Tab_CheckedChanged;
            }
            if (_selectedTab == null || !_items.Contains(_selectedTab))
                _selectedTab = _items.OfType<RibbonTabItem>().FirstOrDefault(t => t.Checked) ?? _items.OfType<RibbonTabItem>().FirstOrDefault();
            if (_initCount > 0 || !IsHandleCreated) { ShowSelectedPanel(); return; }
            DoRebuild();
        }

        private void Tab_CheckedChanged(object sender, EventArgs e)
        {
            var t = (RibbonTabItem)sender;
            if (t.Checked) SelectedRibbonTabItem = t;
            else foreach (var v in t.Views) { var b = v as ToolStripButton; if (b != null) b.Checked = false; }
        }

        private void DoRebuild()
        {
            _dirty = false;
            foreach (var v in _strip.Items.Cast<ToolStripItem>().ToList()) { var bi = v.Tag as BaseItem; if (bi == null || !bi.KeepsView) v.Dispose(); }
            _strip.Items.Clear();
            ItemViews.Append(_qat, _strip.Items, false, false);
            foreach (var item in _items)
            {
                var tab = item as RibbonTabItem;
                if (tab != null)
                {
                    var b = new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Text };
                    tab.Attach(b, false);
                    b.Checked = tab == _selectedTab;
                    _strip.Items.Add(b);
                }
            }
            ItemViews.Append(_items.Where(i => !(i is RibbonTabItem)), _strip.Items, false, false);
            Bar.ApplyToolbarDisplay(_strip.Items);
            ShowSelectedPanel();
        }

        private void ShowSelectedPanel()
        {
            foreach (var t in _items.OfType<RibbonTabItem>())
            {
                if (t.Panel == null) continue;
                if (t.Panel.Parent != this && t.Panel.Parent == null) Controls.Add(t.Panel);
                t.Panel.Visible = t == _selectedTab;
                foreach (var v in t.Views) { var b = v as ToolStripButton; if (b != null) b.Checked = t == _selectedTab; }
            }
            PerformLayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_dirty) DoRebuild();
            StyleManager.Apply(this);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var p = e.Control as RibbonPanel;
            if (p != null) p.Visible = _selectedTab != null && _selectedTab.Panel == p;
        }

        private int StripHeight { get { return Math.Max(27, _strip.GetPreferredSize(Size.Empty).Height); } }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            var r = ClientRectangle;
            int h = StripHeight;
            _strip.Bounds = new Rectangle(0, 0, r.Width, h);
            foreach (Control c in Controls)
                if (c != _strip) c.Bounds = new Rectangle(0, h, r.Width, Math.Max(0, r.Height - h));
            base.OnLayout(levent);
        }

        protected override Size DefaultSize { get { return new Size(600, 150); } }
    }

    /// <summary>The panel of a ribbon tab, holding its RibbonBars.</summary>
    [ToolboxItem(false)]
    public class RibbonPanel : Panel
    {
        public RibbonPanel() { }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public RibbonTabItem RibbonTabItem { get; set; }
        public Color CanvasColor { get; set; }
    }

    /// <summary>A group of a ribbon tab: large buttons with the group title underneath.</summary>
    [ToolboxItem(true)]
    public class RibbonBar : Control, IItemHost, ISupportInitialize
    {
        private readonly SubItemsCollection _items;
        private readonly ToolStrip _strip;
        private readonly Label _title;
        private bool _dirty = true;
        private int _initCount;

        public RibbonBar()
        {
            _items = new SubItemsCollection(this);
            _strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = false, RenderMode = ToolStripRenderMode.System, ImageScalingSize = new Size(32, 32) };
            _title = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(_strip);
            Controls.Add(_title);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection Items { get { return _items; } }
        public ImageList Images { get; set; }
        ImageList IItemHost.GetImages() { return Images; }
        public eDotNetBarStyle Style { get; set; }
        public bool AutoOverflowEnabled { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public eOrientation LayoutOrientation { get; set; }
        public int ItemSpacing { get; set; }
        public bool HorizontalItemAlignment { get; set; }
        public string LicenseKey { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();

        void ISupportInitialize.BeginInit() { _initCount++; }
        void ISupportInitialize.EndInit() { if (--_initCount == 0) Rebuild(); }
        void IItemHost.OnItemsChanged() { Rebuild(); }
        public void RecalcLayout() { Rebuild(); }

        private void Rebuild()
        {
            _dirty = true;
            if (_initCount > 0 || !IsHandleCreated) return;
            DoRebuild();
        }

        private void DoRebuild()
        {
            _dirty = false;
            ItemViews.Fill(_items, _strip.Items, false, true);
            foreach (ToolStripItem v in _strip.Items)
            {
                if (v is ToolStripControlHost || v is ToolStripSeparator) continue;
                v.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                v.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            PerformLayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_dirty) DoRebuild();
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); _title.Text = Markup.Strip(Text); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); _strip.Font = Font; _title.Font = Font; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            var r = ClientRectangle;
            int th = _title.Visible ? 18 : 0;
            _strip.Bounds = new Rectangle(0, 0, r.Width, Math.Max(0, r.Height - th));
            _title.Bounds = new Rectangle(0, r.Height - th, r.Width, th);
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var p = new Pen(SystemColors.ControlDark)) e.Graphics.DrawLine(p, Width - 1, 2, Width - 1, Height - 3);
        }

        protected override Size DefaultSize { get { return new Size(150, 100); } }
    }

    /// <summary>A breadcrumb bar: the path to the selected item, each level a drop-down of its children.</summary>
    [ToolboxItem(true)]
    public class CrumbBar : Control, IItemHost
    {
        private readonly SubItemsCollection _items;
        private readonly ToolStrip _strip;
        private CrumbBarItem _selected;

        public CrumbBar()
        {
            _items = new SubItemsCollection(this);
            _strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, RenderMode = ToolStripRenderMode.System };
            Controls.Add(_strip);
        }

        public event CrumBarSelectionEventHandler SelectedItemChanging;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection Items { get { return _items; } }
        public ImageList Images { get; set; }
        ImageList IItemHost.GetImages() { return Images; }
        public string PathSeparator { get; set; } = "\\";
        public eCrumbBarStyle Style { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public string LicenseKey { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        [Browsable(true)] public override bool AutoSize { get { return base.AutoSize; } set { base.AutoSize = value; } }

        /// <summary>The selected item; setting it raises SelectedItemChanging (which may cancel).</summary>
        public CrumbBarItem SelectedItem
        {
            get { return _selected; }
            set
            {
                if (_selected == value) return;
                var args = new CrumbBarSelectionEventArgs(value);
                var h = SelectedItemChanging; if (h != null) h(this, args);
                if (args.Cancel) return;
                _selected = value;
                RebuildPath();
            }
        }

        void IItemHost.OnItemsChanged() { RebuildPath(); }

        private static List<CrumbBarItem> PathTo(CrumbBarItem item)
        {
            var path = new List<CrumbBarItem>();
            for (BaseItem i = item; i != null; i = i.Parent) if (i is CrumbBarItem) path.Insert(0, (CrumbBarItem)i);
            return path;
        }

        private void RebuildPath()
        {
            foreach (var v in _strip.Items.Cast<ToolStripItem>().ToList()) v.Dispose();
            _strip.Items.Clear();
            var path = _selected != null ? PathTo(_selected) : new List<CrumbBarItem>();
            IEnumerable<BaseItem> level = _items;
            if (path.Count == 0 && _items.Count > 0) path.Add((CrumbBarItem)_items.OfType<CrumbBarItem>().FirstOrDefault());
            foreach (var node in path.Where(p => p != null))
            {
                var b = new ToolStripSplitButton { Text = Markup.Strip(node.Text), Image = node.ResolveImage(), Tag = node };
                var captured = node;
                b.ButtonClick += (s, e) => SelectedItem = captured;
                foreach (var child in node.SubItems.OfType<CrumbBarItem>())
                {
                    var c = child;
                    b.DropDownItems.Add(new ToolStripMenuItem(Markup.Strip(c.Text), c.ResolveImage(), (s, e) => SelectedItem = c));
                }
                _strip.Items.Add(b);
            }
        }
    }

    public delegate void CrumBarSelectionEventHandler(object sender, CrumbBarSelectionEventArgs e);
    public class CrumbBarSelectionEventArgs : EventArgs
    {
        public CrumbBarSelectionEventArgs(CrumbBarItem newSelectedItem) { NewSelectedItem = newSelectedItem; }
        public CrumbBarItem NewSelectedItem { get; private set; }
        public bool Cancel { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Record navigator (first/previous/position/next/last/add/delete) over a BindingSource.
    /// The buttons the designer assigns are wired to the binding source.</summary>
    [ToolboxItem(true)]
    public class BindingNavigatorEx : Bar
    {
        private BindingSource _source;
        private bool _inUpdate;
        private ButtonItem _addNew, _delete, _first, _previous, _next, _last;
        private TextBoxItem _position;

        public BindingNavigatorEx() : this(null) { }
        public BindingNavigatorEx(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public ButtonItem AddNewRecordButton { get { return _addNew; } set { Wire(ref _addNew, value, AddNew_Click); } }
        public ButtonItem DeleteButton { get { return _delete; } set { Wire(ref _delete, value, Delete_Click); } }
        public ButtonItem MoveFirstButton { get { return _first; } set { Wire(ref _first, value, First_Click); } }
        public ButtonItem MovePreviousButton { get { return _previous; } set { Wire(ref _previous, value, Previous_Click); } }
        public ButtonItem MoveNextButton { get { return _next; } set { Wire(ref _next, value, Next_Click); } }
        public ButtonItem MoveLastButton { get { return _last; } set { Wire(ref _last, value, Last_Click); } }
        public TextBoxItem PositionTextBox
        {
            get { return _position; }
            set
            {
                if (_position != null) _position.InputTextChanged -= Position_Changed;
                _position = value;
                if (_position != null) _position.InputTextChanged += Position_Changed;
                UpdateState();
            }
        }
        public LabelItem CountLabel { get; set; }
        public string CountLabelFormat { get; set; } = "of {0}";

        public BindingSource BindingSource
        {
            get { return _source; }
            set
            {
                if (_source != null) { _source.PositionChanged -= Source_Changed; _source.ListChanged -= Source_ListChanged; }
                _source = value;
                if (_source != null) { _source.PositionChanged += Source_Changed; _source.ListChanged += Source_ListChanged; }
                UpdateState();
            }
        }

        private void Wire(ref ButtonItem field, ButtonItem value, EventHandler handler)
        {
            if (field != null) field.Click -= handler;
            field = value;
            if (field != null) field.Click += handler;
            UpdateState();
        }

        // The new item becomes the current one (Mono's binding source leaves the position where it
        // was). Mono's data view announces a new row again as it is committed, and its grid then
        // shows the row twice: the row is committed here, unannounced.
        private void AddNew_Click(object sender, EventArgs e)
        {
            if (_source == null || !_source.AllowNew) return;
            _source.Position = _source.IndexOf(_source.AddNew());
            _source.RaiseListChangedEvents = false;
            _source.EndEdit();
            _source.RaiseListChangedEvents = true;
        }
        private void Delete_Click(object sender, EventArgs e) { if (_source != null && _source.Count > 0 && _source.AllowRemove) _source.RemoveCurrent(); }
        private void First_Click(object sender, EventArgs e) { if (_source != null) _source.MoveFirst(); }
        private void Previous_Click(object sender, EventArgs e) { if (_source != null) _source.MovePrevious(); }
        private void Next_Click(object sender, EventArgs e) { if (_source != null) _source.MoveNext(); }
        private void Last_Click(object sender, EventArgs e) { if (_source != null) _source.MoveLast(); }
        private void Position_Changed(object sender, EventArgs e)
        {
            int p;
            if (!_inUpdate && _source != null && int.TryParse(_position.Text, out p) && p >= 1 && p <= _source.Count) _source.Position = p - 1;
        }
        private void Source_Changed(object sender, EventArgs e) { UpdateState(); }
        private void Source_ListChanged(object sender, ListChangedEventArgs e) { UpdateState(); }

        private void UpdateState()
        {
            _inUpdate = true;
            try
            {
                int count = _source == null ? 0 : _source.Count;
                int pos = _source == null ? -1 : _source.Position;
                if (CountLabel != null) CountLabel.Text = string.Format(CountLabelFormat ?? "{0}", count);
                if (_position != null) _position.Text = count == 0 ? "0" : (pos + 1).ToString();
                if (_first != null) _first.Enabled = pos > 0;
                if (_previous != null) _previous.Enabled = pos > 0;
                if (_next != null) _next.Enabled = pos < count - 1;
                if (_last != null) _last.Enabled = pos < count - 1;
                if (_delete != null) _delete.Enabled = count > 0;
            }
            finally { _inUpdate = false; }
        }
    }
}
