// Stand-in for the DevComponents control suite (DotNetBar Controls / Editors): the stand-alone
// controls, each the nearest WinForms control doing the real work (ButtonX a Button, TextBoxX a
// TextBox, ComboBoxEx a ComboBox, DataGridViewX a DataGridView, ...), plus the tab control, the
// wizard and the Editors (IntegerInput, DoubleInput, DateTimeInput). Text markup in labels and
// buttons is shown as plain text; look-and-feel properties are plain properties.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A push button.</summary>
    [ToolboxItem(true)]
    public class ButtonX : Button
    {
        public ButtonX() { }
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public bool Checked { get; set; }
        public string Tooltip { get; set; }
        public string OptionGroup { get; set; }
        public SubItemsCollection SubItems { get { return _popupOwner.SubItems; } }
        private readonly ButtonItem _popupOwner = new ButtonItem();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (_popupOwner.HasSubItems) _popupOwner.PopupMenu(PointToScreen(new Point(0, Height)));
        }
    }

    /// <summary>A label; text markup is shown as plain text.</summary>
    [ToolboxItem(true)]
    public class LabelX : Label
    {
        private string _markup = "";
        private StringAlignment _lineAlignment = StringAlignment.Center, _alignment = StringAlignment.Near;
        public LabelX()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackgroundStyle.StyleChanged += (s, e) => Invalidate();
        }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public StringAlignment TextLineAlignment { get { return _lineAlignment; } set { _lineAlignment = value; Invalidate(); } }
        public StringAlignment TextAlignment { get { return _alignment; } set { _alignment = value; Invalidate(); } }
        public bool WordWrap { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public bool AntiAlias { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public override string Text
        {
            get { return _markup; }
            set { _markup = value ?? ""; base.Text = Markup.Strip(_markup); Invalidate(); }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            var r = ClientRectangle;
            var bc = BackgroundStyle.GetBackColor();
            if (!bc.IsEmpty) using (var b = new SolidBrush(bc)) e.Graphics.FillRectangle(b, r);
            if (BackgroundStyle.HasBorder)
                using (var p = new Pen(BackgroundStyle.BorderColor.IsEmpty ? SystemColors.ControlDark : BackgroundStyle.BorderColor))
                {
                    if (BackgroundStyle.BorderTop != eStyleBorderType.None || BackgroundStyle.Border != eStyleBorderType.None) e.Graphics.DrawLine(p, 0, 0, r.Width - 1, 0);
                    if (BackgroundStyle.BorderBottom != eStyleBorderType.None || BackgroundStyle.Border != eStyleBorderType.None) e.Graphics.DrawLine(p, 0, r.Height - 1, r.Width - 1, r.Height - 1);
                    if (BackgroundStyle.BorderLeft != eStyleBorderType.None || BackgroundStyle.Border != eStyleBorderType.None) e.Graphics.DrawLine(p, 0, 0, 0, r.Height - 1);
                    if (BackgroundStyle.BorderRight != eStyleBorderType.None || BackgroundStyle.Border != eStyleBorderType.None) e.Graphics.DrawLine(p, r.Width - 1, 0, r.Width - 1, r.Height - 1);
                }
            r = new Rectangle(r.X + PaddingLeft + 1, r.Y + PaddingTop, r.Width - PaddingLeft - PaddingRight - 2, r.Height - PaddingTop - PaddingBottom);
            int imgW = 0;
            if (Image != null) { e.Graphics.DrawImage(Image, r.X, r.Y + (r.Height - Image.Height) / 2, Image.Width, Image.Height); imgW = Image.Width + 2; }
            r.X += imgW; r.Width -= imgW;
            var tc = BackgroundStyle.GetTextColor(); if (tc.IsEmpty) tc = Enabled ? ForeColor : SystemColors.GrayText;
            using (var sf = new StringFormat { Alignment = _alignment, LineAlignment = _lineAlignment, Trimming = StringTrimming.EllipsisCharacter })
            using (var b = new SolidBrush(tc))
            {
                if (!WordWrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
                if (!UseMnemonic) sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
                else sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                e.Graphics.DrawString(base.Text, Font, b, r, sf);
            }
        }
    }

    /// <summary>A tab item of the DotNetBar TabControl (its panel is AttachedControl).</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TabItem : Component
    {
        private string _text = "";
        private bool _visible = true;
        private Image _image;
        private Control _attached;
        public TabItem() { }
        public TabItem(IContainer container) { if (container != null) container.Add(this); }
        public event EventHandler Click;
        public string Name { get; set; } = "";
        public string Text { get { return _text; } set { _text = value ?? ""; Changed(); } }
        public Image Image { get { return _image; } set { _image = value; Changed(); } }
        public int ImageIndex { get; set; } = -1;
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }
        public object Tag { get; set; }
        public string Tooltip { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Control AttachedControl
        {
            get { return _attached; }
            set { _attached = value; var p = value as TabControlPanel; if (p != null && p.TabItem != this) p.TabItem = this; Changed(); }
        }
        [Browsable(false)] public TabControl Parent { get; internal set; }
        internal void RaiseClick() { var h = Click; if (h != null) h(this, EventArgs.Empty); }
        private void Changed() { if (Parent != null) Parent.RefreshTabs(); }
        public override string ToString() { return Markup.Strip(_text); }
    }

    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabControl _owner;
        internal TabsCollection(TabControl owner) { _owner = owner; }
        public void AddRange(TabItem[] tabs) { foreach (var t in tabs) Add(t); }
        protected override void InsertItem(int index, TabItem item) { base.InsertItem(index, item); item.Parent = _owner; _owner.RefreshTabs(); }
        protected override void RemoveItem(int index) { this[index].Parent = null; base.RemoveItem(index); _owner.RefreshTabs(); }
        protected override void ClearItems() { foreach (var t in this) t.Parent = null; base.ClearItems(); _owner.RefreshTabs(); }
        public TabItem this[string name] { get { return this.FirstOrDefault(t => t.Name == name); } }
    }

    /// <summary>A tab control: a tab strip over the selected tab's panel.</summary>
    [ToolboxItem(true)]
    public class TabControl : Control, ISupportInitialize
    {
        private readonly TabsCollection _tabs;
        private readonly ToolStrip _strip;
        private TabItem _selected;
        private Font _selectedFont;

        public TabControl()
        {
            _tabs = new TabsCollection(this);
            _strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = false, RenderMode = ToolStripRenderMode.System };
            Controls.Add(_strip);
        }

        public event EventHandler SelectedTabChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabsCollection Tabs { get { return _tabs; } }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool CloseButtonVisible { get; set; }
        public ImageList ImageList { get; set; }
        public Font SelectedTabFont { get { return _selectedFont; } set { _selectedFont = value; RefreshTabs(); } }
        public TabItem SelectedTab
        {
            get { return _selected; }
            set
            {
                if (value == _selected) return;
                _selected = value;
                RefreshTabs();
                var h2 = SelectedTabChanged; if (h2 != null) h2(this, EventArgs.Empty);
            }
        }
        public int SelectedTabIndex
        {
            get { return _selected == null ? -1 : _tabs.IndexOf(_selected); }
            set { if (value >= 0 && value < _tabs.Count) SelectedTab = _tabs[value]; }
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { RefreshTabs(); }

        internal void RefreshTabs()
        {
            if (_selected != null && (!_tabs.Contains(_selected) || !_selected.Visible)) _selected = null;
            if (_selected == null) _selected = _tabs.FirstOrDefault(t => t.Visible);
            foreach (var v in _strip.Items.Cast<ToolStripItem>().ToList()) v.Dispose();
            _strip.Items.Clear();
            foreach (var t in _tabs)
            {
                if (!t.Visible) continue;
                var tab = t;
                var b = new ToolStripButton(Markup.Strip(t.Text), t.Image) { Checked = t == _selected, Tag = t, DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
                if (t == _selected && _selectedFont != null) b.Font = _selectedFont;
                b.Click += (s, e) => { SelectedTab = tab; tab.RaiseClick(); };
                _strip.Items.Add(b);
            }
            foreach (var t in _tabs)
            {
                var c = t.AttachedControl;
                if (c == null) continue;
                if (c.Parent == null) Controls.Add(c);
                c.Visible = t == _selected;
            }
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == _strip) return;
            var owner = _tabs.FirstOrDefault(t => t.AttachedControl == e.Control);
            e.Control.Visible = owner != null && owner == _selected;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // The base layout first: it would dock the designer's Fill panels over the tab strip.
            base.OnLayout(levent);
            var r = ClientRectangle;
            int h = Math.Max(25, _strip.GetPreferredSize(Size.Empty).Height);
            _strip.Bounds = new Rectangle(0, 0, r.Width, h);
            foreach (Control c in Controls)
                if (c != _strip && c.Visible) c.Bounds = new Rectangle(0, h, r.Width, Math.Max(0, r.Height - h));
        }
    }

    /// <summary>The panel of a tab.</summary>
    [ToolboxItem(false)]
    public class TabControlPanel : PanelEx
    {
        private TabItem _tab;
        public TabItem TabItem
        {
            get { return _tab; }
            set { _tab = value; if (value != null && value.AttachedControl != this) value.AttachedControl = this; }
        }
    }

    /// <summary>A wizard: a page area with Back / Next / Finish / Cancel buttons.</summary>
    [ToolboxItem(true)]
    public class Wizard : UserControl
    {
        private readonly WizardPageCollection _pages;
        private readonly Panel _header;
        private readonly Label _title, _description;
        private readonly FlowLayoutPanel _buttons;
        private readonly Button _back, _next, _finish, _cancel, _help;
        private readonly Stack<WizardPage> _history = new Stack<WizardPage>();
        private WizardPage _selected;

        public Wizard()
        {
            _pages = new WizardPageCollection(this);
            _header = new Panel { Dock = DockStyle.Top, Height = 60, BackColor = SystemColors.Window };
            _title = new Label { Location = new Point(10, 8), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            _description = new Label { Location = new Point(20, 30), AutoSize = true };
            _header.Controls.Add(_title); _header.Controls.Add(_description);
            _buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            _help = new Button { Text = "Help", Visible = false };
            _cancel = new Button { Text = "Cancel" };
            _finish = new Button { Text = "Finish" };
            _next = new Button { Text = "Next >" };
            _back = new Button { Text = "< Back" };
            _buttons.Controls.AddRange(new Control[] { _help, _cancel, _finish, _next, _back });
            _back.Click += (s, e) => NavigateBack();
            _next.Click += (s, e) => NavigateNext();
            _finish.Click += (s, e) => { var a = new CancelEventArgs(); var h = FinishButtonClick; if (h != null) h(this, a); };
            _cancel.Click += (s, e) => { var a = new CancelEventArgs(); var h = CancelButtonClick; if (h != null) h(this, a); };
            Controls.Add(_header);
            Controls.Add(_buttons);
        }

        public event WizardCancelPageChangeEventHandler WizardPageChanging;
        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WizardPageCollection WizardPages { get { return _pages; } }
        public string FinishButtonText { get { return _finish.Text; } set { _finish.Text = value; } }
        public string CancelButtonText { get { return _cancel.Text; } set { _cancel.Text = value; } }
        public bool HelpButtonVisible { get { return _help.Visible; } set { _help.Visible = value; } }
        public int FinishButtonTabIndex { get; set; }
        internal bool FinishButtonAlwaysVisible { get; set; } = true;
        public ElementStyle HeaderStyle { get; } = new ElementStyle();
        public eWizardStyle ButtonStyle { get; set; }
        public string LicenseKey { get; set; }

        public WizardPage SelectedPage
        {
            get { return _selected; }
            set { if (value != null && value != _selected) ChangePage(value, eWizardPageChangeSource.Code); }
        }
        internal int SelectedPageIndex
        {
            get { return _selected == null ? -1 : _pages.IndexOf(_selected); }
            set { if (value >= 0 && value < _pages.Count) SelectedPage = _pages[value]; }
        }

        public void NavigateNext()
        {
            int i = SelectedPageIndex;
            var next = _pages.Skip(i + 1).FirstOrDefault();
            if (next != null) ChangePage(next, eWizardPageChangeSource.NextButton);
        }

        internal void NavigateBack()
        {
            WizardPage back = _history.Count > 0 ? _history.Peek() : _pages.Take(Math.Max(0, SelectedPageIndex)).LastOrDefault();
            if (back != null && ChangePage(back, eWizardPageChangeSource.BackButton) && _history.Count > 0 && _history.Peek() == back) _history.Pop();
        }

        private bool ChangePage(WizardPage newPage, eWizardPageChangeSource source)
        {
            var old = _selected;
            var args = new WizardCancelPageChangeEventArgs(newPage, old, source);
            var h = WizardPageChanging; if (h != null) h(this, args);
            if (args.Cancel || args.NewPage == null) return false;
            newPage = args.NewPage;
            if (source == eWizardPageChangeSource.NextButton && old != null) _history.Push(old);
            _selected = newPage;
            ShowSelected();
            return true;
        }

        internal void ShowSelected()
        {
            if (_selected == null || !_pages.Contains(_selected)) _selected = _pages.FirstOrDefault();
            foreach (var p in _pages)
            {
                if (p.Parent != this) Controls.Add(p);
                p.Dock = DockStyle.Fill;
                p.Visible = p == _selected;
                if (p == _selected) p.BringToFront();
            }
            UpdateButtons();
        }

        internal void UpdateButtons()
        {
            var p = _selected;
            if (p == null) return;
            _header.Visible = !p.InteriorPage ? false : true;
            _title.Text = p.PageTitle;
            _description.Text = p.PageDescription;
            int i = _pages.IndexOf(p);
            bool hasNext = _pages.Skip(i + 1).Any();
            bool hasBack = _history.Count > 0 || i > 0;
            _back.Enabled = State(p.BackButtonEnabled, hasBack);
            _next.Enabled = State(p.NextButtonEnabled, hasNext);
            _finish.Enabled = State(p.FinishButtonEnabled, !hasNext);
            _cancel.Enabled = State(p.CancelButtonEnabled, true);
            _back.Visible = p.BackButtonVisible != eWizardButtonState.False;
            _next.Visible = p.NextButtonVisible != eWizardButtonState.False;
            _finish.Visible = p.FinishButtonVisible != eWizardButtonState.False && (FinishButtonAlwaysVisible || !hasNext);
            _cancel.Visible = p.CancelButtonVisible != eWizardButtonState.False;
        }

        private static bool State(eWizardButtonState s, bool auto) { return s == eWizardButtonState.Auto ? auto : s == eWizardButtonState.True; }

        protected override void OnLoad(EventArgs e) { base.OnLoad(e); ShowSelected(); }
    }

    public class WizardPageCollection : Collection<WizardPage>
    {
        private readonly Wizard _owner;
        internal WizardPageCollection(Wizard owner) { _owner = owner; }
        public void AddRange(WizardPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            item.Wizard = _owner;
            if (item.Parent != _owner) _owner.Controls.Add(item);
            _owner.ShowSelected();
        }
        protected override void RemoveItem(int index) { var p = this[index]; base.RemoveItem(index); _owner.Controls.Remove(p); _owner.ShowSelected(); }
    }

    /// <summary>A page of a wizard.</summary>
    [ToolboxItem(false)]
    public class WizardPage : Panel
    {
        private eWizardButtonState _back, _next, _finish, _cancel;
        public WizardPage() { InteriorPage = true; }
        public string PageTitle { get; set; } = "";
        public string PageDescription { get; set; } = "";
        public bool InteriorPage { get; set; }
        public bool AntiAlias { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        internal eWizardButtonState BackButtonEnabled { get { return _back; } set { _back = value; Refresh2(); } }
        public eWizardButtonState NextButtonEnabled { get { return _next; } set { _next = value; Refresh2(); } }
        public eWizardButtonState FinishButtonEnabled { get { return _finish; } set { _finish = value; Refresh2(); } }
        internal eWizardButtonState CancelButtonEnabled { get { return _cancel; } set { _cancel = value; Refresh2(); } }
        internal eWizardButtonState BackButtonVisible { get; set; }
        internal eWizardButtonState NextButtonVisible { get; set; }
        internal eWizardButtonState FinishButtonVisible { get; set; }
        internal eWizardButtonState CancelButtonVisible { get; set; }
        public eWizardButtonState HelpButtonVisible { get; set; }
        [Browsable(false)] public Wizard Wizard { get; internal set; }
        private void Refresh2() { if (Wizard != null && Wizard.SelectedPage == this) Wizard.UpdateButtons(); }
    }

    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);
    public class WizardCancelPageChangeEventArgs : EventArgs
    {
        public WizardCancelPageChangeEventArgs(WizardPage newPage, WizardPage oldPage, eWizardPageChangeSource source) { NewPage = newPage; OldPage = oldPage; PageChangeSource = source; }
        public WizardPage NewPage { get; set; }
        public WizardPage OldPage { get; private set; }
        public eWizardPageChangeSource PageChangeSource { get; private set; }
        public bool Cancel { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    using AT = global::DevComponents.AdvTree;

    /// <summary>Settings of a button shown inside an input control (clear, drop-down, custom).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class InputButtonSettings
    {
        private bool _visible, _enabled = true;
        private string _text = "";
        internal event EventHandler Changed;
        public InputButtonSettings() { }
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }
        public string Text { get { return _text; } set { _text = value ?? ""; OnChanged(); } }
        public Image Image { get; set; }
        public string Tooltip { get; set; }
        public bool Checked { get; set; }
        public Control ItemReference { get; internal set; }
        private void OnChanged() { var h = Changed; if (h != null) h(this, EventArgs.Empty); }
    }

    /// <summary>Small buttons (from InputButtonSettings) shown over the right end of an input control.
    /// They are siblings of the control (placed in its parent), kept at its right edge.</summary>
    internal sealed class InputButtons
    {
        private readonly Control _owner;
        private readonly List<KeyValuePair<InputButtonSettings, Button>> _buttons = new List<KeyValuePair<InputButtonSettings, Button>>();
        public InputButtons(Control owner)
        {
            _owner = owner;
            _owner.ParentChanged += (s, e) => Place();
            _owner.LocationChanged += (s, e) => Place();
            _owner.SizeChanged += (s, e) => Place();
            _owner.VisibleChanged += (s, e) => Place();
            _owner.EnabledChanged += (s, e) => Place();
            _owner.Disposed += (s, e) => { foreach (var kv in _buttons) kv.Value.Dispose(); };
        }
        public InputButtonSettings Add(string defaultText, EventHandler onClick)
        {
            var s = new InputButtonSettings();
            var b = new Button { Text = defaultText, Width = 20, Visible = false, FlatStyle = FlatStyle.Flat, TabStop = false, Cursor = Cursors.Default, Padding = Padding.Empty, Margin = Padding.Empty };
            b.FlatAppearance.BorderSize = 0;
            b.Click += onClick;
            s.ItemReference = b;
            s.Changed += (x, e) =>
            {
                if (!string.IsNullOrEmpty(s.Text)) b.Text = s.Text;
                b.Image = s.Image;
                if (s.Image != null) b.Text = "";
                Place();
            };
            _buttons.Add(new KeyValuePair<InputButtonSettings, Button>(s, b));
            return s;
        }
        private void Place()
        {
            var parent = _owner.Parent;
            int right = _owner.Right - 2, top = _owner.Top + 2;
            // A layout panel would move the buttons: then they go inside the control itself.
            if (parent is FlowLayoutPanel || parent is TableLayoutPanel) { parent = _owner; right = _owner.ClientSize.Width - 1; top = 1; }
            foreach (var kv in _buttons)
            {
                var s = kv.Key; var b = kv.Value;
                bool show = s.Visible && _owner.Visible && parent != null;
                if (parent != null && b.Parent != parent) parent.Controls.Add(b);
                if (!show) { if (b.Visible) b.Visible = false; continue; }
                int h = Math.Max(10, _owner.Height - 4);
                b.Bounds = new Rectangle(right - b.Width, top, b.Width, h);
                b.Enabled = s.Enabled && _owner.Enabled;
                b.Visible = true;
                b.BringToFront();
                right -= b.Width;
            }
        }
    }

    /// <summary>A text box with watermark text and optional custom button.</summary>
    [ToolboxItem(true)]
    public class TextBoxX : TextBox
    {
        private readonly InputButtonSettings _custom, _clear;
        public TextBoxX()
        {
            var buttons = new InputButtons(this);
            _custom = buttons.Add("...", (s, e) => OnButtonCustomClick(e));
            _clear = buttons.Add("×", (s, e) => Text = "");
        }
        public event EventHandler ButtonCustomClick;
        protected virtual void OnButtonCustomClick(EventArgs e) { var h = ButtonCustomClick; if (h != null) h(this, e); }
        public ElementStyle Border { get; } = new ElementStyle();
        public InputButtonSettings ButtonCustom { get { return _custom; } }
        public InputButtonSettings ButtonClear { get { return _clear; } }
        public string WatermarkText { get; set; }
        public Color WatermarkColor { get; set; } = SystemColors.GrayText;
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A text box with a drop-down button that shows DropDownControl (if any).</summary>
    [ToolboxItem(true)]
    public class TextBoxDropDown : TextBoxX
    {
        private readonly InputButtonSettings _dropDown;
        private ToolStripDropDown _popup;
        public TextBoxDropDown()
        {
            _dropDown = new InputButtons(this).Add("▾", (s, e) => OnButtonDropDownClick(new CancelEventArgs()));
        }
        public InputButtonSettings ButtonDropDown { get { return _dropDown; } }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Control DropDownControl { get; set; }
        protected virtual void OnButtonDropDownClick(CancelEventArgs e)
        {
            if (e.Cancel || DropDownControl == null) return;
            ShowDropDown();
        }
        internal void ShowDropDown()
        {
            if (DropDownControl == null) return;
            CloseDropDown();
            _popup = new ToolStripDropDown { AutoClose = true };
            var host = new ToolStripControlHost(DropDownControl) { AutoSize = false, Size = DropDownControl.Size };
            _popup.Items.Add(host);
            _popup.Show(this, new Point(0, Height));
        }
        public void CloseDropDown() { if (_popup != null && _popup.Visible) _popup.Close(); }
    }

    /// <summary>A combo box (items may be DevComponents.Editors.ComboItem).</summary>
    [ToolboxItem(true)]
    public class ComboBoxEx : ComboBox
    {
        public ComboBoxEx() { }
        // DotNetBar's ComboBoxEx draws its own items when owner-drawn (the designers set
        // OwnerDrawFixed and handle no DrawItem); WinForms alone would leave them blank.
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
        // A drop-down list's text follows its selection: WinForms raises TextChanged then, Mono does not.
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (DropDownStyle == ComboBoxStyle.DropDownList)
                OnTextChanged(EventArgs.Empty);
        }
        public eDotNetBarStyle Style { get; set; }
        public string WatermarkText { get; set; }
        public Color WatermarkColor { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>A check box.</summary>
    [ToolboxItem(true)]
    public class CheckBoxX : CheckBox
    {
        public CheckBoxX() { }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A masked text box with optional clear/custom buttons.</summary>
    [ToolboxItem(true)]
    public class MaskedTextBoxAdv : MaskedTextBox
    {
        private readonly InputButtonSettings _clear, _custom, _dropDown;
        public MaskedTextBoxAdv()
        {
            var buttons = new InputButtons(this);
            _custom = buttons.Add("...", (s, e) => { var h = ButtonCustomClick; if (h != null) h(this, e); });
            _dropDown = buttons.Add("▾", (s, e) => { });
            _clear = buttons.Add("×", (s, e) => Text = "");
        }
        public event EventHandler ButtonCustomClick;
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonClear { get { return _clear; } }
        public InputButtonSettings ButtonCustom { get { return _custom; } }
        public InputButtonSettings ButtonDropDown { get { return _dropDown; } }
        public string WatermarkText { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A data grid view.</summary>
    [ToolboxItem(true)]
    public class DataGridViewX : DataGridView
    {
        public DataGridViewX() { }
        // Mono's DataGridView raises CellDoubleClick but never CellContentDoubleClick, which the
        // programs handle: a double-click on a cell raises both here. Mono holds the mouse capture
        // until the double-click is handled, so it is let go first for the dialogs opened from it.
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            Capture = false;
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                OnCellContentDoubleClick(e);
        }
        public bool HighlightSelectedColumnHeaders { get; set; } = true;
        public bool SelectAllSignVisible { get; set; } = true;
        public eDotNetBarStyle Style { get; set; }
        public object Value { get; set; }
    }

    /// <summary>A list view with a styled border.</summary>
    [ToolboxItem(true)]
    public class ListViewEx : ListView
    {
        public ListViewEx() { }
        public ElementStyle Border { get; } = new ElementStyle();
        public Font ColumnHeaderFont { get; set; }
    }

    /// <summary>A progress bar showing its text.</summary>
    [ToolboxItem(true)]
    public class ProgressBarX : ProgressBar
    {
        public ProgressBarX() { }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public eProgressBarItemColor ColorTable { get; set; }
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get { return base.Text; } set { base.Text = value; } }
    }

    public enum eProgressBarItemColor { Normal, Paused, Error }

    /// <summary>A message bar with an image and text (markup shown as plain text).</summary>
    [ToolboxItem(true)]
    public class WarningBox : Panel
    {
        private readonly PictureBox _picture;
        private readonly Label _label;
        private readonly Button _close, _options;
        private string _markup = "";
        public WarningBox()
        {
            _picture = new PictureBox { Dock = DockStyle.Left, Width = 28, SizeMode = PictureBoxSizeMode.CenterImage };
            _label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            _close = new Button { Dock = DockStyle.Right, Width = 24, Text = "×", FlatStyle = FlatStyle.Flat };
            _options = new Button { Dock = DockStyle.Right, Width = 70, Text = "Options", FlatStyle = FlatStyle.Flat };
            _close.Click += (s, e) => Visible = false;
            _label.Click += (s, e) => OnClick(e);
            Controls.Add(_label); Controls.Add(_options); Controls.Add(_close); Controls.Add(_picture);
        }
        public Image Image { get { return _picture.Image; } set { _picture.Image = value; } }
        public bool CloseButtonVisible { get { return _close.Visible; } set { _close.Visible = value; } }
        public bool OptionsButtonVisible { get { return _options.Visible; } set { _options.Visible = value; } }
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get { return _markup; } set { _markup = value ?? ""; base.Text = _markup; _label.Text = Markup.Strip(_markup); } }
    }

    /// <summary>A group box with a styled caption and background.</summary>
    [ToolboxItem(true)]
    public class GroupPanel : PanelEx
    {
        public GroupPanel()
        {
            Style.BackColorSchemePart = eColorSchemePart.None;
            Padding = new Padding(3, 20, 3, 3);
        }
        public new ElementStyle Style { get; } = new ElementStyle();
        public new ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public new ElementStyle StyleMouseDown { get; } = new ElementStyle();

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            var bc = Style.GetBackColor(); if (bc.IsEmpty) bc = BackColor;
            using (var b = new SolidBrush(bc)) e.Graphics.FillRectangle(b, ClientRectangle);
            var r = ClientRectangle; r.Y += 8; r.Height -= 9; r.Width -= 1;
            if (r.Width > 0 && r.Height > 0) using (var p = new Pen(SystemColors.ControlDark)) e.Graphics.DrawRectangle(p, r);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            var text = Markup.Strip(Text);
            if (string.IsNullOrEmpty(text)) return;
            var size = e.Graphics.MeasureString(text, Font);
            var bc = Style.GetBackColor(); if (bc.IsEmpty) bc = BackColor;
            using (var b = new SolidBrush(bc)) e.Graphics.FillRectangle(b, 8, 0, size.Width + 4, size.Height);
            var tc = Style.GetTextColor(); if (tc.IsEmpty) tc = ForeColor;
            using (var b = new SolidBrush(tc)) e.Graphics.DrawString(text, Font, b, 10, 0);
        }
    }

    /// <summary>A combo whose drop-down is an AdvTree; picking a node sets the text.</summary>
    [ToolboxItem(true)]
    public class ComboTree : Control
    {
        private readonly TextBox _text;
        private readonly InputButtonSettings _clear, _dropDown;
        private readonly AT.AdvTree _tree;
        private ToolStripDropDown _popup;
        private AT.Node _selected;

        public ComboTree()
        {
            _text = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
            var buttons = new InputButtons(_text);
            _dropDown = buttons.Add("▾", (s, e) => ShowDropDown());
            _clear = buttons.Add("×", (s, e) => SelectedNode = null);
            _text.TextChanged += (s, e) => OnTextChanged(e);
            _text.ReadOnly = true;
            _text.BackColor = SystemColors.Window;
            _text.Click += (s, e) => ShowDropDown();
            Controls.Add(_text);
            _tree = new AT.AdvTree { Size = new Size(300, 300) };
            _tree.NodeClick += (s, e) => { if (e.Node != null) { SelectedNode = e.Node; CloseDropDown(); } };
            Height = 22;
        }

        public event AT.AdvTreeNodeCancelEventHandler SelectionChanging;
        public event AT.AdvTreeNodeEventHandler SelectionChanged;
        public event EventHandler SelectedIndexChanged;

        public AT.AdvTree AdvTree { get { return _tree; } }
        public AT.NodeCollection Nodes { get { return _tree.Nodes; } }
        public ImageList ImageList { get { return _tree.ImageList; } set { _tree.ImageList = value; } }
        public InputButtonSettings ButtonClear { get { return _clear; } }
        public InputButtonSettings ButtonDropDown { get { return _dropDown; } }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public int DropDownHeight { get { return _tree.Height; } set { _tree.Height = value; } }
        public int DropDownWidth { get { return _tree.Width; } set { _tree.Width = value; } }
        public string LicenseKey { get; set; }
        public string WatermarkText { get; set; }
        internal bool IsPopupOpen { get { return _popup != null && _popup.Visible; } }
        public override string Text { get { return _text.Text; } set { _text.Text = value; } }
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; if (_text != null) _text.BackColor = value; } }

        public AT.Node SelectedNode
        {
            get { return _selected; }
            set
            {
                if (value == _selected) return;
                var args = new AT.AdvTreeNodeCancelEventArgs(AT.eTreeAction.Mouse, value);
                var h = SelectionChanging; if (h != null) h(this, args);
                if (args.Cancel) return;
                _selected = value;
                _text.Text = value == null ? "" : value.Text;
                var h2 = SelectionChanged; if (h2 != null) h2(this, new AT.AdvTreeNodeEventArgs(AT.eTreeAction.Mouse, value));
                var h3 = SelectedIndexChanged; if (h3 != null) h3(this, EventArgs.Empty);
            }
        }

        internal void ShowDropDown()
        {
            CloseDropDown();
            _popup = new ToolStripDropDown { AutoClose = true, Padding = Padding.Empty };
            var host = new ToolStripControlHost(_tree) { AutoSize = false, Size = new Size(Math.Max(Width, _tree.Width), _tree.Height), Margin = Padding.Empty, Padding = Padding.Empty };
            _popup.Items.Add(host);
            _popup.Closed += (s, e) =>
            {
                var p = (ToolStripDropDown)s;
                // Keep the tree: take it out of the host before the popup goes.
                p.Items.Clear();
            };
            _popup.Show(this, new Point(0, Height));
        }
        public void CloseDropDown() { if (_popup != null && _popup.Visible) _popup.Close(); }
        public bool DroppedDown { get { return IsPopupOpen; } set { if (value) ShowDropDown(); else CloseDropDown(); } }
        protected override Size DefaultSize { get { return new Size(150, 22); } }
    }
}

namespace DevComponents.Editors
{
    /// <summary>Format of a DateTimeInput. The values follow the suite's DateTimeTypes
    /// (SydeVel.Interface.PropertyEditorControls), which the code casts to this enum.</summary>
    public enum eDateTimePickerFormat { Custom = 0, Long = 1, Time = 2, Short = 3, ShortTime = 4, LongTime = 5 }

    /// <summary>An entry of a ComboBoxEx (shown by its Text).</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ComboItem : Component
    {
        public ComboItem() { }
        public ComboItem(string text) { Text = text; }
        public ComboItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; } = "";
        public object Value { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Color ForeColor { get; set; }
        public override string ToString() { return DevComponents.DotNetBar.Markup.Strip(Text); }
    }

    /// <summary>An integer editor (a NumericUpDown).</summary>
    [ToolboxItem(true)]
    public class IntegerInput : NumericUpDown
    {
        private bool _showUpDown = true;
        public IntegerInput() { Minimum = int.MinValue; Maximum = int.MaxValue; DecimalPlaces = 0; }
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public new int Value { get { return (int)base.Value; } set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public int MinValue { get { return (int)Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return (int)Maximum; } set { Maximum = value; } }
        public bool ShowUpDown { get { return _showUpDown; } set { _showUpDown = value; } }
        public string WatermarkText { get; set; }
        public bool IsEmpty { get { return string.IsNullOrEmpty(base.Text); } }
        public DevComponents.DotNetBar.Controls.InputButtonSettings ButtonClear { get; } = new DevComponents.DotNetBar.Controls.InputButtonSettings();
    }

    /// <summary>A floating-point editor (a NumericUpDown with decimals).</summary>
    [ToolboxItem(true)]
    public class DoubleInput : NumericUpDown
    {
        public DoubleInput() { Minimum = decimal.MinValue; Maximum = decimal.MaxValue; DecimalPlaces = 2; }
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public new double Value { get { return (double)base.Value; } set { base.Value = (decimal)value; } }
        public double MinValue { get { return (double)Minimum; } set { Minimum = (decimal)value; } }
        public double MaxValue { get { return (double)Maximum; } set { Maximum = (decimal)value; } }
        public bool ShowUpDown { get; set; } = true;
        public string WatermarkText { get; set; }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>A date/time editor (a DateTimePicker).</summary>
    [ToolboxItem(true)]
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        private DevComponents.Editors.eDateTimePickerFormat _format = DevComponents.Editors.eDateTimePickerFormat.Short;
        private string _customFormat;
        public DateTimeInput()
        {
            ButtonClear.Changed += (s, e) => { ShowCheckBox = ButtonClear.Visible; };
        }
        // The text follows the value: WinForms raises TextChanged then, Mono does not.
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            OnTextChanged(EventArgs.Empty);
        }
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DevComponents.DotNetBar.Controls.InputButtonSettings ButtonClear { get; } = new DevComponents.DotNetBar.Controls.InputButtonSettings();
        public DevComponents.DotNetBar.Controls.InputButtonSettings ButtonDropDown { get; } = new DevComponents.DotNetBar.Controls.InputButtonSettings();
        public MonthCalendarItem MonthCalendar { get; } = new MonthCalendarItem();
        public bool IsPopupCalendarOpen { get; set; }
        public string WatermarkText { get; set; }
        public bool IsEmpty { get { return ShowCheckBox && !Checked; } }
        public new DevComponents.Editors.eDateTimePickerFormat Format
        {
            get { return _format; }
            set { _format = value; ApplyFormat(); }
        }
        public new string CustomFormat
        {
            get { return _customFormat; }
            set { _customFormat = value; ApplyFormat(); }
        }
        private void ApplyFormat()
        {
            switch (_format)
            {
                case DevComponents.Editors.eDateTimePickerFormat.Long: base.Format = DateTimePickerFormat.Long; break;
                case DevComponents.Editors.eDateTimePickerFormat.Short: base.Format = DateTimePickerFormat.Short; break;
                case DevComponents.Editors.eDateTimePickerFormat.Time:
                case DevComponents.Editors.eDateTimePickerFormat.LongTime: base.Format = DateTimePickerFormat.Time; break;
                case DevComponents.Editors.eDateTimePickerFormat.ShortTime:
                    base.Format = DateTimePickerFormat.Custom; base.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern; break;
                default:
                    base.Format = DateTimePickerFormat.Custom; base.CustomFormat = string.IsNullOrEmpty(_customFormat) ? null : _customFormat; break;
            }
        }
    }

    /// <summary>Settings of the drop-down calendar (kept; the DateTimePicker shows its own).</summary>
    public class MonthCalendarItem
    {
        public DateTime[] AnnuallyMarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MonthlyMarkedDates { get; set; } = new DateTime[0];
        public DayOfWeek[] WeeklyMarkedDays { get; set; } = new DayOfWeek[0];
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DevComponents.DotNetBar.ElementStyle CommandsBackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DevComponents.DotNetBar.ElementStyle NavigationBackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public Size CalendarDimensions { get; set; } = new Size(1, 1);
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; }
    }
}
