using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using RalnoZa;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    public static class Constants
    {
        // Settings keys
        public const string Module = "AWB";
        public const string Category = "InitialTuningV2";
        public const string Metadata = "Metadata";
        public const string ConfigSGImage = "ConfigDataSGImage";
        public const string ConfigMetadata = "ConfigDataMetadata";

        // Embedded resources
        public const string DefaultConfigurationFilePath = "ChromatixExtension.Modules.InitialTuningV2.AWBInitialTuningConfigurationData.xml";
        public const string XSDPathVersion10 = "ChromatixExtension.Modules.InitialTuningV2.AWBInitialTuningConfigurationDataV10.xsd";

        /// <summary>
        /// The light boxes the SG chart is shot in, and their colour temperatures (K), in the
        /// order of the image controls and of the source data.
        /// </summary>
        public static readonly string[] SGCharts = { "D75", "D65", "D50", "CW", "TL84", "A", "H" };
        public static readonly int[] CCT = { 7500, 6500, 5000, 4150, 4000, 2850, 2300 };

        /// <summary>
        /// The SG chart has 14 x 10 markers; its outer ring of gray patches is left out, which
        /// leaves the 12 x 8 = 96 colour patches.
        /// </summary>
        public static readonly int[] ValidMarkerIndices = Enumerable.Range(0, 140)
            .Where(i => i / 14 > 0 && i / 14 < 9 && i % 14 > 0 && i % 14 < 13).ToArray();
    }

    public static class Common
    {
        /// <summary>
        /// Reads "major.minor" from the file's version element.
        /// </summary>
        public static Version GetConfigurationDataFileVersion(XmlDocument doc)
        {
            XmlNode node = AWBCommon.GetXMLNode(doc.ChildNodes, "version");
            if (node == null)
            {
                throw new Exception("The configuration data file has no version");
            }
            string[] parts = node.InnerText.Trim().Split('.');
            return new Version { Major = int.Parse(parts[0]), Minor = parts.Length > 1 ? int.Parse(parts[1]) : 0 };
        }

        /// <summary>
        /// The part of a parameter path from the module name on, e.g.
        /// "chromatix3A.awb.SFDistWVV1.triggerData[0]" with "SFDistWVV1" gives
        /// "SFDistWVV1.triggerData[0]". This is the form descriptions are resolved from.
        /// </summary>
        public static string GetDescriptionFromParameterPath(string path, string name)
        {
            string[] segments = path.Split('.');
            int index = Array.FindIndex(segments, s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase)
                || s.StartsWith(name + "[", StringComparison.OrdinalIgnoreCase));
            return index < 0 ? path : string.Join(".", segments.Skip(index));
        }

        /// <summary>
        /// Every parameter a path like "a.b[].c[2].d" names below root: "[]" takes each element of
        /// an array, "[n]" one element. Names that are missing give no result.
        /// </summary>
        public static List<Parameter> ExpandPath(Parameter root, string path)
        {
            List<Parameter> current = new List<Parameter> { root };
            foreach (string token in path.Split('.'))
            {
                int bracket = token.IndexOf('[');
                string name = bracket < 0 ? token : token.Substring(0, bracket);
                string index = bracket < 0 ? null : token.Substring(bracket + 1).TrimEnd(']');
                List<Parameter> next = new List<Parameter>();
                foreach (Parameter parameter in current)
                {
                    Parameter child = parameter.Find(name);
                    if (child == null)
                    {
                        continue;
                    }
                    if (index == null)
                    {
                        next.Add(child);
                    }
                    else if (index.Length == 0)
                    {
                        next.AddRange(child.Children ?? new Parameter[0]);
                    }
                    else if (int.Parse(index) < child.Count)
                    {
                        next.Add(child[int.Parse(index)]);
                    }
                }
                current = next;
            }
            return current;
        }

        /// <summary>
        /// A child element, created when the template has none.
        /// </summary>
        public static XmlNode CreateNode(XmlDocument doc, string name, params XmlNode[] children)
        {
            XmlNode node = doc.CreateElement(name);
            foreach (XmlNode child in children)
            {
                node.AppendChild(child);
            }
            return node;
        }
    }

    /// <summary>
    /// A value test on a parameter near a matched one: Path (e.g. "zoneConfigData.triggerCtrlType.0",
    /// where a number picks an array element) is looked up from the matched parameter's parent
    /// upwards, and the first ancestor it resolves under decides. The test holds when the value
    /// text is one of Values ("1" and "0" also match true and false).
    /// </summary>
    public class Condition
    {
        public Condition(string path, string value) : this(path, new string[] { value })
        {
        }

        public Condition(string path, string[] values)
        {
            Path = path;
            Values = values;
        }

        public string Path { get; private set; }
        public string[] Values { get; private set; }

        public bool IsMet(Parameter parameter)
        {
            for (Parameter ancestor = parameter.Parent; ancestor != null; ancestor = ancestor.Parent)
            {
                Parameter value = Resolve(ancestor);
                if (value != null)
                {
                    string text = value.Text;
                    return Values.Any(v => string.Equals(v, text, StringComparison.OrdinalIgnoreCase)
                        || (v == "1" && text == "true") || (v == "0" && text == "false"));
                }
            }
            return false;
        }

        private Parameter Resolve(Parameter start)
        {
            Parameter current = start;
            foreach (string token in Path.Split('.'))
            {
                int index;
                if (current.IsArray && int.TryParse(token, out index))
                {
                    current = index < current.Count ? current[index] : null;
                }
                else
                {
                    current = current.Find(token);
                }
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }
    }

    /// <summary>
    /// Adds luxData (a lux trigger range) and luxLevel (a single lux index) entries under the lux
    /// config node, one for every parameter a path names in the AWB parameter.
    /// </summary>
    public class LuxConfigDataHelper
    {
        public LuxConfigDataHelper(XmlNode luxDataTemplate, XmlNode luxLevelTemplate, XmlNode parentNode, Parameter parameter)
        {
            LuxDataTemplate = luxDataTemplate;
            LuxLevelTemplate = luxLevelTemplate;
            ParentNode = parentNode;
            Parameter = parameter;
        }

        private XmlNode LuxDataTemplate { get; set; }
        private XmlNode LuxLevelTemplate { get; set; }
        private XmlNode ParentNode { get; set; }
        private Parameter Parameter { get; set; }

        /// <summary>
        /// One luxData per trigger point (start, end) the path names and all conditions accept.
        /// </summary>
        public void AddLuxDataXMLNode(string path, params Condition[] conditions)
        {
            XmlDocument doc = ParentNode.OwnerDocument;
            foreach (Parameter triggerPt in Common.ExpandPath(Parameter, path).Where(p => conditions.All(c => c.IsMet(p))))
            {
                XmlNode node = LuxDataTemplate != null ? LuxDataTemplate.Clone() :
                    Common.CreateNode(doc, "luxData", Common.CreateNode(doc, "description"),
                        Common.CreateNode(doc, "triggerPt", Common.CreateNode(doc, "start"), Common.CreateNode(doc, "end")));
                node.FirstChild.InnerText = Common.GetDescriptionFromParameterPath(triggerPt.Path, path.Split('.')[0]);
                node.LastChild.FirstChild.InnerText = triggerPt["start"].FloatValue.ToString("r", CultureInfo.InvariantCulture);
                node.LastChild.LastChild.InnerText = triggerPt["end"].FloatValue.ToString("r", CultureInfo.InvariantCulture);
                ParentNode.AppendChild(node);
            }
        }

        /// <summary>
        /// One luxLevel per lux index value the path names.
        /// </summary>
        public void AddLuxLevelXMLNode(string path, params Condition[] conditions)
        {
            XmlDocument doc = ParentNode.OwnerDocument;
            foreach (Parameter level in Common.ExpandPath(Parameter, path).Where(p => conditions.All(c => c.IsMet(p))))
            {
                XmlNode node = LuxLevelTemplate != null ? LuxLevelTemplate.Clone() :
                    Common.CreateNode(doc, "luxLevel", Common.CreateNode(doc, "description"), Common.CreateNode(doc, "luxIdx"));
                node.FirstChild.InnerText = Common.GetDescriptionFromParameterPath(level.Path, path.Split('.')[0]);
                node.LastChild.InnerText = ((int)level.FloatValue).ToString();
                ParentNode.AppendChild(node);
            }
        }
    }

    /// <summary>
    /// Adds pointData (an R/G, B/G point) and gainData (R, G, B gains) entries under the point
    /// config node. An entry keeps the index points it had in the file before (same description);
    /// a new one gets -1 for each, to be chosen in the point config data editor.
    /// </summary>
    public class PointConfigDataHelper
    {
        public PointConfigDataHelper(XmlNode parentNode, List<object> existingPoints, XmlNode pointDataTemplate, XmlNode gainDataTemplate, Parameter parameter)
        {
            ParentNode = parentNode;
            ExistingPoints = existingPoints ?? new List<object>();
            PointDataTemplate = pointDataTemplate;
            GainDataTemplate = gainDataTemplate;
            Parameter = parameter;
        }

        private XmlNode ParentNode { get; set; }
        private List<object> ExistingPoints { get; set; }
        private XmlNode PointDataTemplate { get; set; }
        private XmlNode GainDataTemplate { get; set; }
        private Parameter Parameter { get; set; }

        /// <summary>
        /// One pointData per two-value parameter (its first child is R/G, its second B/G).
        /// </summary>
        public void AddPointDataXMLNode(string path, params Condition[] conditions)
        {
            foreach (Parameter point in Common.ExpandPath(Parameter, path).Where(p => p.Count >= 2 && conditions.All(c => c.IsMet(p))))
            {
                string description = Common.GetDescriptionFromParameterPath(point.Path, path.Split('.')[0]);
                PointData existing = ExistingPoints.OfType<PointData>().FirstOrDefault(x => x.Description == description);
                XmlNode node = CreateEntry(PointDataTemplate, "pointData", "point", new[] { "rg", "bg" });
                SetEntry(node, description, existing != null ? existing.IndexPoints : null, "point",
                    new[] { point[0].FloatValue, point[1].FloatValue });
                ParentNode.AppendChild(node);
            }
        }

        /// <summary>
        /// One gainData per parameter with red, green and blue children.
        /// </summary>
        public void AddGainDataXMLNode(string path, params Condition[] conditions)
        {
            foreach (Parameter gain in Common.ExpandPath(Parameter, path).Where(p => p.Find("red") != null && conditions.All(c => c.IsMet(p))))
            {
                string description = Common.GetDescriptionFromParameterPath(gain.Path, path.Split('.')[0]);
                GainData existing = ExistingPoints.OfType<GainData>().FirstOrDefault(x => x.Description == description);
                XmlNode node = CreateEntry(GainDataTemplate, "gainData", "gain", new[] { "red", "green", "blue" });
                SetEntry(node, description, existing != null ? existing.IndexPoints : null, "gain",
                    new[] { gain["red"].FloatValue, gain["green"].FloatValue, gain["blue"].FloatValue });
                ParentNode.AppendChild(node);
            }
        }

        private XmlNode CreateEntry(XmlNode template, string name, string valueName, string[] valueNames)
        {
            if (template != null)
            {
                return template.Clone();
            }
            XmlDocument doc = ParentNode.OwnerDocument;
            XmlNode node = Common.CreateNode(doc, name, Common.CreateNode(doc, "description"));
            for (int i = 0; i < 3; i++)
            {
                node.AppendChild(Common.CreateNode(doc, "indexPoints", Common.CreateNode(doc, "illuminant"), Common.CreateNode(doc, "patch")));
            }
            node.AppendChild(Common.CreateNode(doc, valueName, valueNames.Select(n => Common.CreateNode(doc, n)).ToArray()));
            return node;
        }

        private static void SetEntry(XmlNode node, string description, IndexPoints[] indexPoints, string valueName, float[] values)
        {
            AWBCommon.GetXMLNode(node, "description").InnerText = description;
            int i = 0;
            foreach (XmlNode child in node.ChildNodes)
            {
                if ("indexPoints" == child.Name)
                {
                    child.FirstChild.InnerText = (indexPoints != null ? indexPoints[i].IlluminantNum : -1).ToString();
                    child.LastChild.InnerText = (indexPoints != null ? indexPoints[i].PatchNum : -1).ToString();
                    i++;
                }
                else if (valueName == child.Name)
                {
                    for (int v = 0; v < values.Length; v++)
                    {
                        child.ChildNodes[v].InnerText = values[v].ToString(CultureInfo.InvariantCulture);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Picks the generator for the version stored in the file. Only 1.0 is supported.
    /// </summary>
    public static class ConfigDataGeneratorFactory
    {
        public static IAWBInitialTuningV2ConfigDataGenerator GetInstance(string filePath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(filePath);
            Version version = Common.GetConfigurationDataFileVersion(doc);
            if (version.Major == 1 && version.Minor == 0)
            {
                return new ConfigDataGeneratorV10(filePath);
            }
            throw new Exception(String.Format("The version {0}.{1} of the configuration data file is not supported", version.Major, version.Minor));
        }
    }

    public class ConfigDataGeneratorV10 : ConfigDataGeneratorBase
    {
        public ConfigDataGeneratorV10(string filePath) : base(filePath)
        {
        }

        public override Version GetVersion()
        {
            return new Version { Major = 1, Minor = 0 };
        }
    }
}
