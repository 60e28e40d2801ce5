/*
 * Loads names.csv into CName entries and draws each one as a dark green label at its projected
 * position. Only entries with non-negative dViewZ are drawn, and LoadNames must run first or
 * nothing appears.
 */
namespace ixtevik {
    using System.Collections;
    using System.Drawing;
    using System.IO;

    public class CNames : CSky {
        private ArrayList alNames = new ArrayList();
        private const string sFileName = ".\\names.csv";

        public void LoadNames() {
            using (StreamReader reader = File.OpenText(sFileName)) {
                while (!reader.EndOfStream) {
                    string line = reader.ReadLine();
                    int index = this.alNames.Add(new CName());
                    ((CName) this.alNames[index]).SetFromLine(line);
                }
            }
        }

        public void ProtNames(Graphics g, Point curPos, double fMaga) {
            int x = 0;
            int y = 0;
            Font font = new Font("ＭＳ ゴシック", 8f);
            for (int i = 0; i < this.alNames.Count; i++) {
                double dLatitude = ((CName) this.alNames[i]).dLatitude;
                double dLongitude = ((CName) this.alNames[i]).dLongitude;
                string sName = ((CName) this.alNames[i]).sName;
                base.GetAbs3DPos(dLongitude, dLatitude);
                base.GetView3DPos();
                if (base.dViewZ >= 0.0) {
                    x = ((int) (base.dViewX * fMaga)) + curPos.X;
                    y = ((int) (base.dViewY * fMaga)) + curPos.Y;
                    // The label's top-left corner sits on the projected point, so the text extends
                    // right and down.
                    g.DrawString(sName, font, Brushes.DarkGreen, x, y);
                }
            }
            font.Dispose();
        }
    }
}
