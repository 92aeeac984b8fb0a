/*
 * Shows long text in a modal dialog as a read-only HTML view coloured by ColorCode, while the raw
 * text lives in textBoxInformation. Callers set Value (the window caption) and isReadOnly before
 * showing. Load copies the caption into the text box and renders it as C#. Loading a file or
 * pasting through TextView replaces the text and re-renders as C#, and the Change Format menu
 * re-renders in a chosen language. After OK the result must be read from textBoxInformation,
 * because each render overwrites the caption.
 */
using System;
using System.ComponentModel;

using System.IO;
using System.Windows.Forms;

namespace SydeVel.Studio.Dialogs
{
    public partial class BodyEditor : System.Windows.Forms.Form
    {
        private SydeVel.MetaModel.MetadataObject _MetadataObject;

        public SydeVel.MetaModel.MetadataObject MetadataObject
        {
            get { return _MetadataObject; }
            // Setting this replaces the caption, which is also Value, so setting it after Value
            // and before Load changes the text Load copies into the box. A null value throws on
            // reading Name.
            set
            {
                _MetadataObject = value;
                this.Text = "Metadata Body Editor - " + _MetadataObject.Name;
            }
        }

        /// <summary>
        /// Value has no storage of its own; it is the caption. It only holds the body text until
        /// Load, after which ReformatCode has set it to "Long Text Metadata".
        /// </summary>
        public string Value
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Read only in Load, so it must be set before the form is shown. It disables the Paste and
        /// Insert-from-File buttons; the HTML view is read-only either way.
        /// </summary>
        public bool isReadOnly = false;

        /// <summary>
        /// This class provides syntax formatting for various languages. The
        /// syntax-formatted HTML is shown in the HTML editor control.
        /// </summary>
        private ColorCode.HtmlFormatter colorCoder = new ColorCode.HtmlFormatter();

        public BodyEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the whole chosen file and replaces, rather than inserts into, the text box
        /// content. It then renders as C# whatever language is checked in the menu.
        /// </summary>
        private void toolStripButton_OpenLongText_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Title = "Open File";
                openFileDialog1.AddExtension = true;
                openFileDialog1.Filter = "All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    StreamReader sr = new StreamReader(openFileDialog1.FileName);
                    string sText = sr.ReadToEnd();
                    sr.Close();
                    this.textBoxInformation.Text = sText;
                    //render, default to CSharp
                    ReformatCode(ColorCode.Languages.CSharp);
                }
            }
        }

        private void toolStripButtonSaveLongTextMetadata_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(htmlEditorControl_Body.RawText);
        }
        /// <summary>
        /// Clearing first also removes the designer's placeholder buttonItem2, so every sub-item
        /// afterwards is a language button built here.
        /// </summary>
        private void InitializeCodeFormats()
        {
            //reset list of formats
            this.buttonItemFormatCode.SubItems.Clear();
            //add new available formats
            DevComponents.DotNetBar.ButtonItem i = new DevComponents.DotNetBar.ButtonItem();
            int g = 1;
            // Eighteen languages, shown in array order. g numbers them 1 to 18.
            Object[] list = new Object[] { ColorCode.Languages.Asax,
                                               ColorCode.Languages.Ashx,
                                               ColorCode.Languages.Aspx,
                                               ColorCode.Languages.AspxCs,
                                               ColorCode.Languages.AspxVb,
                                               ColorCode.Languages.Cpp,
                                               ColorCode.Languages.CSharp,
                                               ColorCode.Languages.Css,
                                               ColorCode.Languages.FSharp,
                                               ColorCode.Languages.Html,
                                               ColorCode.Languages.Java,
                                               ColorCode.Languages.JavaScript,
                                               ColorCode.Languages.Php,
                                               ColorCode.Languages.PowerShell,
                                               ColorCode.Languages.Sql,
                                               ColorCode.Languages.Typescript,
                                               ColorCode.Languages.VbDotNet,
                                               ColorCode.Languages.Xml };

            foreach (ColorCode.ILanguage language in list)
            {

                i = new DevComponents.DotNetBar.ButtonItem(g + ". " + language.Name);
                i.Click += new System.EventHandler(this.HandleDynamicMenuClick);
                // Tag carries the ILanguage so HandleDynamicMenuClick can render with it. Text is
                // then set to the bare language name.
                i.Tag = language;
                i.Text = language.Name;
                this.buttonItemFormatCode.SubItems.Add(i);
                g++;
            }
        }

        /// <summary>
        /// Unchecks every sub-item before checking the clicked one, so at most one language shows
        /// as checked. The cast in the loop holds because InitializeCodeFormats leaves only
        /// ButtonItems in SubItems.
        /// </summary>
        private void HandleDynamicMenuClick(Object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ButtonItem item = (DevComponents.DotNetBar.ButtonItem)sender;


            foreach (DevComponents.DotNetBar.ButtonItem thisItem in this.buttonItemFormatCode.SubItems)
            {
                thisItem.Checked = false;

            }
            item.Checked = true;

            ReformatCode((ColorCode.ILanguage)item.Tag);
        }
        private void BodyEditor_Load(object sender, EventArgs e)
        {
            if (this.isReadOnly)
            {
                this.buttonItemPaste.Enabled = false;
                this.buttonItemInsertFileText.Enabled = false;
            }

            this.Icon = SydeVel.Utilities.GDI.ImageToIcon(ControlResources.TextboxHS);

            InitializeCodeFormats();

            // The HTML control is only a view; edits happen through the text box, file load or
            // paste.
            this.htmlEditorControl_Body.ReadOnly = true;
            this.htmlEditorControl_Body.ToolbarVisible = false;
            // Must run before ReformatCode, which replaces the caption that Value reads.
            this.textBoxInformation.Text = this.Value;

            //parse HTML to be pretty
            ReformatCode(ColorCode.Languages.CSharp);
        }

        private void ReformatCode(ColorCode.ILanguage LanguageOption)
        {
            // Resets the browser to a blank page before the new body HTML is assigned.
            this.htmlEditorControl_Body.NavigateToUrl("about:blank");

            string html = colorCoder.GetHtmlString(this.textBoxInformation.Text, LanguageOption);

            this.htmlEditorControl_Body.BodyHtml = html;
            // Runs on every render, so Value no longer returns the original body after the first
            // render.
            this.Text = "Long Text Metadata";
        }

        /// <summary>
        /// The designer gives buttonOk DialogResult.OK, so ShowDialog returns OK. Closing through
        /// Cancel returns Cancel instead.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Close(); 
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close(); 
        }

        private void toolStripButtonRefreshLongTextMetadata_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens TextView with an empty box. Only on OK does it replace the text and re-render as
        /// C#; on Cancel the current text is kept.
        /// </summary>
        private void buttonItemPaste_Click(object sender, EventArgs e)
        {
            TextView dlgTextEdit = new TextView();
            dlgTextEdit.textBoxInformation.Text = string.Empty;
            dlgTextEdit.Text = "Paste Long Text Data";

            if (dlgTextEdit.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxInformation.Text = dlgTextEdit.textBoxInformation.Text;
                //render, default to CSharp
                ReformatCode(ColorCode.Languages.CSharp);
            }
        }

    }
}
