/*
 * Shows a modal OK/Cancel question box and turns the user's choice into a yes/no answer.
 */
using System.Windows.Forms;

namespace SydeVel.Studio.Dialogs
{
    public static class MessageBoxes
    {
        public static bool AreYouSure(string Message, string Title)
        {
            DialogResult r = MessageBox.Show(Message, Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (r == DialogResult.OK) return true;
            if (r == DialogResult.Cancel) return false;
            // Any result other than OK counts as declining.
            return false;
        }
    }
}
