/*
 * Loads a module's parameter XML through ParameterFile.LoadXML and checks values, ranges and what
 * WriteXML emits. Each test works on its own temporary copy of the Parameters data folder. Some
 * tests first rewrite the schema or data text in place, then load it. Dispose deletes the copy.
 * xUnit builds a new instance for every fact, so one test's edits never reach another.
 */
using System;
using System.IO;
using RalnoZa;
using Xunit;

namespace Tests
{
    public class ParameterFileTests : IDisposable
    {
        /// <summary>
        /// Made once per instance, so each fact starts from an unmodified copy of the data.
        /// </summary>
        readonly string m_folder = TestData.CopyFolder("Parameters");

        public void Dispose()
        {
            // The recursive delete also removes files the tests write, such as saved.xml.
            Directory.Delete(m_folder, true);
        }

        [Fact]
        public void ModuleXmlLoadsAndSavesAgainWithItsNewValue()
        {
            ErrorList errors = new ErrorList();
            Parameter[] modules = ParameterFile.LoadXML(null, Path.Combine(m_folder, "XML", "demo_module.xml"), null, errors, null);
            Assert.Empty(errors);
            Parameter module = Assert.Single(modules);
            // The data file's 2.5 is the starting value, so reading 4.25 after the reload shows
            // the write took effect.
            Assert.Equal(2.5f, Utilities.ConvertToFloat(module.FromPath("gain").Value));

            module.FromPath("gain").Value = 4.25f;
            string saved = Path.Combine(m_folder, "XML", "saved.xml");
            Assert.Equal(MessageResultType.OK, module.WriteXML(saved, false, 0));

            // The same error list is reused; it was asserted empty above, so any entry now comes
            // from the reload.
            Parameter reloaded = Assert.Single(ParameterFile.LoadXML(null, saved, null, errors, null));
            Assert.Empty(errors);
            Assert.Equal(4.25f, Utilities.ConvertToFloat(reloaded.FromPath("gain").Value));
        }

        /// <summary>
        /// A range with an upper bound only: a value below zero is in range, and the minimum is the
        /// type's own.
        /// </summary>
        [Fact]
        public void UpperBoundedRangeLeavesTheMinimumOpen()
        {
            string xsd = Path.Combine(m_folder, "XSD", "demo_module.xsd");
            // Turns the plain float element into one carrying a range attribute whose default has
            // no lower bound. Replace changes nothing when the text is absent, so the search
            // string must match the schema exactly.
            File.WriteAllText(xsd, File.ReadAllText(xsd).Replace("<xs:element name=\"gain\" type=\"xs:float\" default=\"1.0\"/>",
                "<xs:element name=\"gain\" default=\"1.0\"><xs:complexType><xs:simpleContent><xs:extension base=\"xs:float\">" +
                "<xs:attribute name=\"range\" type=\"xs:string\" default=\"[unbounded,10]\"/></xs:extension></xs:simpleContent></xs:complexType></xs:element>"));
            string xml = Path.Combine(m_folder, "XML", "demo_module.xml");
            // -2.5 is below zero yet under the upper bound of 10.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace("<gain>2.5</gain>", "<gain>-2.5</gain>"));
            ErrorList errors = new ErrorList();

            Parameter gain = Assert.Single(ParameterFile.LoadXML(null, xml, null, errors, null)).FromPath("gain");

            Assert.Empty(errors);
            Assert.True(gain.IsValueValid);
            // With the lower bound unbounded, the minimum falls back to float.MinValue, which is
            // why -2.5 is valid.
            Assert.Equal(float.MinValue, gain.MinValue);
        }

        /// <summary>
        /// What the parser's XML export writes for its inline (-n) and commented (-m) choices: a
        /// parameter's attributes in its element or in a comment before it, the value the same.
        /// </summary>
        [Fact]
        public void ModuleXmlWritesAttributesInlineOrInAComment()
        {
            string xsd = Path.Combine(m_folder, "XSD", "demo_module.xsd");
            // Same rewrite, but the attribute added is a description defaulting to "Module gain".
            File.WriteAllText(xsd, File.ReadAllText(xsd).Replace("<xs:element name=\"gain\" type=\"xs:float\" default=\"1.0\"/>",
                "<xs:element name=\"gain\" default=\"1.0\"><xs:complexType><xs:simpleContent><xs:extension base=\"xs:float\">" +
                "<xs:attribute name=\"description\" type=\"xs:string\" default=\"Module gain\"/></xs:extension></xs:simpleContent></xs:complexType></xs:element>"));
            // Errors are not checked here; only the written text matters to this test.
            Parameter module = Assert.Single(ParameterFile.LoadXML(null, Path.Combine(m_folder, "XML", "demo_module.xml"), null, new ErrorList(), null));

            string inline = Path.Combine(m_folder, "XML", "inline.xml");
            string commented = Path.Combine(m_folder, "XML", "commented.xml");
            module.WriteXML(inline, true, (uint)ParameterData.AttributeBitmask.All);
            module.WriteXML(commented, false, (uint)ParameterData.AttributeBitmask.All);

            Assert.Contains("<gain description=\"Module gain\">2.5</gain>", File.ReadAllText(inline));
            // The commented form puts the attribute text between two spaces inside the comment
            // markers.
            Assert.Contains("<!--  description=\"Module gain\" -->", File.ReadAllText(commented));
            // In the commented form the element itself carries only the value.
            Assert.Contains("<gain>2.5</gain>", File.ReadAllText(commented));
        }
    }
}
