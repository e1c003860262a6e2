/*
 * Wraps a module's chromatix XML document. The constructor reads the module version and builds the
 * reserve and core section names from the module name and version. It then builds a trigger tree
 * for the core section and signals its first entry. HasPasses tests whether an element holds four
 * pass blocks, and Save strips documentation attributes before writing.
 */
using DataModel.Modules;
using DataModel.ProjectItems;
using DataModel.Utilities;
using DataModel.Xml;
using DataModel.Xsd;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace DataModel.ISPCode
{
    public class XmlISPRoot : XmlDataWrapperRoot
    {
        /// <summary>
        /// Matches names such as mod_abf34_pass_data or mod_abf34_pass_reserve_data. The name needs
        /// letters followed by exactly two digits, and the pattern is unanchored.
        /// </summary>
        private static readonly Regex m_modRegex = new Regex(@"mod_[a-z]*[0-9][0-9]_pass(_reserve)?_data");

        public ProjectItemModule Module { get; }
        public XmlWrapper enable_section { get; }
        public Version ModuleVersion { get; }
        public XmlWrapper Reserve { get; }
        public TriggerDataRoot Core { get; }
        public string SourcePath { get; }

        public XmlISPRoot(XDocument doc, FileInfo file, XsdSchema xsdSchema, ProjectItemModule module, string sourcePath)
            : base(doc, file.DirectoryName, file.Name, false, xsdSchema)
        {
            Module = module;
            SourcePath = sourcePath;
            enable_section = Node["enable_section"];
            var ver = Node["module_version"];
            var major = ver.Attribute("major_revision");
            var minor = ver.Attribute("minor_revision");
            var incr = ver.Attribute("incr_revision");
            // int.Parse throws if any revision attribute is missing or not numeric.
            ModuleVersion = new Version(int.Parse(major), int.Parse(minor), int.Parse(incr));
            // For module ABF with version 3.4.0, mini is "abf34_". This gives the section names
            // chromatix_abf34_reserve and chromatix_abf34_core.
            var mini = $"{module.Name.ToLower()}{ModuleVersion.Major}{ModuleVersion.Minor}_";
            Reserve = Node[$"chromatix_{mini}{"Reserve".ToLower()}"];
            Core = TriggerData.CreateTriggerRoot(module, Node[$"chromatix_{mini}{"Core".ToLower()}"], $"mod_{mini}");
            Core?.OnIndexChanged(Core.First);
        }

        /// <summary>
        /// A null xml gives false, because null == 4 is false.
        /// </summary>
        public static bool HasPasses(XmlWrapper xml) => xml?.ChildrenCount == 4 && IsPass(xml[0]) && IsPass(xml[1]) && IsPass(xml[2]) && IsPass(xml[3]);
        private static bool IsPass(XmlWrapper xml) => xml.ChildrenCount == 2 && xml[0].Name == "pass_trigger" && xml[1].Name.EndsWith("_data") && m_modRegex.IsMatch(xml.Name);


        /// <summary>
        /// Recursively removes descriptive attributes from every element so that only values are
        /// saved.
        /// </summary>
        private void Clean(XElement element)
        {
            if (element != null)
            {
                element.Attribute("description")?.Remove();
                element.Attribute("bit_depth")?.Remove();
                element.Attribute("conversion")?.Remove();
                element.Attribute("tuning_parameter_level")?.Remove();
                element.Attribute("additional_notes")?.Remove();
                element.Attribute("default_value")?.Remove();
                element.Attribute("tool_hint")?.Remove();
                foreach (var e in element.Elements()) Clean(e);
            }
        }

        public override bool Save(bool force = false)
        {
            Clean(Node.Node);
            // A forced save only takes effect when the module's preset file exists.
            return base.Save(force && File.Exists(Module.PresetLocation));
        }
    }
}
