/*
 * The orbit sums that place the Sun, the Moon and the planets: Kepler's equation, the wrapping of
 * the angles, the rotation and the geocentric longitudes with Main's elements.
 */
namespace ixtevik.Tests {
    using System;
    using Xunit;

    public class CPlanetTest {
        [Fact]
        public void RevolutionAngleIsWrappedAndSolvesKepler() {
            CPlanet cPlanet = new CPlanet();
            cPlanet.dRevolutionCycle = 100.0;
            cPlanet.dKinnichi = 30.0;
            cPlanet.dRisin = 0.2;
            // Each row is dKinten, the argument and the expected angle over π. In row three, 125
            // over a cycle of 100 is 1.25 turns, or 450°, and comes back as 0.5π. In row one, -90°
            // comes back as 1.5π, and in row two 360° stays 2π rather than 0.
            double[,] adCases = { { -90.0, 0.0, 1.5 }, { 360.0, 0.0, 2.0 }, { 0.0, 125.0, 0.5 } };
            for (int i = 0; i < adCases.GetLength(0); i++) {
                cPlanet.dKinten = adCases[i, 0];
                cPlanet.CalcRevolutionAngle2(adCases[i, 1]);
                Assert.Equal(adCases[i, 2] * Math.PI, cPlanet.dRevolutionAngle, 9);
                // dRsinnAngle must solve Kepler's equation E − e·sin E = M, with e as dRisin's 0.2
                // and M as the revolution angle less dKinnichi in radians. The check uses six
                // digits, not nine.
                double dMean = cPlanet.dRevolutionAngle - 30.0 * Math.PI / 180.0;
                Assert.Equal(dMean, cPlanet.dRsinnAngle - 0.2 * Math.Sin(cPlanet.dRsinnAngle), 6);
            }
        }

        [Fact]
        public void RotationAngleIsTheHourOfTheSky() {
            CPlanet cPlanet = new CPlanet();
            cPlanet.dRevolutionAngle = Math.PI;
            cPlanet.CalcRotationAngle(3600.0);
            Assert.Equal(11.0, cPlanet.dRotationAngle, 9);
        }

        [Fact]
        public void PlanetsStandWhereTheAlmanacPutsThem() {
            using (MainForm f = new MainForm()) {
                f.SetMoment("2026年12月18日", "21時00分");
                CPlanet[] acPlanets = { f.main.cJupiter, f.main.cMars, f.main.cSaturn };
                // The almanac longitudes are in degrees. The view angle is in radians, so it is
                // converted and folded into 0–360° before the ±1.5° check, which lets a negative
                // angle compare too.
                double[] adAlmanac = { 146.6, 156.9, 7.5 };
                f.Draw();
                for (int i = 0; i < acPlanets.Length; i++) {
                    double dLongitude = acPlanets[i].dViewAngleLong * 180.0 / Math.PI;
                    Assert.InRange((dLongitude + 360.0) % 360.0, adAlmanac[i] - 1.5, adAlmanac[i] + 1.5);
                }
            }
        }
    }
}
