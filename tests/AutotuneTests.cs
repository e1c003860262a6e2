using System.IO;
using System.Reflection;
using System.Xml.Linq;
using ChromatixFrameworkIPE.SimulatorResults;
using Xunit;

namespace Tests
{
    public class AutotuneTests
    {
        /// <summary>
        /// The ANR and TF connections write AutoTunePresets.xml, the PPS connection pps_params.xml,
        /// beside the autotune starter from these resources of ChromatixFrameworkIPE (read as
        /// ChromatixIPEModel.CopyResourceToString reads them): both are there as XML.
        /// </summary>
        [Fact]
        public void AutotuneResourcesAreShippedAsXml()
        {
            Assembly framework = typeof(SimulatorResultItemOutput).Assembly;
            foreach (string resource in new[] { "ChromatixFrameworkIPE.Resources.AutoTunePresets.xml", "ChromatixFrameworkIPE.Resources.pps_params.xml" })
            {
                using (Stream stream = framework.GetManifestResourceStream(resource))
                {
                    Assert.NotNull(stream);
                    Assert.NotNull(XDocument.Load(stream).Root);
                }
            }
        }
    }
}
