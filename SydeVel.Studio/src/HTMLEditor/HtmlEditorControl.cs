// Stand-in for the Studio's HTML editor control (SydeVel.HTMLEditor.Editor: HtmlEditorControl and
// its font and navigation types), which is not in the first commit: a control that renders an HTML
// document and edits it in place, as the body editor and the web preview. There is no HTML rendering
// engine here: the control shows and edits the document's markup as text, with a toolbar of the usual
// editing commands; in a read-only document a double click on a link's markup follows it.
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SydeVel.HTMLEditor.Editor
{
    public enum HtmlFontSize
    {
        Default = 0,
        Size1 = 1,
        Size2 = 2,
        Size3 = 3,
        Size4 = 4,
        Size5 = 5,
        Size6 = 6,
        Size7 = 7
    }

    /// <summary>
    /// The font the body is written in.
    /// </summary>
    public class HtmlFontProperty
    {
        public string Name { get; set; }
        public HtmlFontSize Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
    }

    public class HtmlNavigationEventArgs : EventArgs
    {
        public HtmlNavigationEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void HtmlNavigationEventHandler(object sender, HtmlNavigationEventArgs e);

    /// <summary>
    /// The HTML body editor: holds an HTML document and shows its markup for editing (there is no
    /// HTML rendering engine here), with a toolbar of the usual editing commands.
    /// </summary>
    public class HtmlEditorControl : UserControl
    {
        private readonly TextBox textBoxHtml = new TextBox();
        private readonly ToolStrip toolbar = new ToolStrip();

        public HtmlEditorControl()
        {
            textBoxHtml.Multiline = true;
            textBoxHtml.ScrollBars = ScrollBars.Both;
            textBoxHtml.WordWrap = false;
            textBoxHtml.Dock = DockStyle.Fill;
            toolbar.Items.Add("Cut", null, (s, e) => textBoxHtml.Cut());
            toolbar.Items.Add("Copy", null, (s, e) => textBoxHtml.Copy());
            toolbar.Items.Add("Paste", null, (s, e) => textBoxHtml.Paste());
            toolbar.Items.Add("Bold", null, (s, e) => Surround("b"));
            toolbar.Items.Add("Italic", null, (s, e) => Surround("i"));
            Controls.Add(textBoxHtml);
            Controls.Add(toolbar);
            // A read-only document is browsed: a double click on a link follows it.
            textBoxHtml.DoubleClick += (s, e) => { if (ReadOnly && SelectedLink != null) NavigateToUrl(SelectedLink); };
        }

        /// <summary>The control's menu is the text's menu, in place of the text box's own.</summary>
        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            textBoxHtml.ContextMenu = null;
            textBoxHtml.ContextMenuStrip = ContextMenuStrip;
        }

        /// <summary>The href of the link (an a element) the caret is in; null when it is in none.</summary>
        public string SelectedLink
        {
            get
            {
                string text = RawText;
                int caret = textBoxHtml.SelectionStart;
                int start = caret < text.Length ? text.LastIndexOf("<a ", caret, StringComparison.OrdinalIgnoreCase) : -1;
                if (start < 0)
                {
                    return null;
                }
                int end = text.IndexOf("</a>", start, StringComparison.OrdinalIgnoreCase);
                if (end >= 0 && end + 4 < caret)
                {
                    return null;
                }
                Match href = Regex.Match(text.Substring(start), @"^<a\s[^>]*?href\s*=\s*(?:'([^']*)'|""([^""]*)""|([^\s>]+))", RegexOptions.IgnoreCase);
                if (!href.Success)
                {
                    return null;
                }
                return href.Groups[1].Success ? href.Groups[1].Value : href.Groups[2].Success ? href.Groups[2].Value : href.Groups[3].Value;
            }
        }

        public event HtmlNavigationEventHandler HtmlNavigation;

        private void Surround(string tag)
        {
            if (!textBoxHtml.ReadOnly)
            {
                textBoxHtml.SelectedText = "<" + tag + ">" + textBoxHtml.SelectedText + "</" + tag + ">";
            }
        }

        /// <summary>The whole document, as markup.</summary>
        public string RawText
        {
            get { return textBoxHtml.Text; }
            set { textBoxHtml.Text = value ?? string.Empty; }
        }

        /// <summary>The body's markup; a document with no body element is all body.</summary>
        public string BodyHtml
        {
            get
            {
                Match body = Regex.Match(RawText, "<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                return body.Success ? body.Groups[1].Value : RawText;
            }
            set { RawText = "<html><body>" + value + "</body></html>"; }
        }

        /// <summary>The body's text without its markup.</summary>
        public string InnerText
        {
            get { return System.Net.WebUtility.HtmlDecode(Regex.Replace(BodyHtml, "<[^>]+>", string.Empty)); }
            set { BodyHtml = System.Net.WebUtility.HtmlEncode(value ?? string.Empty); }
        }

        public bool ReadOnly
        {
            get { return textBoxHtml.ReadOnly; }
            set { textBoxHtml.ReadOnly = value; }
        }

        public bool ToolbarVisible
        {
            get { return toolbar.Visible; }
            set { toolbar.Visible = value; }
        }

        public DockStyle ToolbarDock
        {
            get { return toolbar.Dock; }
            set { toolbar.Dock = value; }
        }

        public HtmlFontProperty BodyFont { get; set; }

        /// <summary>
        /// Loads the document at url (a file path or file: URL; about:blank empties it), after the
        /// HtmlNavigation handlers had the chance to cancel.
        /// </summary>
        public void NavigateToUrl(string url)
        {
            HtmlNavigationEventArgs args = new HtmlNavigationEventArgs(url);
            if (HtmlNavigation != null)
            {
                HtmlNavigation(this, args);
            }
            if (args.Cancel)
            {
                return;
            }
            string path = url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
            RawText = File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }
    }
}
