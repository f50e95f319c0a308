using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Answers every message box that opens on this thread while it lives and keeps its text.
    /// </summary>
    internal sealed class Boxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public DialogResult Reply = DialogResult.OK;
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };

        public Boxes()
        {
            this.timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm" && this.seen.Add(form))
                    {
                        this.Texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.DialogResult = this.Reply;
                    }
                }
            };
            this.timer.Start();
        }

        public void Dispose()
        {
            this.timer.Dispose();
        }

        /// <summary>
        /// Pumps messages until the condition holds; fails after ten seconds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The program's start folder is the test host's; a fresh copy of the shipped DATA goes there once.
        /// </summary>
        public static string StartupPath()
        {
            lock (typeof(Boxes))
            {
                if (!prepared)
                {
                    Directory.CreateDirectory(Path.Combine(Application.StartupPath, "DATA"));
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DATA", "Data.dat"), Path.Combine(Application.StartupPath, "DATA", "Data.dat"), true);
                    prepared = true;
                }
            }
            return Application.StartupPath;
        }

        private static bool prepared;

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
