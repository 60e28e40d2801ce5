/*
 * CName.SetFromLine's branches: the declination's sign, and a field that does not parse.
 */
namespace ixtevik.Tests {
    using Xunit;

    public class CNameTest {
        [Fact]
        public void SetFromLineReadsSexagesimalSignAndBadFields() {
            CName cName = new CName();
            // A minus sign makes the whole declination negative, not only its degrees. A second
            // field with neither sign reads as -9999.0.
            cName.SetFromLine("05 25 36.0,-02 48 36,オリオン座");
            Assert.Equal(5.0 + 25.0 / 60.0 + 36.0 / 3600.0, cName.dLongitude, 9);
            Assert.Equal(-(2.0 + 48.0 / 60.0 + 36.0 / 3600.0), cName.dLatitude, 9);
            Assert.Equal("オリオン座", cName.sName);
            cName.SetFromLine("05 25 36.0, 02 48 36,オリオン座");
            Assert.Equal(-9999.0, cName.dLatitude);
            // A minute field that does not parse counts as -9999 and is summed like any other
            // minute. A leading + is taken as positive.
            cName.SetFromLine("05 xx 36.0,+02 48 36,オリオン座");
            Assert.Equal(5.0 - 9999.0 / 60.0 + 36.0 / 3600.0, cName.dLongitude, 9);
            Assert.Equal(2.0 + 48.0 / 60.0 + 36.0 / 3600.0, cName.dLatitude, 9);
        }
    }
}
