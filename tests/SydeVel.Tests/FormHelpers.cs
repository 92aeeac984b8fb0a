using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Xunit;

namespace SydeVel.Tests
{
    /// <summary>
    /// What the tests do to the programs' forms: play the user's part on the modal forms a call
    /// shows (so that no test waits on one), and reach the forms' controls and tree nodes.
    /// </summary>
    static class FormHelpers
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

        // A field of the form (or of one of its base classes), as its designer named it.
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        public static Node Child(NodeCollection nodes, string text)
        {
            Node node = nodes.Cast<Node>().SingleOrDefault(n => n.Text == text);
            Assert.True(node != null, "no node " + text + " among: " + string.Join(", ", nodes.Cast<Node>().Select(n => n.Text)));
            return node;
        }
    }
}
