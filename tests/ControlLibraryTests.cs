using System;
using System.IO;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class ControlLibraryTests
    {
        static Parameter LoadTriggerModule()
        {
            ErrorList errors = new ErrorList();
            Parameter[] modules = ParameterFile.LoadXML(null, TestData.Path(Path.Combine("Controls", "XML", "trigger_module.xml")), null, errors, null);
            Assert.Empty(errors);
            return modules[0];
        }

        [Fact]
        public void TriggerPointNamesFollowTheModulesControlMethod()
        {
            Parameter module = LoadTriggerModule();
            Parameter luxTrigger = module.FromPath("lux_trigger"), aecTrigger = module.FromPath("exp_trigger");

            Assert.False(TriggerControlMethod.IsControlMethodRequiredForTrigger(luxTrigger));
            Assert.Equal(Tuple.Create("start", "end"), TriggerControlMethod.GetTriggerStartAndEndPointNames(luxTrigger));
            Assert.True(TriggerControlMethod.IsControlMethodRequiredForTrigger(aecTrigger));
            Assert.Equal(Tuple.Create("gain_start", "gain_end"), TriggerControlMethod.GetTriggerStartAndEndPointNames(aecTrigger));

            module.FromPath("control_method").FromPath("aec_exp_control").Value = "control_lux_idx";

            Assert.Equal(Tuple.Create("lux_idx_start", "lux_idx_end"), TriggerControlMethod.GetTriggerStartAndEndPointNames(aecTrigger));
        }

        [Fact]
        public void ArrayEditorTakesFixedNumericArraysOnly()
        {
            Parameter module = LoadTriggerModule();

            Assert.True(ParameterArrayEditorSupportedTypes.IsParameterSupported(module.FromPath("gains")));
            Assert.False(ParameterArrayEditorSupportedTypes.IsParameterSupported(module.FromPath("mode")));
        }

        [Fact]
        public void DeltaELabColoursConvertToSrgb()
        {
            double[] rgb = new double[3];

            ImageUtilsEx.CIELabTosRGB(rgb, new[] { 100.0, 0, 0 });
            Assert.Equal(new[] { 1.0, 1.0, 1.0 }, rgb, new RoundedComparer(3));

            ImageUtilsEx.CIELabTosRGB(rgb, new[] { 53.2408, 80.0925, 67.2032 });    // sRGB red
            Assert.Equal(new[] { 1.0, 0.0, 0.0 }, rgb, new RoundedComparer(2));
        }

        class RoundedComparer : System.Collections.Generic.IEqualityComparer<double>
        {
            readonly int m_digits;
            public RoundedComparer(int digits) { m_digits = digits; }
            public bool Equals(double a, double b) { return Math.Round(a, m_digits) == Math.Round(b, m_digits); }
            public int GetHashCode(double value) { return Math.Round(value, m_digits).GetHashCode(); }
        }
    }
}
