// Stand-in for the DevComponents control suite (DotNetBar / AdvTree / Editors / TreeGX): the
// look-and-feel side. Enumerations, colour schemes, element and item styles, the style manager,
// tooltips. Styles are plain properties; the controls read the few that change what is drawn
// (background and text colours, borders).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { OfficeXP, Office2000, Office2003, VS2005, Office2007, Windows7, Office2010, StyleManagerControlled, Metro, VS2012, OfficeMobile2014, Office2016 }

    public enum eStyle
    {
        Office2007Blue, Office2007Silver, Office2007Black, Office2007VistaGlass,
        Office2010Silver, Office2010Blue, Office2010Black, Windows7Blue,
        VisualStudio2010Blue, Metro, VisualStudio2012Light, VisualStudio2012Dark, Office2013, Office2016, OfficeMobile2014
    }

    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched, Raised, Lowered, Inset }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eStyleTextTrimming { None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarStripeColor, BarCaptionBackground, BarCaptionBackground2,
        BarCaptionInactiveBackground, BarCaptionInactiveBackground2, BarCaptionInactiveText, BarCaptionText,
        BarFloatingBorder, BarPopupBackground, BarPopupBorder, ItemBackground, ItemBackground2,
        ItemCheckedBackground, ItemCheckedBackground2, ItemCheckedBorder, ItemCheckedText,
        ItemDisabledBackground, ItemDisabledText, ItemExpandedShadow, ItemExpandedBackground,
        ItemExpandedBackground2, ItemExpandedText, ItemHotBackground, ItemHotBackground2, ItemHotBorder,
        ItemHotText, ItemPressedBackground, ItemPressedBackground2, ItemPressedBorder, ItemPressedText,
        ItemSeparator, ItemSeparatorShade, ItemText, MenuBackground, MenuBackground2, MenuBarBackground,
        MenuBarBackground2, MenuBorder, ItemExpandedBorder, MenuSide, MenuSide2, MenuUnusedBackground,
        MenuUnusedSide, MenuUnusedSide2, ItemDesignTimeBorder, BarDockedBorder, DockSiteBackColor,
        DockSiteBackColor2, CustomizeBackground, CustomizeBackground2, CustomizeText, PanelBackground,
        PanelBackground2, PanelText, PanelBorder, ExplorerBarBackground, ExplorerBarBackground2
    }

    public enum eButtonColor { Orange, OrangeWithBackground, Blue, BlueWithBackground, Magenta, MagentaWithBackground, BlueOrb, Office2007WithBackground, Flat }
    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, DoubleLine, Sunken, Raised, Etched, Bump, RaisedInner }
    public enum eBarType { Toolbar, Menu, MenuBar, StatusBar, DockWindow }
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eGrabHandleStyle { None, Caption, CaptionDotted, CaptionTaskPane, Office2003, Office2003SingleDot, ResizeHandle, Single, StripeFlat, Stripe, Double, DoubleFlat }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eVerticalItemsAlignment { Top, Middle, Bottom }
    public enum eHotTrackingStyle { Default, None, Standard, Color, Image }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eItemAlignment { Near, Center, Far }
    public enum eLayoutType { Toolbar, TaskList, DockContainer }
    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }
    public enum eOrientation { Horizontal, Vertical }
    public enum ePropertyGridHelpType { None, HelpText, Panel, SuperTooltip }
    public enum eTabLayoutType { FitContainer, MultiLine, FixedWithNavigationBox, MultiLineFit, MultiLineWithNavigationBox }
    public enum eTabStripAlignment { Top, Bottom, Left, Right }
    public enum eTabStripStyle { Flat, Office2003, OneNote, VS2005, VS2005Document, VS2005Dock, RoundHeader, SimulatedTheme, Office2007Document, Office2007Dock, RibbonDocument, Metro, Themed }
    public enum eTooltipColor { Default, Blue, Yellow, Green, Red, Magenta, BlackGray, Gray, Teal, Orange, Tan, Lemon, Silver, System, Office2003 }
    public enum eWizardButtonState { Auto, True, False }
    public enum eWizardPageChangeSource { BackButton, NextButton, Code }
    public enum eCrumbBarStyle { Office2007, Vista, Flat }
    public enum eWizardStyle { Default, Office2007 }

    public enum eShortcut
    {
        None = 0,
        Ins = Keys.Insert, Del = Keys.Delete, F1 = Keys.F1, F2 = Keys.F2, F3 = Keys.F3, F4 = Keys.F4, F5 = Keys.F5,
        F6 = Keys.F6, F7 = Keys.F7, F8 = Keys.F8, F9 = Keys.F9, F10 = Keys.F10, F11 = Keys.F11, F12 = Keys.F12,
        CtrlA = Keys.Control | Keys.A, CtrlC = Keys.Control | Keys.C, CtrlF = Keys.Control | Keys.F,
        CtrlN = Keys.Control | Keys.N, CtrlO = Keys.Control | Keys.O, CtrlP = Keys.Control | Keys.P,
        CtrlS = Keys.Control | Keys.S, CtrlV = Keys.Control | Keys.V, CtrlX = Keys.Control | Keys.X,
        CtrlY = Keys.Control | Keys.Y, CtrlZ = Keys.Control | Keys.Z
    }

    /// <summary>Maps a colour-scheme part to the system colour that stands for it here.</summary>
    internal static class ColorSchemeMap
    {
        public static Color Resolve(eColorSchemePart part)
        {
            switch (part)
            {
                case eColorSchemePart.None: return Color.Empty;
                case eColorSchemePart.PanelText:
                case eColorSchemePart.ItemText:
                case eColorSchemePart.BarCaptionText:
                case eColorSchemePart.CustomizeText:
                    return SystemColors.ControlText;
                case eColorSchemePart.PanelBorder:
                case eColorSchemePart.BarDockedBorder:
                case eColorSchemePart.MenuBorder:
                case eColorSchemePart.BarPopupBorder:
                    return SystemColors.ControlDark;
                case eColorSchemePart.ItemHotBackground:
                case eColorSchemePart.ItemHotBackground2:
                case eColorSchemePart.ItemCheckedBackground:
                case eColorSchemePart.ItemCheckedBackground2:
                    return SystemColors.ControlLight;
                case eColorSchemePart.BarCaptionBackground:
                case eColorSchemePart.BarCaptionBackground2:
                    return SystemColors.ActiveCaption;
                default:
                    return SystemColors.Control;
            }
        }
    }

    /// <summary>A colour given either directly or as a part of the colour scheme.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ColorEx
    {
        private Color _color = Color.Empty;
        public Color Color { get { return _color; } set { _color = value; } }
        public eColorSchemePart ColorSchemePart { get; set; }
        public bool IsEmpty { get { return _color.IsEmpty && ColorSchemePart == eColorSchemePart.None; } }
        /// <summary>The colour to draw with (Empty when neither is set).</summary>
        internal Color GetColor()
        {
            if (!_color.IsEmpty) return _color;
            return ColorSchemeMap.Resolve(ColorSchemePart);
        }
    }

    /// <summary>Style of panels (PanelEx, PanelDockContainer, TabControlPanel, ExpandablePanel).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public int GradientAngle { get; set; }
        public StringAlignment Alignment { get; set; } = StringAlignment.Near;
        internal StringAlignment LineAlignment { get; set; } = StringAlignment.Center;
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Font Font { get; set; }
        public StringTrimming TextTrimming { get; set; }
        public bool WordWrap { get; set; }
        public Image BackgroundImage { get; set; }
    }

    /// <summary>Style of elements (labels, cells, nodes, group panels, backgrounds).</summary>
    [ToolboxItem(false), DesignTimeVisible(false), TypeConverter(typeof(ExpandableObjectConverter))]
    public class ElementStyle : Component
    {
        private Color _backColor = Color.Empty, _backColor2 = Color.Empty, _textColor = Color.Empty, _borderColor = Color.Empty;

        public ElementStyle() { }
        public ElementStyle(Color backColor) { _backColor = backColor; }

        internal event EventHandler StyleChanged;
        protected void OnChanged() { var h = StyleChanged; if (h != null) h(this, EventArgs.Empty); }

        public string Name { get; set; } = "";
        public string Class { get; set; } = "";
        public string Description { get; set; } = "";
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }

        public Color BackColor { get { return _backColor; } set { _backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return _backColor2; } set { _backColor2 = value; OnChanged(); } }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public Image BackgroundImage { get; set; }

        public eStyleBorderType Border { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; OnChanged(); } }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }

        public Color TextColor { get { return _textColor; } set { _textColor = value; OnChanged(); } }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; } = eStyleTextAlignment.Center;
        public eStyleTextTrimming TextTrimming { get; set; }
        public bool WordWrap { get; set; }
        public Font Font { get; set; }

        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }

        /// <summary>The background colour to draw (Empty when none is set).</summary>
        internal Color GetBackColor()
        {
            if (!_backColor.IsEmpty) return _backColor;
            return BackColorSchemePart == eColorSchemePart.None ? Color.Empty : ColorSchemeMap.Resolve(BackColorSchemePart);
        }
        /// <summary>The text colour to draw (Empty when none is set).</summary>
        internal Color GetTextColor()
        {
            if (!_textColor.IsEmpty) return _textColor;
            return TextColorSchemePart == eColorSchemePart.None ? Color.Empty : ColorSchemeMap.Resolve(TextColorSchemePart);
        }
        internal bool HasBorder
        {
            get { return Border != eStyleBorderType.None || BorderTop != eStyleBorderType.None || BorderBottom != eStyleBorderType.None || BorderLeft != eStyleBorderType.None || BorderRight != eStyleBorderType.None; }
        }
        internal StringFormat GetStringFormat()
        {
            var sf = new StringFormat();
            sf.Alignment = TextAlignment == eStyleTextAlignment.Center ? StringAlignment.Center : TextAlignment == eStyleTextAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = TextLineAlignment == eStyleTextAlignment.Center ? StringAlignment.Center : TextLineAlignment == eStyleTextAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.Trimming = TextTrimming == eStyleTextTrimming.EllipsisCharacter ? StringTrimming.EllipsisCharacter : TextTrimming == eStyleTextTrimming.EllipsisWord ? StringTrimming.EllipsisWord : StringTrimming.Character;
            if (!WordWrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            return sf;
        }
    }

    /// <summary>A list of element styles, looked up by name.</summary>
    public class ElementStyleCollection : List<ElementStyle>
    {
        public ElementStyle this[string name] { get { return Find(s => s.Name == name); } }
    }

    /// <summary>Sets the application-wide look: the back and text colours of the bars, ribbons and
    /// panels whose style is StyleManagerControlled, the back colour tinted by the custom colour.</summary>
    [ToolboxItem(true)]
    public class StyleManager : Component
    {
        private static eStyle _style = eStyle.Metro;
        public StyleManager() { }
        public StyleManager(IContainer container) { if (container != null) container.Add(this); }

        public eStyle ManagerStyle { get { return _style; } set { _style = value; } }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }

        public static eStyle Style { get { return _style; } set { _style = value; } }
        public static Color ColorTint { get; set; }
        public static void ChangeStyle(eStyle newStyle, Color blendColor)
        {
            _style = newStyle; ColorTint = blendColor;
            foreach (Form f in Application.OpenForms) Apply(f);
        }

        // The back and text colours of each style; the styles the Studio does not offer look as Metro.
        private static Color[] ColorsOf(eStyle style)
        {
            switch (style)
            {
                case eStyle.Office2007Blue: return new[] { Color.FromArgb(191, 219, 255), Color.FromArgb(21, 66, 139) };
                case eStyle.Office2007Silver: return new[] { Color.FromArgb(208, 212, 221), Color.FromArgb(76, 83, 92) };
                case eStyle.Office2007Black: return new[] { Color.FromArgb(165, 165, 165), Color.Black };
                case eStyle.Office2007VistaGlass: return new[] { Color.FromArgb(200, 215, 230), Color.Black };
                case eStyle.Office2010Blue: return new[] { Color.FromArgb(207, 221, 238), Color.FromArgb(30, 57, 91) };
                case eStyle.Office2010Silver: return new[] { Color.FromArgb(233, 236, 238), Color.FromArgb(59, 59, 59) };
                case eStyle.Office2010Black: return new[] { Color.FromArgb(150, 150, 150), Color.Black };
                case eStyle.Windows7Blue: return new[] { Color.FromArgb(220, 230, 244), Color.FromArgb(30, 57, 91) };
                case eStyle.VisualStudio2010Blue: return new[] { Color.FromArgb(156, 170, 193), Color.Black };
                case eStyle.VisualStudio2012Light: return new[] { Color.FromArgb(239, 239, 242), Color.FromArgb(30, 30, 30) };
                default: return new[] { Color.FromArgb(250, 250, 250), Color.FromArgb(43, 87, 154) };
            }
        }

        /// <summary>Gives the controls whose style is StyleManagerControlled, and the tool strips in
        /// them, the current style's colours (the other controls in them take these as their own).</summary>
        internal static void Apply(Control control, bool inControlled = false)
        {
            var bar = control as Bar; var ribbon = control as RibbonControl; var panel = control as PanelEx; var strip = control as ToolStrip;
            var style = bar != null ? bar.Style : ribbon != null ? ribbon.Style : panel != null ? panel.ColorSchemeStyle : eDotNetBarStyle.OfficeXP;
            inControlled |= style == eDotNetBarStyle.StyleManagerControlled;
            if (inControlled && (strip != null || style == eDotNetBarStyle.StyleManagerControlled))
            {
                Color[] colors = ColorsOf(_style);
                Color back = ColorTint.IsEmpty ? colors[0] : Color.FromArgb((colors[0].R + ColorTint.R) / 2, (colors[0].G + ColorTint.G) / 2, (colors[0].B + ColorTint.B) / 2);
                // Mono's ToolStrip hides Control's BackColor and ForeColor with its own.
                if (strip != null) { strip.BackColor = back; strip.ForeColor = colors[1]; }
                else { control.BackColor = back; control.ForeColor = colors[1]; }
            }
            foreach (Control c in control.Controls) Apply(c, inControlled);
        }

        public static bool IsMetro(eStyle style) { return style == eStyle.Metro || style == eStyle.VisualStudio2012Light || style == eStyle.VisualStudio2012Dark || style == eStyle.Office2013 || style == eStyle.Office2016 || style == eStyle.OfficeMobile2014; }
    }

    /// <summary>Lets controls follow the style manager; nothing to do here.</summary>
    [ToolboxItem(true)]
    public class StyleManagerAmbient : Component
    {
        public StyleManagerAmbient() { }
        public StyleManagerAmbient(IContainer container) { if (container != null) container.Add(this); }
    }

    /// <summary>Rich tooltip; here shown as an ordinary tooltip (header and body).</summary>
    [ToolboxItem(true)]
    public class SuperTooltip : Component
    {
        private readonly ToolTip _tip = new ToolTip();
        private readonly Dictionary<object, SuperTooltipInfo> _infos = new Dictionary<object, SuperTooltipInfo>();
        public SuperTooltip() { }
        public SuperTooltip(IContainer container) : this() { if (container != null) container.Add(this); }
        public string LicenseKey { get; set; }

        public void SetSuperTooltip(object component, SuperTooltipInfo info)
        {
            if (component == null) return;
            if (info == null) _infos.Remove(component); else _infos[component] = info;
            string text = info == null ? null : info.ToText();
            var c = component as Control;
            if (c != null) _tip.SetToolTip(c, text);
            var item = component as BaseItem;
            if (item != null) item.Tooltip = text;
        }
        protected override void Dispose(bool disposing) { if (disposing) _tip.Dispose(); base.Dispose(disposing); }
    }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText; BodyText = bodyText; Color = color;
        }
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color, bool headerVisible, bool footerVisible, Size customSize)
            : this(headerText, footerText, bodyText, bodyImage, footerImage, color)
        {
        }
        public string HeaderText { get; set; }
        internal string BodyText { get; set; }
        public eTooltipColor Color { get; set; }
        internal string ToText()
        {
            string h = Markup.Strip(HeaderText), b = Markup.Strip(BodyText);
            if (string.IsNullOrEmpty(h)) return b;
            if (string.IsNullOrEmpty(b)) return h;
            return h + Environment.NewLine + b;
        }
    }

    /// <summary>Balloon help for controls, shown as a balloon tooltip.</summary>
    [ToolboxItem(true)]
    public class BalloonTip : Component
    {
        private readonly ToolTip _tip = new ToolTip { IsBalloon = true };
        private readonly Dictionary<Control, string> _captions = new Dictionary<Control, string>();
        private readonly Dictionary<Control, string> _texts = new Dictionary<Control, string>();
        public BalloonTip() { }
        public BalloonTip(IContainer container) : this() { if (container != null) container.Add(this); }
        public int AutoCloseTimeOut { get { return _tip.AutoPopDelay / 1000; } set { _tip.AutoPopDelay = Math.Max(1, value) * 1000; } }
        public Image CaptionImage { get; set; }
        public int DefaultBalloonWidth { get; set; }
        public bool ShowAlways { get { return _tip.ShowAlways; } set { _tip.ShowAlways = value; } }
        public bool Enabled { get { return _tip.Active; } set { _tip.Active = value; } }

        public void SetBalloonCaption(Control control, string caption) { _captions[control] = caption; Update(control); }
        internal string GetBalloonCaption(Control control) { string s; return _captions.TryGetValue(control, out s) ? s : null; }
        public void SetBalloonText(Control control, string text) { _texts[control] = text; Update(control); }
        internal string GetBalloonText(Control control) { string s; return _texts.TryGetValue(control, out s) ? s : null; }
        private void Update(Control c)
        {
            string cap = GetBalloonCaption(c), text = GetBalloonText(c);
            _tip.SetToolTip(c, string.IsNullOrEmpty(cap) ? text : cap + Environment.NewLine + text);
        }
        protected override void Dispose(bool disposing) { if (disposing) _tip.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>DotNetBar text markup (a small HTML subset): here only stripped for display.</summary>
    internal static class Markup
    {
        public static string Strip(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0) return text;
            var sb = new System.Text.StringBuilder(text.Length);
            int i = 0;
            while (i < text.Length)
            {
                char ch = text[i];
                if (ch == '<')
                {
                    int end = text.IndexOf('>', i);
                    if (end < 0) { sb.Append(text, i, text.Length - i); break; }
                    string tag = text.Substring(i + 1, end - i - 1).Trim().ToLowerInvariant();
                    if (tag == "br" || tag == "br/" || tag == "br /") sb.Append('\n');
                    else if ((tag == "p" || tag.StartsWith("p ")) && sb.Length > 0) sb.Append('\n');
                    i = end + 1;
                }
                else { sb.Append(ch); i++; }
            }
            return sb.ToString().Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&").Replace("&nbsp;", " ");
        }

        /// <summary>The href of the first &lt;a href="..."&gt; in the text, or null.</summary>
        public static string FirstHRef(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            int a = text.IndexOf("href", StringComparison.OrdinalIgnoreCase);
            if (a < 0) return null;
            int q1 = text.IndexOfAny(new[] { '"', '\'' }, a);
            if (q1 < 0) return null;
            int q2 = text.IndexOf(text[q1], q1 + 1);
            return q2 < 0 ? null : text.Substring(q1 + 1, q2 - q1 - 1);
        }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    /// <summary>The two colours a Metro colour table is made from.</summary>
    [Serializable]
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor) { CanvasColor = canvasColor; BaseColor = baseColor; }
        public Color CanvasColor { get; set; }
        public Color BaseColor { get; set; }
        public static readonly MetroColorGeneratorParameters Default = new MetroColorGeneratorParameters(Color.White, Color.FromArgb(43, 87, 154));
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    // The code names this namespace only.
    internal static class RenderingNamespace { }
}

namespace DevComponents.DotNetBar.Design
{
    /// <summary>Design-time editor for text markup: edits the value as plain multi-line text.</summary>
    public class TextMarkupUIEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) { return UITypeEditorEditStyle.Modal; }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (var f = new Form())
            using (var tb = new TextBox())
            using (var ok = new Button())
            using (var cancel = new Button())
            {
                f.Text = context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.DisplayName : "Text";
                f.Size = new Size(480, 320);
                f.StartPosition = FormStartPosition.CenterParent;
                tb.Multiline = true; tb.ScrollBars = ScrollBars.Both; tb.Dock = DockStyle.Fill; tb.AcceptsReturn = true;
                tb.Text = value == null ? "" : value.ToString();
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
                ok.Text = "OK"; ok.DialogResult = DialogResult.OK;
                cancel.Text = "Cancel"; cancel.DialogResult = DialogResult.Cancel;
                buttons.Controls.Add(cancel); buttons.Controls.Add(ok);
                f.Controls.Add(tb); f.Controls.Add(buttons);
                f.AcceptButton = null; f.CancelButton = cancel;
                return f.ShowDialog() == DialogResult.OK ? tb.Text : value;
            }
        }
    }
}

namespace DevComponents.DotNetBar.Schedule
{
    // The calendar/schedule views of the suite: the code names the namespace only.
    internal static class ScheduleNamespace { }
}

namespace DevComponents.TreeGX
{
    // The code names this namespace only (its TreeGX types live in DevComponents.Tree).
    internal static class TreeGXNamespace { }
}
