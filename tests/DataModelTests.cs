using System;
using System.IO;
using System.Linq;
using DataModel;
using DataModel.Xml;
using Xunit;

namespace Tests
{
    public class DataModelTests : IDisposable
    {
        readonly string m_project = TestData.CopyFolder("DataModelProject");

        public void Dispose()
        {
            Directory.Delete(m_project, true);
        }

        [Fact]
        public void OpenedProjectReadsItsModuleAndKeepsValuesInRange()
        {
            ModelManager.OpenProject(new FileInfo(Path.Combine(m_project, "project.txt")));

            var scenario = ModelManager.Root.FindScenario();
            var module = scenario.GetPipelines().SelectMany(p => p.GetModules()).Single();
            var data = module.GetModuleData();
            Assert.Equal(2, data.Core.GetRegions().Length);

            var bls = (XmlWrapperFix)data.Core.Region["minmax_bls"];
            Assert.Equal("10", bls.Value.ToString());
            bls.ValueString = "300";    // outside the schema's range [0, 255]
            Assert.Equal("10", bls.Value.ToString());
            bls.ValueString = "42";
            Assert.Equal("42", bls.Value.ToString());
        }
    }
}
