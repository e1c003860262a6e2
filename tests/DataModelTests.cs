using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DataModel;
using DataModel.ISPCode;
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

        /// <summary>
        /// In an MFNR blend scenario the TF model links the MF model of the SW_CONTROL pipeline,
        /// made by the MF loader, and reads its frame count. The loaders' assemblies are looked
        /// for in the program's folder, which for the tests is the test assembly's.
        /// </summary>
        [Fact]
        public void MfnrBlendTfModelReadsTheFrameCountOfTheSwControlMfModel()
        {
            typeof(ModelManager).GetField("<AppPath>k__BackingField", BindingFlags.Static | BindingFlags.NonPublic)
                .SetValue(null, Path.GetDirectoryName(typeof(DataModelTests).Assembly.Location));
            string project = TestData.CopyFolder("MfnrProject");
            try
            {
                ModelManager.OpenProject(new FileInfo(Path.Combine(project, "project.txt")));
                var scenario = ModelManager.Root.FindScenario();

                var tf = (TfCore.TFISPModel)scenario.GetPipeline(IspPipelines.IPE).GetModule(IspModules.TF).Model;

                Assert.Same(scenario.GetPipeline(IspPipelines.SW_CONTROL).GetModule(IspModules.MF).Model, tf.MfModel);
                Assert.Equal(3, tf.MfNumOfFrames);
            }
            finally
            {
                Directory.Delete(project, true);
            }
        }
    }
}
