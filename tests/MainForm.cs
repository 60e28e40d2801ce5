/*
 * Shows the real Main form as Program runs it, so that Main_Load reads the shipped tables from
 * the test's folder; finds its controls by their designer names and draws panelStars to a bitmap.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ixtevik.Tests {
    using System;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public class MainForm : IDisposable {
        public Main main;

        public MainForm() {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            main = new Main();
            main.Show();
            Application.DoEvents();
        }

        public T Find<T>(string sName) where T : Control {
            return (T) main.Controls.Find(sName, true)[0];
        }

        public void Click(string sName) {
            Find<Button>(sName).PerformClick();
        }

        public void SetMoment(string sDate, string sTime) {
            Find<MaskedTextBox>("txtDate").Text = sDate;
            Find<MaskedTextBox>("txtTime").Text = sTime;
            Click("btnRefresh");
        }

        /// <summary>
        /// Clicks a button that shows a message box, closes the box from a timer and returns its
        /// text, which Mono's message box form keeps in msgbox_text.
        /// </summary>
        public string ClickAndReadMessage(string sName) {
            string sText = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate {
                foreach (Form form in Application.OpenForms) {
                    FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (field != null) {
                        sText = (string) field.GetValue(form);
                        timer.Stop();
                        form.Close();
                        return;
                    }
                }
            };
            timer.Start();
            Click(sName);
            timer.Stop();
            return sText;
        }

        public int Differ(Bitmap bitmap1, Bitmap bitmap2) {
            int nCount = 0;
            for (int x = 0; x < bitmap1.Width; x++) {
                for (int y = 0; y < bitmap1.Height; y++) {
                    if (bitmap1.GetPixel(x, y) != bitmap2.GetPixel(x, y)) {
                        nCount++;
                    }
                }
            }
            return nCount;
        }

        /// <summary>
        /// Counts the pixels near a colour, so that the edges of smoothed text count too.
        /// </summary>
        public int Count(Bitmap bitmap, Color color) {
            int nCount = 0;
            for (int x = 0; x < bitmap.Width; x++) {
                for (int y = 0; y < bitmap.Height; y++) {
                    Color pixel = bitmap.GetPixel(x, y);
                    if (Math.Abs(pixel.R - color.R) + Math.Abs(pixel.G - color.G) + Math.Abs(pixel.B - color.B) < 40) {
                        nCount++;
                    }
                }
            }
            return nCount;
        }

        public Bitmap Draw() {
            Panel panel = Find<Panel>("panelStars");
            Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
            panel.DrawToBitmap(bitmap, new Rectangle(0, 0, panel.Width, panel.Height));
            return bitmap;
        }

        public void Dispose() {
            main.Close();
        }
    }
}
