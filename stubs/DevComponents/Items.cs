// Stand-in for the DevComponents control suite (DotNetBar): the bar and ribbon items.
// An item (ButtonItem, LabelItem, TextBoxItem, ...) is a component that the bars show as
// WinForms ToolStrip items ("views"): a button in a toolbar or ribbon group, a menu entry in a
// popup. Each view hands its clicks back to the item, which raises its own Click (sender = item).
// Property changes are copied to every live view.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A control or item that shows a collection of items and rebuilds when it changes.</summary>
    internal interface IItemHost
    {
        void OnItemsChanged();
        ImageList GetImages();
    }

    /// <summary>The items of a bar, container or popup.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem _ownerItem;
        private readonly IItemHost _ownerHost;
        private int _suspend;

        internal SubItemsCollection(BaseItem owner) { _ownerItem = owner; }
        internal SubItemsCollection(IItemHost owner) { _ownerHost = owner; }

        public void AddRange(BaseItem[] items)
        {
            _suspend++;
            try { foreach (var i in items) if (i != null) Add(i); }
            finally { _suspend--; }
            Changed();
        }
        public void AddRange(IEnumerable<BaseItem> items) { AddRange(items.ToArray()); }
        public void Add(BaseItem item, int position) { Insert(position, item); }
        public BaseItem this[string name] { get { return this.FirstOrDefault(i => i.Name == name); } }
        public bool Contains(string name) { return this[name] != null; }
        public int IndexOf(string name) { var i = this[name]; return i == null ? -1 : IndexOf(i); }
        public void Remove(string name) { var i = this[name]; if (i != null) Remove(i); }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            item.Parent = _ownerItem;
            item.Host = _ownerHost;
            Changed();
        }
        protected override void SetItem(int index, BaseItem item)
        {
            base.SetItem(index, item);
            item.Parent = _ownerItem;
            item.Host = _ownerHost;
            Changed();
        }
        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            if (item.Parent == _ownerItem) item.Parent = null;
            if (item.Host == _ownerHost) item.Host = null;
            Changed();
        }
        protected override void ClearItems()
        {
            foreach (var i in this) { if (i.Parent == _ownerItem) i.Parent = null; if (i.Host == _ownerHost) i.Host = null; }
            base.ClearItems();
            Changed();
        }
        private void Changed()
        {
            if (_suspend > 0) return;
            if (_ownerItem != null) _ownerItem.OnSubItemsChanged();
            if (_ownerHost != null) _ownerHost.OnItemsChanged();
        }
    }

    /// <summary>The base of all bar items.</summary>
    [ToolboxItem(false), DesignTimeVisible(false), DefaultEvent("Click")]
    public class BaseItem : Component
    {
        private string _text = "", _name = "", _tooltip;
        private bool _visible = true, _enabled = true, _beginGroup;
        private Image _image;
        private int _imageIndex = -1;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        private SubItemsCollection _subItems;

        public BaseItem() { }
        public BaseItem(string name) { _name = name ?? ""; }
        public BaseItem(string name, string text) : this(name) { _text = text ?? ""; }

        public event EventHandler Click;
        public event EventHandler TextChanged;
        public event EventHandler VisibleChanged;

        public string Name { get { return _name; } set { _name = value ?? ""; } }
        public virtual string Text { get { return _text; } set { _text = value ?? ""; RefreshViews(); var h = TextChanged; if (h != null) h(this, EventArgs.Empty); } }
        public object Tag { get; set; }
        public string Tooltip { get { return _tooltip; } set { _tooltip = value; RefreshViews(); } }
        public bool BeginGroup { get { return _beginGroup; } set { _beginGroup = value; StructureChanged(); } }
        public virtual bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value; RefreshViews(); OnVisibleChanged();
                var h = VisibleChanged; if (h != null) h(this, EventArgs.Empty);
            }
        }
        public virtual bool Enabled { get { return _enabled; } set { _enabled = value; RefreshViews(); } }
        public Image Image { get { return _image; } set { _image = value; RefreshViews(); } }
        public int ImageIndex { get { return _imageIndex; } set { _imageIndex = value; RefreshViews(); } }
        public bool Stretch { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public bool ShowSubItems { get; set; } = true;
        public bool CanCustomize { get; set; } = true;
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public eDotNetBarStyle Style { get; set; }

        /// <summary>The item this one is a sub item of (null for top-level items).</summary>
        [Browsable(false)] public BaseItem Parent { get; internal set; }
        internal IItemHost Host { get; set; }
        /// <summary>The control that shows this item (the bar or ribbon group), if any.</summary>
        [Browsable(false)] public object ContainerControl { get { var h = RootHost; return h as Control; } }

        [Browsable(false)]
        public SubItemsCollection SubItems { get { return _subItems ?? (_subItems = new SubItemsCollection(this)); } }
        internal bool HasSubItems { get { return _subItems != null && _subItems.Count > 0; } }

        internal IItemHost RootHost
        {
            get { BaseItem i = this; while (i.Parent != null) i = i.Parent; return i.Host; }
        }

        /// <summary>Raises Click as if the item was clicked.</summary>
        public virtual void RaiseClick() { OnClick(EventArgs.Empty); }
        public void RaiseClick(eEventSource source) { RaiseClick(); }
        protected virtual void OnClick(EventArgs e) { var h = Click; if (h != null) h(this, e); }
        protected virtual void OnVisibleChanged() { if (this is DockContainerItem || this is ItemContainer) StructureChanged(); }

        public virtual void Refresh() { RefreshViews(); }
        public void Invalidate() { RefreshViews(); }

        /// <summary>The sub items changed: live drop-downs rebuild, or the showing control when the
        /// item's own view has to change (a button that got sub items, a container shown in line).</summary>
        internal virtual void OnSubItemsChanged()
        {
            bool rebuilt = false;
            if (!(this is ItemContainer))
            {
                foreach (var v in Views.ToArray())
                {
                    var dd = v as ToolStripDropDownItem;
                    if (dd != null) { ItemViews.FillDropDown(this, dd.DropDownItems); rebuilt = true; }
                }
            }
            if (!rebuilt) StructureChanged();
        }

        /// <summary>The item's place in its container changed: the control showing it rebuilds.</summary>
        internal void StructureChanged()
        {
            if (Parent != null) { Parent.OnSubItemsChanged(); return; }
            var h = Host; if (h != null) h.OnItemsChanged();
        }

        /// <summary>True for items whose one view is kept (and re-added) across rebuilds.</summary>
        internal virtual bool KeepsView { get { return false; } }

        internal Image ResolveImage()
        {
            if (_image != null) return _image;
            if (_imageIndex < 0) return null;
            for (BaseItem i = this; i != null; i = i.Parent)
            {
                var host = i.Host;
                if (host != null)
                {
                    var il = host.GetImages();
                    if (il != null && _imageIndex < il.Images.Count) return il.Images[_imageIndex];
                    return null;
                }
                var bi = i as ButtonItem;
                if (bi != null && bi != this && bi.ImageListSource != null && _imageIndex < bi.ImageListSource.Images.Count) return bi.ImageListSource.Images[_imageIndex];
            }
            return null;
        }

        internal void RefreshViews()
        {
            foreach (var v in Views.ToArray()) ApplyTo(v);
        }

        /// <summary>Makes a view of the item: for a toolbar (inMenu false) or a drop-down menu.</summary>
        internal virtual ToolStripItem CreateView(bool inMenu, bool large)
        {
            ToolStripItem v = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            Attach(v, large);
            return v;
        }

        internal void Attach(ToolStripItem v, bool large)
        {
            v.Tag = this;
            if (large)
            {
                v.TextImageRelation = TextImageRelation.ImageAboveText;
                v.ImageScaling = ToolStripItemImageScaling.None;
                v.AutoSize = true;
            }
            Views.Add(v);
            v.Disposed += (s, e) => Views.Remove((ToolStripItem)s);
            v.Click += (s, e) => OnViewClick();
            ApplyTo(v);
        }

        internal virtual void OnViewClick() { RaiseClick(); }

        internal virtual void ApplyTo(ToolStripItem v)
        {
            v.Name = _name;
            v.Text = Markup.Strip(_text);
            v.ToolTipText = Markup.Strip(_tooltip);
            v.Enabled = _enabled;
            v.Visible = _visible;
            var img = ResolveImage();
            if (!(v is ToolStripControlHost)) v.Image = img;
            var sep = v.Owner == null ? null : FindSeparatorBefore(v);
            if (sep != null) sep.Visible = _visible;
        }

        private static ToolStripItem FindSeparatorBefore(ToolStripItem v)
        {
            var items = v.Owner.Items;
            int i = items.IndexOf(v);
            if (i > 0 && items[i - 1] is ToolStripSeparator && items[i - 1].Tag == v.Tag) return items[i - 1];
            return null;
        }

        public override string ToString() { return string.IsNullOrEmpty(_text) ? _name : Markup.Strip(_text); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var v in Views.ToArray()) v.Dispose();
            base.Dispose(disposing);
        }
    }

    public enum eEventSource { Code, Mouse, Keyboard }

    /// <summary>Builds and fills ToolStrip item collections from bar items.</summary>
    internal static class ItemViews
    {
        /// <summary>Replaces the content of <paramref name="target"/> with views of the items.</summary>
        public static void Fill(IEnumerable<BaseItem> items, ToolStripItemCollection target, bool inMenu, bool large)
        {
            var old = target.Cast<ToolStripItem>().ToList();
            target.Clear();
            foreach (var v in old) { var bi = v.Tag as BaseItem; if (bi != null && !(bi.KeepsView && !(v is ToolStripSeparator))) v.Dispose(); }
            Add(items, target, inMenu, large);
        }

        /// <summary>Appends views of the items to <paramref name="target"/>.</summary>
        public static void Append(IEnumerable<BaseItem> items, ToolStripItemCollection target, bool inMenu, bool large)
        {
            Add(items, target, inMenu, large);
        }

        public static void FillDropDown(BaseItem owner, ToolStripItemCollection target)
        {
            Fill(owner.SubItems, target, true, false);
        }

        private static void Add(IEnumerable<BaseItem> items, ToolStripItemCollection target, bool inMenu, bool large)
        {
            foreach (var item in items.ToList())
            {
                var container = item as ItemContainer;
                if (container != null)
                {
                    if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator { Tag = item, Visible = item.Visible });
                    if (item.Visible) Add(container.SubItems, target, inMenu, large);
                    continue;
                }
                if (item is DockContainerItem || item is RibbonTabItem) continue;
                var v = item.CreateView(inMenu, large && !inMenu);
                if (v == null) continue;
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator { Tag = item, Visible = item.Visible });
                if (item.ItemAlignment == eItemAlignment.Far && !inMenu) v.Alignment = ToolStripItemAlignment.Right;
                target.Add(v);
            }
        }

        /// <summary>Shows the sub items of an item as a context menu at a screen point.</summary>
        public static ContextMenuStrip ShowPopup(BaseItem owner, Point screen)
        {
            var menu = new ContextMenuStrip();
            Fill(owner.SubItems, menu.Items, true, false);
            menu.Closed += (s, e) =>
            {
                var m = (ContextMenuStrip)s;
                // Dispose after the click that closed the menu has been handled.
                if (m.IsHandleCreated) m.BeginInvoke(new MethodInvoker(m.Dispose)); else m.Dispose();
            };
            menu.Show(screen);
            return menu;
        }
    }

    /// <summary>Something a Command can be bound to.</summary>
    public interface ICommandSource
    {
        ICommand Command { get; set; }
        object CommandParameter { get; set; }
    }

    public interface ICommand
    {
        void Execute(ICommandSource commandSource);
    }

    /// <summary>A command items are bound to: clicking such an item raises Executed (sender = the item).</summary>
    [ToolboxItem(true), DesignTimeVisible(false)]
    public class Command : Component, ICommand
    {
        public Command() { }
        public Command(IContainer container) { if (container != null) container.Add(this); }
        public Command(IContainer container, EventHandler executed) : this(container) { if (executed != null) Executed += executed; }
        public event EventHandler Executed;
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
        public object Parameter { get; set; }
        public void Execute(ICommandSource commandSource)
        {
            var h = Executed;
            if (h != null) h(commandSource ?? (object)this, EventArgs.Empty);
        }
        public void Execute() { Execute(null); }
    }

    /// <summary>A button: a toolbar/ribbon button, a menu entry, or a popup holding sub items.</summary>
    public class ButtonItem : BaseItem, ICommandSource
    {
        private bool _checked, _fontBold;
        private ContextMenuStrip _popup;

        public ButtonItem() { }
        public ButtonItem(string name) : base(name) { }
        public ButtonItem(string name, string text) : base(name, text) { }

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value) return;
                _checked = value;
                if (value && !string.IsNullOrEmpty(OptionGroup)) UncheckGroup();
                RefreshViews();
                var h = CheckedChanged; if (h != null) h(this, EventArgs.Empty);
            }
        }
        public string OptionGroup { get; set; }
        internal bool AutoCheckOnClick { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public int ImagePaddingVertical { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public Size ImageFixedSize { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public bool FontBold { get { return _fontBold; } set { _fontBold = value; RefreshViews(); } }
        public Color ForeColor { get; set; }
        internal ImageList ImageListSource { get; set; }
        public bool Expanded { get { return _popup != null && _popup.Visible; } set { if (!value) ClosePopup(); } }
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }

        private void UncheckGroup()
        {
            IEnumerable<BaseItem> siblings = null;
            if (Parent != null) siblings = Parent.SubItems;
            else
            {
                var bar = Host as Bar; if (bar != null) siblings = bar.Items;
                var rb = Host as RibbonBar; if (rb != null) siblings = rb.Items;
            }
            if (siblings == null) return;
            foreach (var b in siblings.OfType<ButtonItem>())
                if (b != this && b.OptionGroup == OptionGroup && b.Checked) b.Checked = false;
        }

        /// <summary>Clicks the button: checks it in its option group, raises Click, runs its Command.</summary>
        public override void RaiseClick()
        {
            if (!string.IsNullOrEmpty(OptionGroup)) Checked = true;
            else if (AutoCheckOnClick) Checked = !Checked;
            base.RaiseClick();
            if (Command != null) Command.Execute(this);
        }

        internal override ToolStripItem CreateView(bool inMenu, bool large)
        {
            ToolStripItem v;
            bool popup = HasSubItems && ShowSubItems;
            if (inMenu) v = new ToolStripMenuItem();
            else if (popup) v = new ToolStripDropDownButton();
            else v = new ToolStripButton();
            var dd = v as ToolStripDropDownItem;
            if (dd != null && popup) ItemViews.FillDropDown(this, dd.DropDownItems);
            Attach(v, large || ImagePosition == eImagePosition.Top);
            return v;
        }

        internal override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            var mi = v as ToolStripMenuItem; if (mi != null) mi.Checked = _checked;
            var b = v as ToolStripButton; if (b != null) b.Checked = _checked;
            if (v.Font != null && v.Font.Bold != _fontBold) v.Font = new Font(v.Font, _fontBold ? FontStyle.Bold : FontStyle.Regular);
            if (ImagePosition == eImagePosition.Top) v.TextImageRelation = TextImageRelation.ImageAboveText;
        }

        /// <summary>Shows the sub items as a popup menu at the screen point.</summary>
        public void PopupMenu(int x, int y) { PopupMenu(new Point(x, y)); }
        public void PopupMenu(Point p)
        {
            ClosePopup();
            _popup = ItemViews.ShowPopup(this, p);
        }
        public void Popup(int x, int y) { PopupMenu(x, y); }
        public void Popup(Point p) { PopupMenu(p); }
        public void ClosePopup()
        {
            var p = _popup; _popup = null;
            if (p != null && !p.IsDisposed && p.Visible) p.Close();
        }
        protected override void Dispose(bool disposing) { if (disposing) ClosePopup(); base.Dispose(disposing); }
    }

    /// <summary>The application ("File") button of a ribbon.</summary>
    public class ApplicationButton : ButtonItem
    {
        public ApplicationButton() { AutoExpandOnClick = true; }
    }

    /// <summary>The Office 2007 start button of a ribbon: shows its sub items as the File menu.</summary>
    public class Office2007StartButton : ApplicationButton
    {
        internal override ToolStripItem CreateView(bool inMenu, bool large)
        {
            var v = new ToolStripDropDownButton();
            ItemViews.FillDropDown(this, v.DropDownItems);
            Attach(v, false);
            v.ShowDropDownArrow = false;
            v.DisplayStyle = ToolStripItemDisplayStyle.Text;
            return v;
        }
    }

    /// <summary>The quick-access-toolbar customise button.</summary>
    public class QatCustomizeItem : BaseItem
    {
        internal override ToolStripItem CreateView(bool inMenu, bool large) { return null; }
    }

    /// <summary>A text label item.</summary>
    public class LabelItem : BaseItem
    {
        public LabelItem() { }
        public LabelItem(string name) : base(name) { }
        public LabelItem(string name, string text) : base(name, text) { }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public eBorderSide BorderSide { get; set; }
        public Color BorderColor { get; set; }
        public bool WordWrap { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        internal override ToolStripItem CreateView(bool inMenu, bool large)
        {
            var v = new ToolStripLabel();
            Attach(v, false);
            return v;
        }
        internal override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            if (!ForeColor.IsEmpty) v.ForeColor = ForeColor;
        }
    }

    /// <summary>A text box hosted in a bar.</summary>
    public class TextBoxItem : BaseItem
    {
        private string _text = "";
        public TextBoxItem() { }
        public TextBoxItem(string name) : base(name) { }
        public TextBoxItem(string name, string text) : base(name) { _text = text ?? ""; }
        internal event EventHandler InputTextChanged;
        public event KeyEventHandler KeyDown;
        public int TextBoxWidth { get; set; } = 64;
        public HorizontalAlignment TextAlign { get; set; }
        public Color WatermarkColor { get; set; }
        public string WatermarkText { get; set; }
        public int MaxLength { get; set; }
        public string Caption { get; set; }
        public override string Text
        {
            get
            {
                foreach (var v in Views.OfType<ToolStripTextBox>()) return v.Text;
                return _text;
            }
            set { _text = value ?? ""; foreach (var v in Views.OfType<ToolStripTextBox>()) v.Text = _text; }
        }
        /// <summary>The text box of the live view (null when the item is not shown).</summary>
        public TextBox TextBox { get { var v = Views.OfType<ToolStripTextBox>().FirstOrDefault(); return v == null ? null : v.TextBox; } }
        internal override ToolStripItem CreateView(bool inMenu, bool large)
        {
            var v = new ToolStripTextBox();
            v.Text = _text;
            v.TextChanged += (s, e) => { _text = ((ToolStripTextBox)s).Text; var h = InputTextChanged; if (h != null) h(this, EventArgs.Empty); };
            v.KeyDown += (s, e) => { var h = KeyDown; if (h != null) h(this, e); };
            Attach(v, false);
            return v;
        }
        internal override void ApplyTo(ToolStripItem v)
        {
            var t = v as ToolStripTextBox;
            v.Name = Name; v.Enabled = Enabled; v.Visible = Visible; v.ToolTipText = Tooltip;
            if (t != null) { t.Width = TextBoxWidth; t.TextBoxTextAlign = TextAlign; if (MaxLength > 0) t.MaxLength = MaxLength; }
        }
    }

    /// <summary>A combo box hosted in a bar.</summary>
    public class ComboBoxItem : BaseItem
    {
        private readonly ComboBox _combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public ComboBoxItem() { _combo.SelectedIndexChanged += (s, e) => { var h = SelectedIndexChanged; if (h != null) h(this, e); }; }
        public ComboBoxItem(string name) : this() { Name = name; }
        public ComboBoxItem(string name, string text) : this() { Name = name; Text = text; }
        public event EventHandler SelectedIndexChanged;
        public ComboBox.ObjectCollection Items { get { return _combo.Items; } }
        public int SelectedIndex { get { return _combo.SelectedIndex; } set { _combo.SelectedIndex = value; } }
        public object SelectedItem { get { return _combo.SelectedItem; } set { _combo.SelectedItem = value; } }
        public ComboBoxStyle DropDownStyle { get { return _combo.DropDownStyle; } set { _combo.DropDownStyle = value; } }
        public int DropDownHeight { get { return _combo.DropDownHeight; } set { if (value > 0) _combo.DropDownHeight = value; } }
        public int ItemHeight { get { return _combo.ItemHeight; } set { if (value > 0) _combo.ItemHeight = value; } }
        public string Caption { get; set; }
        public ComboBox ComboBoxEx { get { return _combo; } }
        private ToolStripControlHost _host;
        internal override bool KeepsView { get { return true; } }
        internal override ToolStripItem CreateView(bool inMenu, bool large)
        {
            // One view, hosting the item's own combo box, so Items/SelectedIndex are the view's.
            if (_host == null || _host.IsDisposed) { _host = new ToolStripControlHost(_combo); Attach(_host, false); }
            else ApplyTo(_host);
            return _host;
        }
        internal override void ApplyTo(ToolStripItem v)
        {
            v.Name = Name; v.Enabled = Enabled; v.Visible = Visible; v.ToolTipText = Tooltip;
        }
    }

    /// <summary>A slider (track bar) hosted in a bar.</summary>
    public class SliderItem : BaseItem
    {
        private int _value, _min, _max = 100, _step = 1;
        public event EventHandler ValueChanged;
        public SliderItem() { }
        public SliderItem(string name) : base(name) { }
        public int Value
        {
            get { return _value; }
            set
            {
                value = Math.Max(_min, Math.Min(_max, value));
                if (_value == value) return;
                _value = value;
                foreach (var t in Views.OfType<ToolStripControlHost>().Select(h => h.Control).OfType<TrackBar>()) if (t.Value != value) t.Value = value;
                var h2 = ValueChanged; if (h2 != null) h2(this, EventArgs.Empty);
            }
        }
        public int Minimum { get { return _min; } set { _min = value; RefreshViews(); } }
        public int Maximum { get { return _max; } set { _max = value; RefreshViews(); } }
        public int Step { get { return _step; } set { _step = value; } }
        public int Width { get; set; } = 136;
        public int LabelWidth { get; set; } = 38;
        internal override ToolStripItem CreateView(bool inMenu, bool large)
        {
            var tb = new TrackBar { AutoSize = false, Height = 22, TickStyle = TickStyle.None, Minimum = _min, Maximum = _max, Value = _value };
            tb.ValueChanged += (s, e) => Value = ((TrackBar)s).Value;
            var v = new ToolStripControlHost(tb);
            Attach(v, false);
            return v;
        }
        internal override void ApplyTo(ToolStripItem v)
        {
            v.Name = Name; v.Enabled = Enabled; v.Visible = Visible; v.ToolTipText = string.IsNullOrEmpty(Tooltip) ? Markup.Strip(Text) : Tooltip;
            var tb = ((ToolStripControlHost)v).Control as TrackBar;
            if (tb != null) { tb.Minimum = _min; tb.Maximum = _max; tb.Value = Math.Max(_min, Math.Min(_max, _value)); tb.Width = Math.Max(40, Width - LabelWidth); }
        }
    }

    /// <summary>An on/off switch in a bar: a check button.</summary>
    public class SwitchButtonItem : BaseItem
    {
        private bool _value;
        public event EventHandler ValueChanged;
        public SwitchButtonItem() { }
        public SwitchButtonItem(string name) : base(name) { }
        public bool Value
        {
            get { return _value; }
            set { if (_value == value) return; _value = value; RefreshViews(); var h = ValueChanged; if (h != null) h(this, EventArgs.Empty); }
        }
        internal string OnText { get; set; } = "ON";
        internal string OffText { get; set; } = "OFF";
        internal override ToolStripItem CreateView(bool inMenu, bool large)
        {
            ToolStripItem v = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            Attach(v, false);
            return v;
        }
        internal override void OnViewClick() { Value = !Value; RaiseClick(); }
        internal override void ApplyTo(ToolStripItem v)
        {
            base.ApplyTo(v);
            v.Text = Markup.Strip(Text) + ": " + (_value ? OnText : OffText);
            var b = v as ToolStripButton; if (b != null) b.Checked = _value;
            var m = v as ToolStripMenuItem; if (m != null) m.Checked = _value;
        }
    }

    /// <summary>A button that picks a colour.</summary>
    public class ColorPickerDropDown : ButtonItem
    {
        private Color _selected = Color.Empty;
        public ColorPickerDropDown() { }
        public ColorPickerDropDown(string name) : base(name) { }
        public ColorPickerDropDown(string name, string text) : base(name, text) { }
        public Color SelectedColor
        {
            get { return _selected; }
            set { _selected = value; }
        }
        internal override ToolStripItem CreateView(bool inMenu, bool large)
        {
            ToolStripItem v = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            Attach(v, large);
            return v;
        }
        internal override void OnViewClick()
        {
            using (var d = new ColorDialog { Color = _selected.IsEmpty ? Color.Black : _selected, FullOpen = true })
            {
                if (d.ShowDialog() == DialogResult.OK) SelectedColor = d.Color;
            }
            base.OnViewClick();
        }
    }

    /// <summary>Groups items; in bars and menus its sub items are shown in line.</summary>
    public class ItemContainer : BaseItem
    {
        public ItemContainer() { }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public string TitleText { get; set; }
        public eOrientation LayoutOrientation { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public int ItemSpacing { get; set; }
        public Size MinimumSize { get; set; }
    }

    /// <summary>A tab of a dock window bar: shows its Control when selected.</summary>
    public class DockContainerItem : BaseItem
    {
        private Control _control;
        public DockContainerItem() { }
        public DockContainerItem(string name) : base(name) { }
        public DockContainerItem(string name, string text) : base(name, text) { }
        public Control Control
        {
            get { return _control; }
            set { _control = value; StructureChanged(); }
        }
        public Size MinimumSize { get; set; }
        /// <summary>Whether the item is its bar's selected tab; setting it selects the tab.</summary>
        public bool Selected
        {
            get { var b = Host as Bar; return b != null && b.SelectedDockContainerItem == this; }
            set { var b = Host as Bar; if (value && b != null) b.SelectedDockContainerItem = this; }
        }
        internal override ToolStripItem CreateView(bool inMenu, bool large) { return null; }
        internal override void ApplyTo(ToolStripItem v)
        {
            // The tab button of a dock window bar.
            v.Text = Markup.Strip(Text);
            v.Image = ResolveImage();
            v.Enabled = Enabled;
            v.ToolTipText = Tooltip;
        }
    }

    /// <summary>A tab of a ribbon: selecting it shows its RibbonPanel.</summary>
    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel _panel;
        public RibbonTabItem() { }
        public RibbonTabItem(string name) : base(name) { }
        public RibbonPanel Panel
        {
            get { return _panel; }
            set { _panel = value; if (_panel != null) _panel.RibbonTabItem = this; }
        }
        public void Select() { Checked = true; }
        internal RibbonControl Ribbon { get { return Host as RibbonControl; } }
        public override void RaiseClick() { Checked = true; base.RaiseClick(); }
    }

    /// <summary>An item of a crumb bar (a level of the path, with its children as SubItems).</summary>
    public class CrumbBarItem : ButtonItem
    {
        public CrumbBarItem() { }
        public CrumbBarItem(string name) : base(name) { }
        public CrumbBarItem(string name, string text) : base(name, text) { }
    }
}
