/*
 * Parses one line of stars2.csv: "name,right ascension in hours,declination in degrees,magnitude",
 * for example "58Alp Ori,5.9195,7.4069,0.50". The name is kept untrimmed, as CName keeps its
 * own; CStars compares it trimmed.
 */
namespace ixtevik {
    using System;

    public class CStar {
        public double dGrade;
        public double dLatitude;
        public double dLongitude;
        public string sName;

        public void SetFromLine(string sLine) {
            string[] strArray = sLine.Split(new char[] { ',' });
            this.sName = strArray[0];
            this.dLongitude = double.Parse(strArray[1]);
            this.dLatitude = double.Parse(strArray[2]);
            this.dGrade = double.Parse(strArray[3]);
        }
    }
}
