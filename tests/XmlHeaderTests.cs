/*
 * Reads a pedestal tuning XML from the test data through the header parser the factory builds for
 * its header type, then checks that the enable flag is 1.
 */
using Xunit;

namespace Tests
{
    public class XmlHeaderTests
    {
        [Fact]
        public void PedestalTuningXmlIsReadThroughItsHeaderParser()
        {
            var parser = new XmlHeaderLibrary.XmlParserFactory().createHeaderParser_main(HeaderType.PEDEST_V13_BPS_MODULE);

            Assert.True(parser.parseHeaderData(null, TestData.Path("XmlHeader/pedestal13_bps.xml"), false));
            var data = (xmlheader_fensalix_bps_main.chromatix_pedestal13Type)parser.get_data();
            Assert.Equal(1, data.enable_section.pedestal_enable);
        }
    }
}
