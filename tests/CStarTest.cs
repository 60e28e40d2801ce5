/*
 * Reads one line of the stars2.csv layout that CStar's header states.
 */
namespace ixtevik.Tests {
    using Xunit;

    public class CStarTest {
        [Fact]
        public void SetFromLineFillsNamePlaceAndMagnitude() {
            CStar cStar = new CStar();
            cStar.SetFromLine("Betelgeuse ,5.9195,-7.4071,0.50");
            Assert.Equal("Betelgeuse", cStar.sName.Trim());
            Assert.Equal(5.9195, cStar.dLongitude);
            Assert.Equal(-7.4071, cStar.dLatitude);
            Assert.Equal(0.50, cStar.dGrade);
        }
    }
}
