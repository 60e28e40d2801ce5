/*
 * Shows the real Main form as Program runs it, so that Main_Load reads the shipped tables from
 * the test's folder; finds its controls by their designer names and draws panelStars to a bitmap.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ixtevik.Tests {
    using System;
    using System.Drawing;
    using System.IO;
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

        public int Count(Bitmap bitmap, Color color) {
            int nCount = 0;
            for (int x = 0; x < bitmap.Width; x++) {
                for (int y = 0; y < bitmap.Height; y++) {
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb()) {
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
