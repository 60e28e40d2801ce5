/*
 * Computes where an orbiting body appears and how much of it is lit. CalcRevolutionAngle2, or
 * CalcRevolutionAngleMoon for elements that change with time, turns a day count into the solved
 * orbit angle dRsinnAngle. CalcAngle then places this body and an Earth instance on their orbits
 * and derives the view angles, dDistance and the lighting angle dRay, which Draw turns into a dark
 * disk with a lit overlay. The element fields are read as degrees, and every computed angle is in
 * radians.
 */
namespace ixtevik {
    using System;
    using System.Drawing;

    public class CPlanet : CSky {
        public double dDistance;
        public double dKeisha;
        public double dKinnichi;
        public double dKinnichi1;
        public double dKinnichi2;
        public double dKinnichi3;
        public double dKinnichi4;
        public double dKinnichi5;
        public double dKinten;
        public double dKinten1;
        public double dKinten2;
        public double dKinten3;
        public double dKinten4;
        public double dKinten5;
        public double dRadius;
        public double dRay;
        public double dRevolutionAngle;
        public double dRevolutionCycle;
        public double dRisin;
        public double dRotationAngle;
        public double dRsinnAngle;
        public double dShoukou;
        public double dShoukou1;
        public double dShoukou2;
        public double dShoukou3;
        public double dShoukou4;
        public double dShoukou5;
        public double dVernalEquinox;
        public double dViewAngleLati;
        public double dViewAngleLong;

        /// <summary>
        /// Both this body and cEarth need dRsinnAngle set beforehand, and dRisin must lie within ±1
        /// or the square root yields NaN.
        /// </summary>
        public void CalcAngle(CPlanet cEarth) {
            // This is the position on the ellipse measured from its focus, in units of dRadius.
            // For dRisin = 0 and dRsinnAngle = θ it is (cos θ, sin θ), a unit circle.
            double orbitX = Math.Cos(cEarth.dRsinnAngle) - cEarth.dRisin;
            double orbitY = Math.Sin(cEarth.dRsinnAngle) * Math.Sqrt(1.0 - (cEarth.dRisin * cEarth.dRisin));
            double trueLongitude = Math.Atan2(orbitY, orbitX) + ((cEarth.dKinnichi * Math.PI) / 180.0);
            double argLatitude = trueLongitude - ((cEarth.dShoukou * Math.PI) / 180.0);
            double orbitRadius = Math.Sqrt((orbitX * orbitX) + (orbitY * orbitY));
            double earthX = (orbitRadius * cEarth.dRadius) * Math.Cos(trueLongitude);
            double earthY = (orbitRadius * cEarth.dRadius) * Math.Sin(trueLongitude);
            double earthZ = ((orbitRadius * cEarth.dRadius) * Math.Sin(argLatitude)) * Math.Sin((cEarth.dKeisha * Math.PI) / 180.0);
            orbitX = Math.Cos(this.dRsinnAngle) - this.dRisin;
            orbitY = Math.Sin(this.dRsinnAngle) * Math.Sqrt(1.0 - (this.dRisin * this.dRisin));
            trueLongitude = Math.Atan2(orbitY, orbitX) + ((this.dKinnichi * Math.PI) / 180.0);
            argLatitude = trueLongitude - ((this.dShoukou * Math.PI) / 180.0);
            orbitRadius = Math.Sqrt((orbitX * orbitX) + (orbitY * orbitY));
            double planetX = (orbitRadius * this.dRadius) * Math.Cos(trueLongitude);
            double planetY = (orbitRadius * this.dRadius) * Math.Sin(trueLongitude);
            double planetZ = ((orbitRadius * this.dRadius) * Math.Sin(argLatitude)) * Math.Sin((this.dKeisha * Math.PI) / 180.0);
            double dx = planetX - earthX;
            double dy = planetY - earthY;
            double dz = planetZ - earthZ;
            // dDistance leaves out dz, and the latitude is the elevation of dz above that
            // horizontal distance.
            this.dDistance = Math.Sqrt((dx * dx) + (dy * dy));
            this.dViewAngleLong = Math.Atan2(dy, dx);
            this.dViewAngleLati = Math.Atan2(dz, this.dDistance);
            // Rotating the body's own position by −dViewAngleLong makes dRay the angle between
            // that position and the line of sight from Earth, in (−π, π].
            orbitX = (planetX * Math.Cos(this.dViewAngleLong)) + (planetY * Math.Sin(this.dViewAngleLong));
            orbitY = (planetY * Math.Cos(this.dViewAngleLong)) - (planetX * Math.Sin(this.dViewAngleLong));
            this.dRay = Math.Atan2(orbitY, orbitX);
        }

        /// <summary>
        /// Unlike CalcAngle, this method subtracts no Earth position and leaves dDistance and dRay
        /// unchanged. Both element sums are cubic in dMJD: the 1-field is added times dMJD, and the
        /// 3- and 5-fields are subtracted times dMJD² and dMJD³.
        /// </summary>
        public void CalcAngleMoon(double dMJD) {
            double orbitX = Math.Cos(this.dRsinnAngle) - this.dRisin;
            double orbitY = Math.Sin(this.dRsinnAngle) * Math.Sqrt(1.0 - (this.dRisin * this.dRisin));
            double perihelion = ((((this.dKinnichi + (this.dKinnichi1 * dMJD)) + this.dKinnichi2) - ((this.dKinnichi3 * dMJD) * dMJD)) + this.dKinnichi4) - (((this.dKinnichi5 * dMJD) * dMJD) * dMJD);
            perihelion = (perihelion * Math.PI) / 180.0;
            // The two loops bring the value into [0, 2π). For example, 7.0 becomes 0.717, then
            // −5.566, then 0.717.
            while (perihelion > 0.0) {
                perihelion -= 2 * Math.PI;
            }
            while (perihelion < 0.0) {
                perihelion += 2 * Math.PI;
            }
            double trueLongitude = Math.Atan2(orbitY, orbitX) + perihelion;
            double node = ((((this.dShoukou + (this.dShoukou1 * dMJD)) + this.dShoukou2) - ((this.dShoukou3 * dMJD) * dMJD)) + this.dShoukou4) - (((this.dShoukou5 * dMJD) * dMJD) * dMJD);
            node = (node * Math.PI) / 180.0;
            while (node > 0.0) {
                node -= 2 * Math.PI;
            }
            while (node < 0.0) {
                node += 2 * Math.PI;
            }
            double argLatitude = trueLongitude - node;
            double cosLongitude = Math.Cos(trueLongitude);
            double sinLongitude = Math.Sin(trueLongitude);
            double z = Math.Sin(argLatitude) * Math.Sin((this.dKeisha * Math.PI) / 180.0);
            // atan2 wraps trueLongitude into (−π, π]. The square root below is always 1, so the
            // latitude is atan2(z, 1).
            this.dViewAngleLong = Math.Atan2(sinLongitude, cosLongitude);
            this.dViewAngleLati = Math.Atan2(z, Math.Sqrt((cosLongitude * cosLongitude) + (sinLongitude * sinLongitude)));
        }

        public void CalcRevolutionAngle2(double dMJD) {
            double meanMotion = 2 * Math.PI / this.dRevolutionCycle;
            this.dRevolutionAngle = ((this.dKinten * Math.PI) / 180.0) + (meanMotion * dMJD);
            // Subtracting 2π until the value is not positive, then adding 2π once, leaves it in
            // (0, 2π] for any start above −2π.
            while (this.dRevolutionAngle > 0.0) {
                this.dRevolutionAngle -= 2 * Math.PI;
            }
            this.dRevolutionAngle += 2 * Math.PI;
            double meanAnomaly = this.dRevolutionAngle - ((this.dKinnichi * Math.PI) / 180.0);
            double eccAnomaly = meanAnomaly;
            // This applies Newton's method to M = E − dRisin·sin E, starting at E = M. There is no
            // iteration cap; the loop ends only when a step is below 1e-7. With dRisin = 0.1 and M
            // = 1.0, E goes 1.0 → 1.0890 → 1.0886.
            while (true) {
                double next = eccAnomaly + ((((meanAnomaly - eccAnomaly) + (this.dRisin * Math.Sin(eccAnomaly))) / (1.0 - (this.dRisin * Math.Cos(eccAnomaly)))));
                if (Math.Abs(next - eccAnomaly) < 1E-07) {
                    this.dRsinnAngle = next;
                    return;
                }
                eccAnomaly = next;
            }
        }

        /// <summary>
        /// This matches CalcRevolutionAngle2, except that dKinten and dKinnichi become cubic
        /// polynomials in dMJD and the angle is wrapped into [0, 2π).
        /// </summary>
        public void CalcRevolutionAngleMoon(double dMJD) {
            double meanMotion = 2 * Math.PI / this.dRevolutionCycle;
            this.dRevolutionAngle = ((this.dKinten + ((this.dKinten1 * dMJD) + this.dKinten2) - ((this.dKinten3 * dMJD) * dMJD) + this.dKinten4) - (((this.dKinten5 * dMJD) * dMJD) * dMJD)) * Math.PI / 180.0;
            this.dRevolutionAngle += meanMotion * dMJD;
            while (this.dRevolutionAngle > 0.0) {
                this.dRevolutionAngle -= 2 * Math.PI;
            }
            while (this.dRevolutionAngle < 0.0) {
                this.dRevolutionAngle += 2 * Math.PI;
            }
            double perihelion = ((this.dKinnichi + ((this.dKinnichi1 * dMJD) + this.dKinnichi2) - ((this.dKinnichi3 * dMJD) * dMJD) + this.dKinnichi4) - (((this.dKinnichi5 * dMJD) * dMJD) * dMJD)) * Math.PI / 180.0;
            while (perihelion > 0.0) {
                perihelion -= 2 * Math.PI;
            }
            while (perihelion < 0.0) {
                perihelion += 2 * Math.PI;
            }
            double meanAnomaly = this.dRevolutionAngle - perihelion;
            double eccAnomaly = meanAnomaly;
            while (true) {
                double next = eccAnomaly + ((((meanAnomaly - eccAnomaly) + (this.dRisin * Math.Sin(eccAnomaly))) / (1.0 - (this.dRisin * Math.Cos(eccAnomaly)))));
                if (Math.Abs(next - eccAnomaly) < 1E-07) {
                    this.dRsinnAngle = next;
                    return;
                }
                eccAnomaly = next;
            }
        }

        /// <summary>
        /// The result is in hours. For example, dRevolutionAngle = π and dSecond = 3600 give −12 −
        /// 1 = −13, which is stored as 11.
        /// </summary>
        public void CalcRotationAngle(double dSecond) {
            this.dRotationAngle = (-this.dRevolutionAngle * 24.0) / (2 * Math.PI);
            this.dRotationAngle -= dSecond / 3600.0;
            while (this.dRotationAngle < 0.0) {
                this.dRotationAngle += 24.0;
            }
        }

        public void Draw(Graphics g, float x, float y, double dRatio, Color c, float fScale) {
            Pen pen = new Pen(c);
            Pen pen2 = new Pen(Color.FromArgb(0x20, 0x20, 0x20));
            // A body four times farther away draws at half the radius. dDistance must be non-zero,
            // as CalcAngle leaves it.
            float size = (float) Math.Sqrt(dRatio / this.dDistance);
            using (Brush brush2 = pen2.Brush) g.FillEllipse(brush2, x - (fScale * size), y - (fScale * size), (fScale * 2f) * size, (fScale * 2f) * size);
            // Points 0–4 trace the full rim on the side given by the sign of dRay, and points 5–7
            // come back along the terminator, scaled by cos dRay on the opposite side.
            Point[] points = new Point[9];
            double cosRay = Math.Cos(this.dRay);
            points[0].X = (int) x;
            points[0].Y = (int) (y - (fScale * size));
            points[1].X = (int) (x + ((((fScale * size) * 0.66) * Math.Sign(this.dRay))));
            points[1].Y = (int) (y - ((fScale * size) * 0.66));
            points[2].X = (int) (x + ((double) (fScale * size) * Math.Sign(this.dRay)));
            points[2].Y = (int) y;
            points[3].X = (int) (x + ((((fScale * size) * 0.66) * Math.Sign(this.dRay))));
            points[3].Y = (int) (y + ((fScale * size) * 0.66));
            points[4].X = (int) x;
            points[4].Y = (int) (y + (fScale * size));
            // At dRay = π/2 the terminator runs down the centre and half the disk fills. Near 0
            // the whole disk fills, and toward π the fill narrows to a crescent. At exactly 0
            // every X collapses to x.
            points[5].X = (int) (x + (((((fScale * size) * 0.66) * Math.Sign(-this.dRay)) * cosRay)));
            points[5].Y = (int) (y + ((fScale * size) * 0.66));
            points[6].X = (int) (x + (((double) (fScale * size) * Math.Sign(-this.dRay)) * cosRay));
            points[6].Y = (int) y;
            points[7].X = (int) (x + (((((fScale * size) * 0.66) * Math.Sign(-this.dRay)) * cosRay)));
            points[7].Y = (int) (y - ((fScale * size) * 0.66));
            points[8].X = points[0].X;
            points[8].Y = points[0].Y;
            using (Brush brush = pen.Brush) g.FillPolygon(brush, points);
            pen.Dispose();
            pen2.Dispose();
        }
    }
}
