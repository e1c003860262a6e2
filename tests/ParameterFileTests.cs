using System;
using System.IO;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class ParameterFileTests : IDisposable
    {
        readonly string m_folder = TestData.CopyFolder("Parameters");

        public void Dispose()
        {
            Directory.Delete(m_folder, true);
        }

        [Fact]
        public void ModuleXmlLoadsAndSavesAgainWithItsNewValue()
        {
            ErrorList errors = new ErrorList();
            Parameter[] modules = ParameterFile.LoadXML(null, Path.Combine(m_folder, "XML", "demo_module.xml"), null, errors, null);
            Assert.Empty(errors);
            Parameter module = Assert.Single(modules);
            Assert.Equal(2.5f, Utilities.ConvertToFloat(module.FromPath("gain").Value));

            module.FromPath("gain").Value = 4.25f;
            string saved = Path.Combine(m_folder, "XML", "saved.xml");
            Assert.Equal(MessageResultType.OK, module.WriteXML(saved, false, 0));

            Parameter reloaded = Assert.Single(ParameterFile.LoadXML(null, saved, null, errors, null));
            Assert.Empty(errors);
            Assert.Equal(4.25f, Utilities.ConvertToFloat(reloaded.FromPath("gain").Value));
        }
    }
}
