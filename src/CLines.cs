/*
 * Loads constellation segments from starline.csv, each naming two stars. Each segment copies its
 * endpoint coordinates once from CStars.GetStar2, so the stars must already be loaded. ProtLines
 * projects both ends through the CSky base and draws only segments whose two ends are on the
 * visible side.
 */
namespace ixtevik {
    using System.Collections;
    using System.Drawing;
    using System.IO;

    public class CLines : CSky {
        private ArrayList alLines = new ArrayList();
        private const string sStarsFileName = ".\\starline.csv";

        /// <summary>
        /// Every name in the file must match a loaded star, because GetStar2 returns null when none
        /// matches and reading its fields here then throws.
        /// </summary>
        public void LoadLines(CStars cStars) {
            using (StreamReader reader = File.OpenText(sStarsFileName)) {
                while (!reader.EndOfStream) {
                    string line = reader.ReadLine();
                    int index = this.alLines.Add(new CLine());
                    ((CLine) this.alLines[index]).SetFromLine(line);
                }
            }
            for (int i = 0; i < this.alLines.Count; i++) {
                CStar star = cStars.GetStar2(((CLine) this.alLines[i]).sName1);
                ((CLine) this.alLines[i]).dLongitude1 = star.dLongitude;
                ((CLine) this.alLines[i]).dLatitude1 = star.dLatitude;
                star = cStars.GetStar2(((CLine) this.alLines[i]).sName2);
                ((CLine) this.alLines[i]).dLongitude2 = star.dLongitude;
                ((CLine) this.alLines[i]).dLatitude2 = star.dLatitude;
            }
        }

        public void ProtLines(Graphics g, Point curPos, double fMaga) {
            for (int i = 0; i < this.alLines.Count; i++) {
                CLine line = (CLine) this.alLines[i];
                base.GetAbs3DPos(line.dLongitude1, line.dLatitude1);
                base.GetView3DPos();
                int x1 = (int) (curPos.X + ((float) base.dViewX * (float) fMaga));
                int y1 = (int) (curPos.Y + ((float) base.dViewY * (float) fMaga));
                // The depth of the first end is saved first, because the next
                // GetAbs3DPos/GetView3DPos pair overwrites the base fields dViewX, dViewY and
                // dViewZ.
                double z1 = base.dViewZ;
                base.GetAbs3DPos(line.dLongitude2, line.dLatitude2);
                base.GetView3DPos();
                int x2 = (int) (curPos.X + ((float) base.dViewX * (float) fMaga));
                int y2 = (int) (curPos.Y + ((float) base.dViewY * (float) fMaga));
                double z2 = base.dViewZ;
                if ((z1 >= 0.0) && (z2 >= 0.0)) {
                    g.DrawLine(Pens.DarkMagenta, x1, y1, x2, y2);
                }
            }
        }
    }
}
