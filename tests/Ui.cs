using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeviceControlTests
{
    /// <summary>
    /// Drives a program's real window as a user would: open it, fill its boxes, click its buttons
    /// and answer the modal windows that a click opens.
    /// </summary>
    internal static class Ui
    {
        // The program's Form1, shown (Load has run), with every address box at 127.0.0.1.
        public static Form Open(Type form)
        {
            Form window = (Form)Activator.CreateInstance(form);
            window.Show();
            foreach (string box in new[] { "TxtAddress1", "TxtAddress2", "TxtAddress3" })
                window.Controls[box].Text = "127.0.0.1";
            return window;
        }

        public static string Text(Form form, string control)
        {
            return form.Controls[control].Text;
        }

        public static void Set(Form form, string control, string text)
        {
            form.Controls[control].Text = text;
        }

        // Clicks the button. Each modal window that opens meanwhile goes to onDialog; by default
        // its "caption: message" is noted and it is closed. Returns the notes.
        public static List<string> Click(Form form, string button, Action<Form> onDialog = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            FieldInfo message = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
                {
                    if (onDialog != null)
                    {
                        onDialog(dialog);
                        continue;
                    }
                    message = message ?? dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    shown.Add(dialog.Text + ": " + message.GetValue(dialog));
                    dialog.Close();
                }
            };
            timer.Start();
            try
            {
                ((Button)form.Controls[button]).PerformClick();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        // Pumps the UI thread until the condition holds, five seconds at the most by default.
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }
    }
}
