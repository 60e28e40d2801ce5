/*
 * CSky's wrapping of the top longitude, and the star look-up that the constellation lines rest on.
 */
namespace ixtevik.Tests {
    using System;
    using System.IO;
    using Xunit;

    public class CSkyTest {
        /// <summary>
        /// Reaches SetTopLongitude and dTopLongitude from outside CSky.
        /// </summary>
        private class CSkyTop : CSky {
            public double Top(double d) {
                SetTopLongitude(d);
                return dTopLongitude;
            }
        }

        [Fact]
        public void TopLongitudeWrapsIntoTheDay() {
            CSkyTop cSky = new CSkyTop();
            // Longitudes wrap into the 24-hour day: 25.5 loses 24, −1.5 gains 24, and 12.0 is left
            // as it is.
            Assert.Equal(1.5, cSky.Top(25.5));
            Assert.Equal(22.5, cSky.Top(-1.5));
            Assert.Equal(12.0, cSky.Top(12.0));
        }

        [Fact]
        public void UnknownStarIsNullAndItsLineThrows() {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            CStars cStars = new CStars();
            cStars.LoadStars();
            // Spaces around the name are ignored, and an unknown name gives null. LoadLines given
            // a CStars that was never loaded meets such a null and throws.
            Assert.Equal(7.4069, cStars.GetStar2(" 58Alp Ori ").dLatitude);
            Assert.Null(cStars.GetStar2("Nemesis"));
            Assert.Throws<NullReferenceException>(() => new CLines().LoadLines(new CStars()));
        }
    }
}
