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
            // The new form has already run Main_Load: 51 cities, 東京 chosen with its latitude and
            // longitude shown, today's date and the 全天 mode.
            using (MainForm f = new MainForm()) {
                ComboBox cboTosi = f.Find<ComboBox>("cboTosi");
                Assert.Equal(51, cboTosi.Items.Count);
                Assert.Equal("東京", cboTosi.Text);
                Assert.Equal("35°41'", f.Find<Label>("lblHokui").Text);
                Assert.Equal("139°46'", f.Find<Label>("lblToukei").Text);
                Assert.Equal(DateTime.Now.ToString("yyyy年MM月dd日"), f.Find<MaskedTextBox>("txtDate").Text);
                Assert.Equal("全天", f.Find<ComboBox>("cboViewMode").Text);
                // Each colour must pass a floor of pixels. Count takes any pixel within 40 of
                // summed RGB difference, so smoothed edges count. DarkMagenta is the colour that
                // clearing chkLine reduces.
                Bitmap bitmap = f.Draw();
                Assert.True(f.Count(bitmap, Color.White) > 500);
                Assert.True(f.Count(bitmap, Color.LightGray) > 100);
                Assert.True(f.Count(bitmap, Color.DarkMagenta) > 500);
                Assert.True(f.Count(bitmap, Color.Black) > 50000);
            }
        }

        [Fact]
        public void CityShowsItsPlaceAndDrawsItsSky() {
            using (MainForm f = new MainForm()) {
                // Tokyo's sky is kept first. Choosing 那覇 changes the labels at once, and
                // btnRefresh is then clicked before the sky is compared.
                Bitmap bitmapTokyo = f.Draw();
                f.Find<ComboBox>("cboTosi").SelectedItem = "那覇";
                Assert.Equal("26°14'", f.Find<Label>("lblHokui").Text);
                Assert.Equal("127°41'", f.Find<Label>("lblToukei").Text);
                f.Click("btnRefresh");
                Assert.True(f.Differ(bitmapTokyo, f.Draw()) > 1000);
            }
        }

        [Fact]
        public void DateAndTimeSetTheSkyAndAWrongDateIsNotTaken() {
            using (MainForm f = new MainForm()) {
                // At 2000年01月01日 09時00分 the day count dMJD is zero, and the Earth's revolution
                // angle equals dKinten in radians. So dKinten is its angle at that moment.
                f.SetMoment("2000年01月01日", "09時00分");
                Assert.Equal(0.0, f.main.dMJD, 9);
                Assert.Equal(f.main.cEarth.dKinten * Math.PI / 180.0, f.main.cEarth.dRevolutionAngle, 9);
                f.Draw();
                double dJupiter = f.main.cJupiter.dViewAngleLong;
                f.SetMoment("2026年12月18日", "21時00分");
                f.Draw();
                Assert.NotEqual(dJupiter, f.main.cJupiter.dViewAngleLong);
                // Betelgeuse stands about 42° up at azimuth 116°: in the disc north is up and
                // east is left, and the distance from the centre grows with the zenith angle.
                f.main.cStars.GetStar(new Point(0, 0), 10000.0, "58Alp Ori");
                double dX = f.main.cStars.starX / 10000.0;
                double dY = f.main.cStars.starY / 10000.0;
                // A distance r from the centre maps to altitude 90(1 − r): the centre is 90° and
                // the rim is 0°. A star 42° up gives r ≈ 0.53.
                Assert.InRange(90.0 * (1.0 - Math.Sqrt(dX * dX + dY * dY)), 41.0, 44.0);
                // Atan2(−x, −y) measures from up (north) toward left (east), so north is 0° and
                // east is 90°.
                Assert.InRange(Math.Atan2(-dX, -dY) * 180.0 / Math.PI, 115.0, 118.0);
                double dMJD = f.main.dMJD;
                double dMoon = f.main.cMoon.dViewAngleLong;
                // 2026年02月30日 is no date, so dMJD stays as it was and the Moon is drawn where it
                // was before.
                f.SetMoment("2026年02月30日", "21時00分");
                Assert.Equal(dMJD, f.main.dMJD);
                f.Draw();
                Assert.Equal(dMoon, f.main.cMoon.dViewAngleLong, 9);
                // For 2026年12月18日 21時00分 an almanac puts the Moon 3.9° north of the ecliptic.
                Assert.InRange(f.main.cMoon.dViewAngleLati * 180.0 / Math.PI, 2.4, 5.4);
                // On 2026年06月25日 the Moon, past its first quarter, is lit on its west side: the
                // right of the disc.
                f.SetMoment("2026年06月25日", "21時00分");
                Bitmap bitmap = f.Draw();
                // The Moon's place goes to GetAbs3DPosY in hours and degrees, that is, radians
                // times 12/π and 180/π. GetView3DPos then leaves dViewX and dViewY on the unit
                // disc.
                f.main.cEarth.GetAbs3DPosY(f.main.cMoon.dViewAngleLong * 12.0 / Math.PI, f.main.cMoon.dViewAngleLati * 180.0 / Math.PI);
                f.main.cEarth.GetView3DPos();
                // The disc's radius is half the panel's smaller side less 20 pixels; a 444-pixel
                // side gives 202.
                double dRadius = (Math.Min(bitmap.Width, bitmap.Height) - 40) / 2.0;
                int nX = (int) (bitmap.Width / 2 + f.main.cEarth.dViewX * dRadius);
                int nY = (int) (bitmap.Height / 2 + f.main.cEarth.dViewY * dRadius);
                // These are two 5×9 strips beside the Moon's centre column, which is skipped: x+1
                // to x+5 on the right and x−5 to x−1 on the left.
                Bitmap bitmapWest = bitmap.Clone(new Rectangle(nX + 1, nY - 4, 5, 9), bitmap.PixelFormat);
                Bitmap bitmapEast = bitmap.Clone(new Rectangle(nX - 5, nY - 4, 5, 9), bitmap.PixelFormat);
                Assert.True(f.Count(bitmapWest, Color.LightGray) > f.Count(bitmapEast, Color.LightGray));
            }
        }

        [Fact]
        public void StepButtonsMoveTheMoment() {
            using (MainForm f = new MainForm()) {
                // From 31 January, a month ahead gives 28 February because the day is clamped to
                // the month's length. A month back keeps the 28th, and each row starts from the
                // previous row's result.
                f.SetMoment("2026年01月31日", "12時00分");
                string[,] asSteps = {
                    { "btnNextMonth", "2026年02月28日", "12時00分" },
                    { "btnPrevMonth", "2026年01月28日", "12時00分" },
                    { "btnNextWeek", "2026年02月04日", "12時00分" },
                    { "btnPrevWeek", "2026年01月28日", "12時00分" },
                    { "btnNextDay", "2026年01月29日", "12時00分" },
                    { "btnPrevDay", "2026年01月28日", "12時00分" },
                    { "btnNextHour", "2026年01月28日", "13時00分" },
                    { "btnPrevHour", "2026年01月28日", "12時00分" },
                };
                for (int i = 0; i < asSteps.GetLength(0); i++) {
                    double dMJD = f.main.dMJD;
                    f.Click(asSteps[i, 0]);
                    Assert.Equal(asSteps[i, 1], f.Find<MaskedTextBox>("txtDate").Text);
                    Assert.Equal(asSteps[i, 2], f.Find<MaskedTextBox>("txtTime").Text);
                    // Each step must also move dMJD, not only the text in the boxes.
                    Assert.NotEqual(dMJD, f.main.dMJD);
                }
            }
        }

        [Fact]
        public void SouthViewDrawsTheHalfSkyAboveTheHorizon() {
            using (MainForm f = new MainForm()) {
                f.Find<ComboBox>("cboViewMode").SelectedItem = "南";
                f.Click("btnRefresh");
                Bitmap bitmap = f.Draw();
                // The south view puts the horizon at three quarters of the height, 333 for a
                // 444-pixel panel. The two rows below it are skipped, and nothing under them may
                // be black.
                int nHorizon = bitmap.Height * 3 / 4;
                Rectangle rectBelow = new Rectangle(0, nHorizon + 2, bitmap.Width, bitmap.Height - nHorizon - 2);
                Assert.Equal(0, f.Count(bitmap.Clone(rectBelow, bitmap.PixelFormat), Color.Black));
                Assert.True(f.Count(bitmap, Color.Black) > 20000);
            }
        }

        [Fact]
        public void LayerCheckBoxesTakeTheirColoursOut() {
            using (MainForm f = new MainForm()) {
                // Each row is a checkbox and two colours whose counts must fall when it is
                // cleared; chkSekidou takes two different colours. The boxes stay cleared, so each
                // row compares against a sky that already lacks the earlier layers.
                object[,] aoLayers = {
                    { "chkKeii", Color.DarkBlue, Color.DarkBlue },
                    { "chkSekidou", Color.DarkRed, Color.DarkOliveGreen },
                    { "chkName", Color.DarkGreen, Color.DarkGreen },
                    { "chkLine", Color.DarkMagenta, Color.DarkMagenta },
                };
                for (int i = 0; i < aoLayers.GetLength(0); i++) {
                    Bitmap bitmap = f.Draw();
                    f.Find<CheckBox>((string) aoLayers[i, 0]).Checked = false;
                    f.Click("btnRefresh");
                    Bitmap bitmapWithout = f.Draw();
                    for (int j = 1; j <= 2; j++) {
                        Color color = (Color) aoLayers[i, j];
                        Assert.True(f.Count(bitmapWithout, color) < f.Count(bitmap, color), color.Name);
                    }
                }
            }
        }

        [Fact]
        public void SharewareButtonsSayTheFeatureIsNotInThisVersion() {
            using (MainForm f = new MainForm()) {
                // ClickAndReadMessage closes each message box from a timer and returns its text,
                // which must name the feature.
                string[,] asButtons = {
                    { "btnStarExp", "星座出没時間表" },
                    { "btnPlanetExp", "惑星出没時間表" },
                    { "btnMoonExp", "月出没時間表" },
                    { "btnPlanetsView", "太陽系ビュー" },
                    { "btnPlanetMove", "惑星の動き" },
                };
                for (int i = 0; i < asButtons.GetLength(0); i++) {
                    Assert.Equal(asButtons[i, 1] + "は、シェアウエア版の機能です。", f.ClickAndReadMessage(asButtons[i, 0]));
                }
            }
        }

        [Fact]
        public void ResizedWindowIsDrawnAtItsNewSize() {
            using (MainForm f = new MainForm()) {
                // The form is made Normal first so that setting ClientSize resizes the window.
                // DoEvents lets layout and painting run before Draw.
                f.main.WindowState = FormWindowState.Normal;
                f.main.ClientSize = new Size(787, 497);
                Application.DoEvents();
                int nBlack = f.Count(f.Draw(), Color.Black);
                f.main.ClientSize = new Size(1000, 700);
                Application.DoEvents();
                Bitmap bitmap = f.Draw();
                // The panel must grow past 444 plus 100 pixels in height and hold over half as
                // many black pixels again.
                Assert.True(bitmap.Height > 444 + 100);
                Assert.True(f.Count(bitmap, Color.Black) > nBlack * 3 / 2);
            }
        }
    }
}
