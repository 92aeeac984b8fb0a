// Stand-in for the Windows OLE DB data-link dialog (MSDASC.DataLinks, oledb32.dll) and the ADO
// connection object it hands back (ADODB.Connection, msado15.dll): COM servers that exist only on
// Windows. A plain dialog where the user writes or edits the OLE DB connection string.
using System.Drawing;
using System.Windows.Forms;

namespace ADODB
{
    /// <summary>An ADO connection; only its connection string is used.</summary>
    public class Connection
    {
        public string ConnectionString { get; set; }
    }
}

namespace MSDASC
{
    using ADODB;

    /// <summary>The data-link dialog.</summary>
    public class DataLinks
    {
        /// <summary>Asks for a new connection; null when the user cancels.</summary>
        public object PromptNew()
        {
            string connectionString = "Provider=SQLOLEDB;Data Source=;Initial Catalog=";
            if (!Prompt(ref connectionString))
            {
                return null;
            }
            return new Connection { ConnectionString = connectionString };
        }

        /// <summary>Edits the given Connection in place; false when the user cancels.</summary>
        public bool PromptEdit(ref object connection)
        {
            Connection adoConnection = (Connection)connection;
            string connectionString = adoConnection.ConnectionString;
            if (!Prompt(ref connectionString))
            {
                return false;
            }
            adoConnection.ConnectionString = connectionString;
            return true;
        }

        private static bool Prompt(ref string connectionString)
        {
            using (Form form = new Form())
            using (Label label = new Label())
            using (TextBox text = new TextBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                form.Text = "Data Link Properties";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ClientSize = new Size(560, 110);
                label.Text = "OLE DB connection string:";
                label.SetBounds(12, 12, 536, 20);
                text.Name = "ConnectionString";
                text.Text = connectionString;
                text.SetBounds(12, 36, 536, 24);
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(392, 72, 75, 26);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(473, 72, 75, 26);
                form.Controls.AddRange(new Control[] { label, text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                connectionString = text.Text;
                return true;
            }
        }
    }
}
