/*
 * Parses one line of the sky-name table. The first comma field gives three fixed-width numbers
 * combined into dLongitude. The second gives a sign character and three numbers for dLatitude, and
 * the third is the untrimmed name.
 */
namespace ixtevik {
    using System;

    internal class CName {
        public double dLatitude;
        public double dLongitude;
        public string sName;

        public void SetFromLine(string sLine) {
            string[] strArray = sLine.Split(new char[] { ',' });
            double first;
            double second;
            double third;
            // A part that fails to parse becomes −9999 and is still added in. Short fields, or
            // fewer than three fields, throw.
            if (!double.TryParse(strArray[0].Substring(0, 2), out first)) {
                first = -9999.0;
            }
            if (!double.TryParse(strArray[0].Substring(3, 2), out second)) {
                second = -9999.0;
            }
            if (!double.TryParse(strArray[0].Substring(6, 4), out third)) {
                third = -9999.0;
            }
            this.dLongitude = first + (second / 60.0) + (third / 3600.0);
            if (!double.TryParse(strArray[1].Substring(1, 2), out first)) {
                first = -9999.0;
            }
            if (!double.TryParse(strArray[1].Substring(4, 2), out second)) {
                second = -9999.0;
            }
            if (!double.TryParse(strArray[1].Substring(7, 2), out third)) {
                third = -9999.0;
            }
            // dLatitude stays −9999 when the sign character is neither + nor −.
            this.dLatitude = -9999.0;
            if (strArray[1].Substring(0, 1) == "+") {
                this.dLatitude = first + (second / 60.0) + (third / 3600.0);
            } else if (strArray[1].Substring(0, 1) == "-") {
                this.dLatitude = -(first + (second / 60.0) + (third / 3600.0));
            }
            this.sName = strArray[2];
        }
    }
}
