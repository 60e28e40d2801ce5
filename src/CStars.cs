/*
 * Holds the stars2.csv table. ProtStars projects every star through the CSky base and draws a dot
 * shaded by dGrade. GetStar reports screen coordinates through the starX and starY fields, while
 * GetStar2 returns the matching CStar for callers such as CLines.
 */
namespace ixtevik {
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;

    public class CStars : CSky {
        private ArrayList alStars = new ArrayList();
        private const string sStarsFileName = ".\\stars2.csv";
        public int starX;
        public int starY;

        public void LoadStars() {
            using (StreamReader reader = File.OpenText(sStarsFileName)) {
                while (!reader.EndOfStream) {
                    string line = reader.ReadLine();
                    int index = this.alStars.Add(new CStar());
                    ((CStar) this.alStars[index]).SetFromLine(line);
                }
            }
        }

        public void ProtStars(Graphics g, Point curPos, double fMaga) {
            for (int i = 0; i < this.alStars.Count; i++) {
                double dLatitude = ((CStar) this.alStars[i]).dLatitude;
                double dLongitude = ((CStar) this.alStars[i]).dLongitude;
                double dGrade = ((CStar) this.alStars[i]).dGrade;
                base.GetAbs3DPos(dLongitude, dLatitude);
                base.GetView3DPos();
                if (base.dViewZ >= 0.0) {
                    int x = ((int) (base.dViewX * fMaga)) + curPos.X;
                    int y = ((int) (base.dViewY * fMaga)) + curPos.Y;
                    // A smaller dGrade draws a brighter, larger dot. Above 3 the dot is 2 pixels
                    // in one of four shades, above 2 it is 3 pixels white, and otherwise it is a
                    // centred 5-pixel dot. For example, 4.5 gives light gray.
                    if (dGrade > 6.0) {
                        g.FillEllipse(Brushes.DarkGray, x - 1, y - 1, 2, 2);
                    } else if (dGrade > 5.0) {
                        g.FillEllipse(Brushes.Gray, x - 1, y - 1, 2, 2);
                    } else if (dGrade > 4.0) {
                        g.FillEllipse(Brushes.LightGray, x - 1, y - 1, 2, 2);
                    } else if (dGrade > 3.0) {
                        g.FillEllipse(Brushes.White, x - 1, y - 1, 2, 2);
                    } else if (dGrade > 2.0) {
                        g.FillEllipse(Brushes.White, x - 1, y - 1, 3, 3);
                    } else {
                        g.FillEllipse(Brushes.White, x - 2, y - 2, 5, 5);
                    }
                }
            }
        }

        /// <summary>
        /// Names are compared trimmed and case-sensitively, and the first match wins. With no match
        /// starX and starY end at −9999, and with an empty table they keep their old values.
        /// </summary>
        public void GetStar(Point curPos, double fMaga, string s) {
            for (int i = 0; i < this.alStars.Count; i++) {
                this.starX = -9999;
                this.starY = -9999;
                if (((CStar) this.alStars[i]).sName.Trim() == s.Trim()) {
                    double dLatitude = ((CStar) this.alStars[i]).dLatitude;
                    double dLongitude = ((CStar) this.alStars[i]).dLongitude;
                    base.GetAbs3DPos(dLongitude, dLatitude);
                    base.GetView3DPos();
                    this.starX = ((int) (base.dViewX * fMaga)) + curPos.X;
                    this.starY = ((int) (base.dViewY * fMaga)) + curPos.Y;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns null when no name matches, and a null s throws on Trim.
        /// </summary>
        public CStar GetStar2(string s) {
            for (int i = 0; i < this.alStars.Count; i++) {
                if (((CStar) this.alStars[i]).sName.Trim() == s.Trim()) {
                    return (CStar) this.alStars[i];
                }
            }
            return null;
        }
    }
}
