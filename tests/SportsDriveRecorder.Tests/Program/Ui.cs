using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SportsDriveRecorder.Tests.Program
{
    /// <summary>Reaches a form's designer fields and answers the message boxes it shows.</summary>
    internal static class Ui
    {
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Raises the button's Click, wherever its tab page is.</summary>
        public static void Click(Form form, string button)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<Button>(form, button), new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action, answering each message box it opens with the next answer, and returns
        /// the captions of the boxes in order.
        /// </summary>
        public static List<string> Answering(Action action, params DialogResult[] answers)
        {
            var captions = new List<string>();
            var pending = new Queue<DialogResult>(answers);
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (box != null)
                    {
                        captions.Add(box.Text);
                        box.DialogResult = pending.Count > 0 ? pending.Dequeue() : DialogResult.OK;
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sdr-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
