/*
 * Edits the scan settings held by an IScannerArguments object through a modal dialog. The
 * constructor copies the data source, catalog, recursion flag and the custom properties for system
 * of record, XSLT path, XSD path, directories and extensions into the controls, with directories
 * and extensions kept in two bound lists. Users build those lists by typing and pressing Enter or
 * Add, and move an item back into its input box for editing by clicking it. Ok checks that the
 * required fields are filled, writes every value back into the same arguments object and closes
 * with DialogResult.OK; Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SydeVel.Interface;
using SydeVel.ScanEngine;

namespace XSLTAdapter
{
  public partial class ScannerConn : Form
  {
    /// <summary>
    /// Each item pairs the list's count at the time it was added with the displayed text. The list
    /// boxes stay bound to the instances made in the constructor, so assigning a new list here
    /// later leaves the list box showing the old one.
    /// </summary>
    public BindingList<KeyValuePair<int, string>> Directories { get; set; }
    public BindingList<KeyValuePair<int, string>> FileExtensions { get; set; }

    /// <summary>
    /// Keys under which the dialog reads and writes values in ScanArgs.CustomProperties.
    /// </summary>
    public static readonly string SYSTEM_OF_RECORD = "SystemOfRecord";
    public static readonly string XSLT_FILE_PATH = "XSLTFilePath";
    public static readonly string XSD_FILE_PATH = "XSDFilePath";
    public static readonly string DIRECTORIES = "Directories";
    public static readonly string FILE_EXTENSIONS = "FileExtensions";

    private IScannerArguments mScannerArgs = null;

    /// <summary>
    /// Set by a left click on the list and consumed by the matching SelectedIndexChanged handler,
    /// so selection changes caused by binding, adding or removing items are ignored.
    /// </summary>
    private bool mIsDirectoriesListBoxClicked = false;
    private bool mIsFileExtensionsListBoxClicked = false;

    public ScannerConn(IScannerArguments argsWrapper)
    {
      // Controls must exist before the lists are bound and the text boxes filled below.
      InitializeComponent();

      mScannerArgs = argsWrapper;

      Directories = new BindingList<KeyValuePair<int, string>>();
      // Binding with DisplayMember "Value" makes the list box show the path text and follow every
      // Add, Remove and Clear on the list.
      lbDirectories.DataSource = Directories;
      lbDirectories.DisplayMember = "Value";

      FileExtensions = new BindingList<KeyValuePair<int, string>>();
      lbFileExtensions.DataSource = FileExtensions;
      lbFileExtensions.DisplayMember = "Value";

      tbMetadataSourceName.Text = mScannerArgs.ScanArgs.DataSource;
      tbMetadataCatalogName.Text = mScannerArgs.ScanArgs.Catalog;

      var systemOfRecord = mScannerArgs.ScanArgs.CustomProperties[SYSTEM_OF_RECORD];
      // A blank stored value leaves the text box as the designer created it.
      if (!string.IsNullOrWhiteSpace(systemOfRecord))
      {
        tbSystemOfRecord.Text = systemOfRecord;
      }

      var xsltFilePath = mScannerArgs.ScanArgs.CustomProperties[XSLT_FILE_PATH];
      if (!string.IsNullOrWhiteSpace(xsltFilePath))
      {
        tbXSLTFilePath.Text = xsltFilePath;
      }

      var xsdFilePath = mScannerArgs.ScanArgs.CustomProperties[XSD_FILE_PATH];
      if (!string.IsNullOrWhiteSpace(xsdFilePath))
      {
        tbXSDFilePath.Text = xsdFilePath;
      }

      cbRecursive.Checked = mScannerArgs.ScanArgs.Recursive;

      var directories = mScannerArgs.ScanArgs.CustomProperties[DIRECTORIES];

      if (!string.IsNullOrWhiteSpace(directories))
      {
        // The stored value is split on commas, so "C:\a,C:\b" becomes two entries with keys 0 and
        // 1; the paths are not checked for existence here.
        var dirList = directories.Split(',').ToList();
        dirList.ForEach((dir) =>
          {
            Directories.Add(new KeyValuePair<int, string>(Directories.Count, dir));
          });
      }

      var extensions = mScannerArgs.ScanArgs.CustomProperties[FILE_EXTENSIONS];

      if (!string.IsNullOrWhiteSpace(extensions))
      {
        var extList = extensions.Split(',').ToList();
        extList.ForEach((extension) =>
        {
          FileExtensions.Add(new KeyValuePair<int, string>(Directories.Count, extension));
        });
      }
    }

    private void AddDirectoryFromTextBox()
    {
      // Path.GetFullPath throws on empty or malformed text; that exception is swallowed, so
      // nothing is added and no message is shown.
      try
      {
        // A relative entry is resolved against the process's current directory, e.g. "data"
        // becomes "<current dir>\data".
        var dir = Path.GetFullPath(tbDirectoryPath.Text);

        if (Directory.Exists(dir))
        {
          Directories.Add(new KeyValuePair<int, string>(Directories.Count, dir));
          // The box is cleared only after a successful add, so a rejected path stays there for
          // correction.
          tbDirectoryPath.ResetText();
        }
        else
        {
          MessageBox.Show(string.Format("Path is invalid \"{0}\"", dir));
        }
      }
      catch (Exception)
      {
      }
    }

    private void AddFileExtensionFromTextBox()
    {
      var extension = tbFileExtension.Text;

      if (string.IsNullOrEmpty(extension))
      {
        return;
      }

      // Checks run in order and the first failing one shows its message and returns, leaving the
      // text in the box.
      if (extension.EndsWith(".."))
      {
        MessageBox.Show("The extension can not end with two periods \"..\"");
        return;
      }

      // Rejects ".." followed by either directory separator character anywhere in the text.
      var forwardSlash = ".." + Path.DirectorySeparatorChar;
      var backSlash = ".." + Path.AltDirectorySeparatorChar;
      if (extension.Contains(forwardSlash) || extension.Contains(backSlash))
      {
        MessageBox.Show(string.Format("The extension can not contain \"{0}\" or \"{1}\"", forwardSlash, backSlash));
        return;
      }

      var bHasInvalidChar = false;
        
      // Only the first invalid path character found is reported.
      foreach (char c in Path.GetInvalidPathChars())
      {
        if (extension.Contains(c))
        {
          MessageBox.Show(string.Format("Invalid character \"{0}\" in extension \"{1}\"", c, extension));
          bHasInvalidChar = true;
          break;
        }
      }

      if (bHasInvalidChar)
      {
        return;
      }

      // Normalises to a wildcard pattern: "xml" becomes "*.xml", ".xml" becomes "*.xml", and
      // "*.xml" is kept as is.
      if (!extension.StartsWith("*.") && !extension.StartsWith("."))
      {
        extension = "*." + extension;
      }

      if (extension.StartsWith("."))
      {
        extension = "*" + extension;
      }

      FileExtensions.Add(new KeyValuePair<int, string>(FileExtensions.Count, extension));
      tbFileExtension.ResetText();
    }

    private void bntMetaBrowse_Click(object sender, EventArgs e)
    {
      using (var metaDialog = new CatalogPicker())
      {
        // Both Cancel and OK copy the picker's names back into the text boxes; any other result
        // leaves them unchanged.
        switch (metaDialog.ShowDialog())
        {
          case DialogResult.Cancel:
            {
              tbMetadataSourceName.Text = metaDialog.DataSourceName;
              tbMetadataCatalogName.Text = metaDialog.CatalogName;
              break;
            }
          case DialogResult.OK:
            {
              tbMetadataSourceName.Text = metaDialog.DataSourceName;
              tbMetadataCatalogName.Text = metaDialog.CatalogName;
              break;
            }
        }
      }
    }

    private void btnXSLTBrowse_Click(object sender, EventArgs e)
    {
      using (var openFile = new OpenFileDialog())
      {
        // Starts at the root of the first drive unless the box already holds a path, in which case
        // the dialog opens on that path's folder with the file preselected.
        openFile.InitialDirectory = DriveInfo.GetDrives()[0].Name;

        if (!string.IsNullOrWhiteSpace(tbXSLTFilePath.Text))
        {
          openFile.InitialDirectory = Path.GetDirectoryName(tbXSLTFilePath.Text);
          openFile.FileName = tbXSLTFilePath.Text;
        }

        switch (openFile.ShowDialog())
        {
          case DialogResult.OK:
            {
              tbXSLTFilePath.Text = openFile.FileName;
              break;
            }
        }
      }
    }

    private void btnXSDBrowse_Click(object sender, EventArgs e)
    {
      using (var openFile = new OpenFileDialog())
      {
        openFile.InitialDirectory = DriveInfo.GetDrives()[0].Name;

        if (!string.IsNullOrWhiteSpace(tbXSDFilePath.Text))
        {
          openFile.InitialDirectory = Path.GetDirectoryName(tbXSDFilePath.Text);
          openFile.FileName = tbXSDFilePath.Text;
        }

        switch (openFile.ShowDialog())
        {
          case DialogResult.OK:
            {
              tbXSDFilePath.Text = openFile.FileName;
              break;
            }
        }
      }
    }

    private void tbDirectoryPath_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // When Tab is pressed while autocomplete has selected appended text, clearing the selection
      // keeps that text and marking Tab as an input key keeps focus in the box.
      if (e.KeyCode == Keys.Tab && tbDirectoryPath.SelectionLength > 0)
      {
        tbDirectoryPath.SelectionLength = 0;
        e.IsInputKey = true;
      }

      // Enter adds the typed directory, the same as the Add button.
      if (e.KeyCode == Keys.Enter)
      {
        AddDirectoryFromTextBox();
      }
    }

    private void tbFileExtension_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        AddFileExtensionFromTextBox();
      }
    }

    private void tbXSLTFilePath_Leave(object sender, EventArgs e)
    {
      if (string.IsNullOrWhiteSpace(tbXSLTFilePath.Text))
      {
        return;
      }

      // Absolute paths are left untouched, e.g. "\\server\x.xslt" or "C:\x.xslt" (Substring(1) is
      // ":\x.xslt"); other text such as "x.xslt" is expanded against the current directory. A
      // one-character entry gives an empty Substring and falls through to GetFullPath.
      if (tbXSLTFilePath.Text.StartsWith(@"\\")
          || tbXSLTFilePath.Text.Substring(1).StartsWith(@":\"))
      {
        return;
      }

      try
      {
        tbXSLTFilePath.Text = Path.GetFullPath(tbXSLTFilePath.Text);
      }
      catch (Exception)
      {
        // Text that is not a valid path is left as typed.
      }
    }

    private void tbXSDFilePath_Leave(object sender, EventArgs e)
    {
      if (string.IsNullOrWhiteSpace(tbXSDFilePath.Text))
      {
        return;
      }

      if (tbXSDFilePath.Text.StartsWith(@"\\")
          || tbXSDFilePath.Text.Substring(1).StartsWith(@":\"))
      {
        return;
      }

      try
      {
        tbXSDFilePath.Text = Path.GetFullPath(tbXSDFilePath.Text);
      }
      catch (Exception)
      {
        // Text that is not a valid path is left as typed.
      }
    }

    private void btnAddDirectory_Click(object sender, EventArgs e)
    {
      AddDirectoryFromTextBox();

    }

    private void btnAddFileExtension_Click(object sender, EventArgs e)
    {
      AddFileExtensionFromTextBox();
    }

    private void lbDirectories_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        mIsDirectoriesListBoxClicked = true;
      }
    }

    private void lbFileExtensions_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left)
      {
        mIsFileExtensionsListBoxClicked = true;
      }
    }

    private void lbDirectories_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The flag is cleared before Remove, because removing the item changes the selection again
      // and that second event must not remove another item.
      if (mIsDirectoriesListBoxClicked)
      {
        mIsDirectoriesListBoxClicked = false;

        if (lbDirectories.SelectedValue == null)
        {
          return;
        }

        // Clicking an entry moves it out of the list into the input box, so it can be edited and
        // added back with Enter or Add. Remove finds the entry by comparing both key and value.
        var kvp = (KeyValuePair<int, string>)lbDirectories.SelectedValue;
        tbDirectoryPath.Text = kvp.Value;
        Directories.Remove(kvp);
      }
    }

    private void lbFileExtensions_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (mIsFileExtensionsListBoxClicked)
      {
        mIsFileExtensionsListBoxClicked = false;

        if (lbFileExtensions.SelectedValue == null)
        {
          return;
        }

        var kvp = (KeyValuePair<int, string>)lbFileExtensions.SelectedValue;
        tbFileExtension.Text = kvp.Value;
        FileExtensions.Remove(kvp);
      }
    }

    private void btnResetDirectories_Click(object sender, EventArgs e)
    {
      tbDirectoryPath.ResetText();
      Directories.Clear();
    }

    private void btnResetFileExtensions_Click(object sender, EventArgs e)
    {
      tbFileExtension.ResetText();
      FileExtensions.Clear();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // Fields are checked in order and only the first empty one gets an error mark; marks on
      // fields that passed earlier are cleared. Nothing is written to the arguments until every
      // check passes.
      if (string.IsNullOrWhiteSpace(tbMetadataSourceName.Text))
      {
        mErrorProvider.SetError(tbMetadataSourceName, "Metadata Source can not be empty");
        return;
      }
      else
      {
        mErrorProvider.SetError(tbMetadataSourceName, "");
      }
      if (string.IsNullOrWhiteSpace(tbMetadataCatalogName.Text))
      {
        mErrorProvider.SetError(tbMetadataCatalogName, "Metadata Catalog can not be empty");
        return;
      }
      else
      {
        mErrorProvider.SetError(tbMetadataCatalogName, "");
      }

      if (string.IsNullOrWhiteSpace(tbXSLTFilePath.Text))
      {
        mErrorProvider.SetError(tbXSLTFilePath, "XSLT path can not be empty");
        return;
      }
      else
      {
        mErrorProvider.SetError(tbXSLTFilePath, "");
      }

      if (string.IsNullOrWhiteSpace(tbXSDFilePath.Text))
      {
        mErrorProvider.SetError(tbXSDFilePath, "XSD path can not be empty");
        return;
      }
      else
      {
        mErrorProvider.SetError(tbXSDFilePath, "");
      }

      if (Directories.Count == 0)
      {
        mErrorProvider.SetError(lbDirectories, "Directories must not be empty");
        return;
      }
      else
      {
        mErrorProvider.SetError(lbDirectories, "");
      }

      if (FileExtensions.Count == 0)
      {
        mErrorProvider.SetError(lbFileExtensions, "File extensions must not be empty");
        return;
      }
      else
      {
        mErrorProvider.SetError(lbFileExtensions, "");
      }

      mScannerArgs.ScanArgs.Catalog = tbMetadataCatalogName.Text;
      mScannerArgs.ScanArgs.DataSource = tbMetadataSourceName.Text;

      // Removing first means a blank system of record deletes any previously stored value instead
      // of keeping it.
      mScannerArgs.ScanArgs.CustomProperties.Remove(SYSTEM_OF_RECORD);
      if (!string.IsNullOrWhiteSpace(tbSystemOfRecord.Text))
      {
        mScannerArgs.ScanArgs.CustomProperties[SYSTEM_OF_RECORD] = tbSystemOfRecord.Text;
      }

      mScannerArgs.ScanArgs.CustomProperties.Remove(XSLT_FILE_PATH);
      mScannerArgs.ScanArgs.CustomProperties.Remove(XSD_FILE_PATH);
      mScannerArgs.ScanArgs.CustomProperties[XSLT_FILE_PATH] = tbXSLTFilePath.Text;
      mScannerArgs.ScanArgs.CustomProperties[XSD_FILE_PATH] = tbXSDFilePath.Text;

      mScannerArgs.ScanArgs.CustomProperties.Remove(DIRECTORIES);
      // Each directory is added separately under the same DIRECTORIES key after the old entry is
      // removed; the constructor reads that key back as one comma-separated string.
      foreach (var kvp in Directories)
      {
        mScannerArgs.ScanArgs.CustomProperties.Add(DIRECTORIES, kvp.Value);
      }

      mScannerArgs.ScanArgs.Recursive = cbRecursive.Checked;

      mScannerArgs.ScanArgs.CustomProperties.Remove(FILE_EXTENSIONS);
      foreach (var kvp in FileExtensions)
      {
        mScannerArgs.ScanArgs.CustomProperties.Add(FILE_EXTENSIONS, kvp.Value);
      }

      // Setting DialogResult before Close lets a caller of ShowDialog see OK and then read the
      // updated arguments.
      DialogResult = DialogResult.OK;
      Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// The error mark is shown or cleared, but e.Cancel is never set, so focus can still leave an
    /// empty box; btnOk_Click repeats this check.
    /// </summary>
    private void tbXSLTFilePath_Validating(object sender, CancelEventArgs e)
    {
      if (string.IsNullOrWhiteSpace(tbXSLTFilePath.Text))
      {
        mErrorProvider.SetError(tbXSLTFilePath, "XSLT path can not be empty");
        return;
      }
      else
      {
        mErrorProvider.SetError(tbXSLTFilePath, "");
      }
    }

    private void tbXSDFilePath_Validating(object sender, CancelEventArgs e)
    {
      if (string.IsNullOrWhiteSpace(tbXSDFilePath.Text))
      {
        mErrorProvider.SetError(tbXSDFilePath, "XSD path can not be empty");
        return;
      }
      else
      {
        mErrorProvider.SetError(tbXSDFilePath, "");
      }
    }

    private void tbXSLTFilePath_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      if (e.KeyCode == Keys.Tab && tbXSLTFilePath.SelectionLength > 0)
      {
        tbXSLTFilePath.SelectionLength = 0;
        e.IsInputKey = true;
      }
    }

    private void tbXSDFilePath_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      if (e.KeyCode == Keys.Tab && tbXSDFilePath.SelectionLength > 0)
      {
        tbXSDFilePath.SelectionLength = 0;
        e.IsInputKey = true;
      }
    }
  }
}
