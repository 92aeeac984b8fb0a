using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SydeVel.Tests
{
    /// <summary>Plays the user's part on the modal forms a call shows, so that no test waits on one.</summary>
    static class ModalForms
    {
        // Runs the action; when it shows a modal form of type T (or of the named class) the user's
        // part is played on it once.
        public static void WhileModal<T>(Action<T> user, Action action, string className = null) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            HashSet<Form> handled = new HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is T && (className == null || f.GetType().Name == className) && f.Visible && handled.Add(f))
                    {
                        user((T)f);
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        // The message of a message box (its caption is the program's name for most).
        public static string MessageText(Form box)
        {
            FieldInfo f = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return f == null ? box.Text : (string)f.GetValue(box);
        }
    }
}
