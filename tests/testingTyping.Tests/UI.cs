using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace testingTyping.Tests
{
    /// <summary>
    /// Reaches the forms' private controls and handlers, and answers the message boxes they show.
    /// </summary>
    static class UI
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Any).SetValue(owner, value);
        }

        public static string Text(object owner, string control)
        {
            return Get<Control>(owner, control).Text;
        }

        public static void Call(object owner, string method, params object[] args)
        {
            try { owner.GetType().GetMethod(method, Any).Invoke(owner, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs the action, giving every message box it shows the answer, and returns their texts.
        /// While the action waits on a modal form, whileModal is called with each new visible form.
        /// </summary>
        public static List<string> Answering(DialogResult answer, Action action, Action<Form> whileModal = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !seen.Add(f)) continue;
                    if (f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                    {
                        texts.Add(Get<string>(f, "msgbox_text"));
                        f.DialogResult = answer;
                    }
                    else if (whileModal != null) whileModal(f);
                }
            };
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            seen.UnionWith(before);
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// A fresh working folder, so the reports' relative output folders start out missing.
        /// </summary>
        public static string NewWorkFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "typing-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            return dir;
        }
    }
}
