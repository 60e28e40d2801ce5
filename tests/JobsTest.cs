/*
 * One test a job of the Main form (../shared/JOBS.md), driven through its controls as a user
 * would, reading the controls, Main's public fields or the pixels that panelStars draws.
 */
namespace ixtevik.Tests {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Xunit;

    public class JobsTest {
        [Fact]
        public void StartLoadsTablesAndDrawsTokyoSkyNow() {
            using (MainForm f = new MainForm()) {
                ComboBox cboTosi = f.Find<ComboBox>("cboTosi");
                Assert.Equal(51, cboTosi.Items.Count);
                Assert.Equal("東京", cboTosi.Text);
                Assert.Equal("35°41'", f.Find<Label>("lblHokui").Text);
                Assert.Equal("139°46'", f.Find<Label>("lblToukei").Text);
                Assert.Equal(DateTime.Now.ToString("yyyy年MM月dd日"), f.Find<MaskedTextBox>("txtDate").Text);
                Assert.Equal("全天", f.Find<ComboBox>("cboViewMode").Text);
                Bitmap bitmap = f.Draw();
                Assert.True(f.Count(bitmap, Color.White) > 500);
                Assert.True(f.Count(bitmap, Color.LightGray) > 100);
                Assert.True(f.Count(bitmap, Color.DarkMagenta) > 500);
                Assert.True(f.Count(bitmap, Color.Black) > 50000);
            }
        }
    }
}
