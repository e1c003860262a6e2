/*
 * Exercises the parameter library on modules loaded from schema-backed XML. It covers trigger
 * point naming, which parameters the array editor accepts, trigger regions and two-dimensional
 * tables, hue/saturation lists, and the Lab-to-sRGB conversion used for delta E. LoadTriggerModule
 * reads a fixed test file. LoadNestedModule writes its own schema and XML and deletes them as soon
 * as they are parsed, so the tree it returns stands apart from the files.
 */
using System;
using System.IO;
using System.Linq;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class ControlLibraryTests
    {
        static Parameter LoadTriggerModule()
        {
            ErrorList errors = new ErrorList();
            // The module under test is the first in the file, and any load error fails the test
            // before the module is used.
            Parameter[] modules = ParameterFile.LoadXML(null, TestData.Path(Path.Combine("Controls", "XML", "trigger_module.xml")), null, errors, null);
            Assert.Empty(errors);
            return modules[0];
        }

        [Fact]
        public void TriggerPointNamesFollowTheModulesControlMethod()
        {
            Parameter module = LoadTriggerModule();
            Parameter luxTrigger = module.FromPath("lux_trigger"), aecTrigger = module.FromPath("exp_trigger");

            // The lux trigger keeps start/end regardless of control method. The exposure trigger
            // takes its names from control_method/aec_exp_control, which in the test file gives
            // the gain pair.
            Assert.False(TriggerControlMethod.IsControlMethodRequiredForTrigger(luxTrigger));
            Assert.Equal(Tuple.Create("start", "end"), TriggerControlMethod.GetTriggerStartAndEndPointNames(luxTrigger));
            Assert.True(TriggerControlMethod.IsControlMethodRequiredForTrigger(aecTrigger));
            Assert.Equal(Tuple.Create("gain_start", "gain_end"), TriggerControlMethod.GetTriggerStartAndEndPointNames(aecTrigger));

            // Changing the control method in place renames the exposure trigger's points on the
            // next query, with no reload.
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

        /// <summary>
        /// A module with lux groups of gain regions and a two-dimensional table (an array of
        /// single-member structures around a list), loaded from files written to a temporary folder.
        /// </summary>
        static Parameter LoadNestedModule()
        {
            // The GUID-named folder keeps repeated or parallel runs apart. XSD and XML sit side by
            // side because the document finds its schema through ../XSD/nested.xsd.
            string folder = Path.Combine(Path.GetTempPath(), "ControlLibraryTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "XSD"));
            Directory.CreateDirectory(Path.Combine(folder, "XML"));
            string points = "<xs:complexType><xs:sequence><xs:element name='start' type='xs:float'/><xs:element name='end' type='xs:float'/></xs:sequence></xs:complexType>";
            File.WriteAllText(Path.Combine(folder, "XSD", "nested.xsd"), "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>" +
                "<xs:simpleType name='float_list'><xs:list itemType='xs:float'/></xs:simpleType><xs:element name='nested'><xs:complexType><xs:sequence>" +
                "<xs:element name='module_version'><xs:complexType><xs:attribute name='major_revision' type='xs:int'/></xs:complexType></xs:element>" +
                "<xs:element name='chromatix_nested_core'><xs:complexType><xs:sequence><xs:element name='mod_lux_data' minOccurs='1' maxOccurs='8'><xs:complexType><xs:sequence>" +
                "<xs:element name='lux_trigger'>" + points + "</xs:element><xs:element name='lux_data'><xs:complexType><xs:sequence>" +
                "<xs:element name='mod_gain_data' minOccurs='1' maxOccurs='8'><xs:complexType><xs:sequence><xs:element name='gain_trigger'>" + points + "</xs:element>" +
                "<xs:element name='nested_rgn_data'><xs:complexType><xs:sequence><xs:element name='strength' type='xs:int'/></xs:sequence></xs:complexType></xs:element>" +
                "</xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element>" +
                "<xs:element name='lut' minOccurs='1' maxOccurs='8'><xs:complexType><xs:sequence><xs:element name='tab'><xs:complexType><xs:sequence>" +
                "<xs:element name='row' type='float_list'/></xs:sequence></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element>" +
                "</xs:sequence></xs:complexType></xs:element></xs:schema>");
            // Each gain entry carries a strength that identifies it, so a removal can be traced.
            // The two lux groups get 11, 12 and 21, 22, 23, five entries in all.
            Func<int, string> gain = strength => "<mod_gain_data><gain_trigger><start>1</start><end>2</end></gain_trigger><nested_rgn_data><strength>" + strength + "</strength></nested_rgn_data></mod_gain_data>";
            Func<string, string> lux = gains => "<mod_lux_data><lux_trigger><start>1</start><end>2</end></lux_trigger><lux_data>" + gains + "</lux_data></mod_lux_data>";
            // Two lut entries follow the core, each a tab with one float_list row: 1 2 3, then 4 5
            // 6.
            File.WriteAllText(Path.Combine(folder, "XML", "nested.xml"), "<nested xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xsi:noNamespaceSchemaLocation='../XSD/nested.xsd'>" +
                "<module_version major_revision='1'/><chromatix_nested_core>" + lux(gain(11) + gain(12)) + lux(gain(21) + gain(22) + gain(23)) + "</chromatix_nested_core>" +
                "<lut><tab><row>1 2 3</row></tab></lut><lut><tab><row>4 5 6</row></tab></lut></nested>");
            ErrorList errors = new ErrorList();
            Parameter[] modules = ParameterFile.LoadXML(null, Path.Combine(folder, "XML", "nested.xml"), null, errors, null);
            // The folder is removed before the errors are checked, so the parsed tree must not
            // depend on the files afterwards.
            Directory.Delete(folder, true);
            Assert.Empty(errors);
            return modules[0];
        }

        [Fact]
        public void TriggerRegionIsEditedAtItsStructuresPlaceInTheGainArray()
        {
            Parameter module = LoadNestedModule();
            Parameter core = module.FromPath("chromatix_nested_core");
            Assert.True(core.IsCoreParameter);
            // Regions are counted across both lux groups in document order, so 2 + 3 gain entries
            // give five.
            Parameter[] regions = core.TriggerRegions;
            Assert.Equal(5, regions.Length);

            // Region 4 (strength 22): the editor edits the array above its structure at the
            // structure's place, the second gain entry of the second lux group.
            Parameter region = regions[3], structure = region.Parent;
            Assert.True(region.IsTriggerRegion && structure.IsTriggerStructure && structure.Parent.IsArray);
            Assert.Equal(1, structure.Index);

            // Removal goes through the array two levels above the region, at the structure's
            // index, which drops the whole gain entry with its trigger.
            region.Parent.Parent.RemoveAt(structure.Index);
            // core[0] is the lux group array and [1] the second group. Its gain entries now skip
            // strength 22, and the region list shrinks to four.
            Parameter gains = core[0][1].Find("lux_data").Find("mod_gain_data");
            Assert.Equal(new[] { "21", "23" }, gains.Cast<Parameter>().Select(g => g.Find("nested_rgn_data").Find("strength").Value.ToString()));
            Assert.Equal(4, core.TriggerRegions.Length);
        }

        [Fact]
        public void TwoDimensionalArrayKeepsItsRowsInsideSingleMemberStructures()
        {
            Parameter lut = LoadNestedModule().FromPath("lut");

            Assert.True(lut.IsTwoDimensional);
            // lut[1] is the second entry, [0] its tab and [0] the row inside. The row's
            // grandparent index of 1 ties it back to that entry.
            Parameter row = lut[1][0][0];
            Assert.Equal(1, lut[1][0].Count);
            Assert.Equal(1, row.Parent.Parent.Index);
            Assert.Equal(new[] { 4.0, 5.0, 6.0 }, row.Cast<Parameter>().Select(cell => Convert.ToDouble(cell.Value)));
            Assert.True(row[2].IsNumeric);
        }

        [Fact]
        public void SaturationIsAddedToASingleHue()
        {
            HueSaturation values = new HueSaturation();
            values.AddHue(120);

            // With one hue set, adding a saturation yields a single new entry and a count of 1.
            Assert.Single(values.AddSaturation(0.5f));
            Assert.Equal(1, values.SaturationCount);
        }

        [Fact]
        public void DeltaELabColoursConvertToSrgb()
        {
            double[] rgb = new double[3];

            // L=100 with no chroma is white, so every channel is 1 to three places. The red case
            // is held to two places, which leaves room for the rounding in its Lab digits.
            ImageUtilsEx.CIELabTosRGB(rgb, new[] { 100.0, 0, 0 });
            Assert.Equal(new[] { 1.0, 1.0, 1.0 }, rgb, new RoundedComparer(3));

            ImageUtilsEx.CIELabTosRGB(rgb, new[] { 53.2408, 80.0925, 67.2032 });    // sRGB red
            Assert.Equal(new[] { 1.0, 0.0, 0.0 }, rgb, new RoundedComparer(2));
        }

        /// <summary>
        /// Compares doubles after rounding to m_digits places, and GetHashCode rounds the same way
        /// so values it calls equal hash alike.
        /// </summary>
        class RoundedComparer : System.Collections.Generic.IEqualityComparer<double>
        {
            readonly int m_digits;
            public RoundedComparer(int digits) { m_digits = digits; }
            public bool Equals(double a, double b) { return Math.Round(a, m_digits) == Math.Round(b, m_digits); }
            public int GetHashCode(double value) { return Math.Round(value, m_digits).GetHashCode(); }
        }
    }
}
