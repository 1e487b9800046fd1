using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace 包装打标系统.Tests
{
    /// <summary>
    /// Drives the program's forms as an operator would: types into a named box, presses a
    /// button or Enter, and answers each message box that comes up.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Runs the action while a timer answers every message box with OK, or with Cancel, and
        /// returns the texts of the boxes in order.
        /// </summary>
        public static List<string> Answering(Action act, bool ok = true)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == (ok ? "OK" : "Cancel"));
                    if (button != null)
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        button.PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Type(Control form, string name, string text)
        {
            Find<Control>(form, name).Text = text;
        }

        /// <summary>
        /// A scanner's Enter at the end of a code.
        /// </summary>
        public static void PressEnter(Control box)
        {
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs('\r') });
        }

        /// <summary>
        /// The report of the preview window that a reprint opened; the window is closed again.
        /// </summary>
        public static XtraReport TakePreview()
        {
            Application.DoEvents();
            PrintPreviewFormEx preview = Application.OpenForms.OfType<PrintPreviewFormEx>().Last();
            preview.Close();
            return preview.Report;
        }

        /// <summary>
        /// Waits up to 20 s for a PDF file of the printer queue that was not there before.
        /// </summary>
        public static string NewPdf(ICollection<string> before)
        {
            string folder = Environment.GetEnvironmentVariable("PDF_DIR");
            for (int i = 0; i < 200; i++)
            {
                string file = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => !before.Contains(f)) : null;
                if (file != null)
                {
                    return file;
                }
                Thread.Sleep(100);
            }
            return null;
        }

        public static ICollection<string> Pdfs()
        {
            string folder = Environment.GetEnvironmentVariable("PDF_DIR");
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
        }
    }
}
