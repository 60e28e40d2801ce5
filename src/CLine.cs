/*
 * Holds two names, each with a longitude and a latitude.
 */
using System;

namespace ixtevik
{
    public class CLine
    {
        public string sName1;
        public string sName2;
        public double dLongitude1;
        public double dLongitude2;
        public double dLatitude1;
        public double dLatitude2;

        /// <summary>
        /// Takes the first two comma-separated fields as names and throws IndexOutOfRangeException
        /// if there are fewer; the coordinates stay unchanged.
        /// </summary>
        public void SetFromLine(string sLine)
        {
            char[] a = { ',' };
            string[] s = sLine.Split(a);

            sName1 = s[0];
            sName2 = s[1];

        }
    }
}
