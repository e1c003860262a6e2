using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

using DataModel.Xml;

namespace DataModel.Xsd
{
	/// <summary>
	/// One XSD file read twice: into XsdTypeBase items (element types and wrapper classes for the
	/// XML wrappers and the code generators) and into a compiled XmlSchemaSet (validation and the
	/// XsdElementModel tree with ranges and bit depths). xs:include files are read relative to the
	/// including file.
	/// </summary>
	public class XsdSchema
	{
		internal static readonly XNamespace XsNamespace = XNamespace.Get(@"http://www.w3.org/2001/XMLSchema");

		/// <summary>
		/// Pass elements of a pipeline pass split, as XmlISPRoot recognises them in the data.
		/// </summary>
		private static readonly Regex m_passRegex = new Regex(@"mod_[a-z]*[0-9][0-9]_pass(_reserve)?_data");

		private readonly Dictionary<string, XsdElementType> m_typesMap = new Dictionary<string, XsdElementType>();
		private readonly Dictionary<string, XsdElement> m_elements = new Dictionary<string, XsdElement>();
		private readonly Dictionary<string, XsdElementModel> m_models = new Dictionary<string, XsdElementModel>();
		private readonly Dictionary<string, XmlSchemaType> m_schemaTypesMap = new Dictionary<string, XmlSchemaType>();

		public FileInfo XsdFile { get; }

		public XmlSchemaSet SchemaSet { get; }

		/// <summary>
		/// The prefix of the XSD namespace in type names, with its colon ("xs:"); empty when the
		/// XSD namespace is the default one.
		/// </summary>
		internal string XsNs { get; }

		public XsdSchema(FileInfo xsdFile, ValidationEventHandler validationEventHandler = null)
			: this(XDocument.Load(xsdFile.FullName), xsdFile, validationEventHandler)
		{
		}

		/// <summary>
		/// xsdFile gives the schema its location (for includes and messages); it need not exist
		/// when the document comes from a resource. Schema errors go to validationEventHandler,
		/// or throw when it is null.
		/// </summary>
		public XsdSchema(XDocument doc, FileInfo xsdFile, ValidationEventHandler validationEventHandler = null)
		{
			XsdFile = xsdFile;
			XsNs = GetXsNs(doc);

			var items = new List<KeyValuePair<XsdTypeBase, string>>();
			var read = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			if (xsdFile != null)
				read.Add(xsdFile.FullName);
			Read(doc, xsdFile?.Directory, XsNs, items, read);
			// Types may be declared after the elements that use them, so they are resolved once
			// everything is read.
			foreach (var item in items)
				item.Key.SetElementType(m_typesMap, item.Value);

			SchemaSet = new XmlSchemaSet { XmlResolver = new XmlUrlResolver() };
			if (validationEventHandler != null)
				SchemaSet.ValidationEventHandler += validationEventHandler;
			string baseUri = xsdFile != null ? new Uri(xsdFile.FullName).AbsoluteUri : string.Empty;
			using (var reader = XmlReader.Create(new StringReader(doc.ToString()), new XmlReaderSettings(), baseUri))
			{
				SchemaSet.Add(null, reader);
			}
			SchemaSet.Compile();

			foreach (XmlSchemaType type in SchemaSet.GlobalTypes.Values)
			{
				if (type.QualifiedName.Namespace != XsNamespace.NamespaceName && !m_schemaTypesMap.ContainsKey(type.QualifiedName.Name))
					m_schemaTypesMap.Add(type.QualifiedName.Name, type);
			}
		}

		private static string GetXsNs(XDocument doc)
		{
			string prefix = doc.Root.GetPrefixOfNamespace(XsNamespace);
			return string.IsNullOrEmpty(prefix) ? string.Empty : prefix + ":";
		}

		/// <summary>
		/// Reads the top level items in document order; an include is read where it stands, so
		/// its types are known to the items after it.
		/// </summary>
		private void Read(XDocument doc, DirectoryInfo folder, string xsNs, List<KeyValuePair<XsdTypeBase, string>> items, HashSet<string> read)
		{
			foreach (XElement child in doc.Root.Elements())
			{
				XsdTypeBase item = XsdTypeBase.Create(child, null, m_typesMap, xsNs);
				if (item == null)
					continue;

				items.Add(new KeyValuePair<XsdTypeBase, string>(item, xsNs));
				if (item is XsdInclude include && folder != null)
				{
					var file = new FileInfo(Path.Combine(folder.FullName, include.Location));
					if (read.Add(file.FullName))
					{
						var included = XDocument.Load(file.FullName);
						Read(included, file.Directory, GetXsNs(included), items, read);
					}
				}
				else if (item is XsdElement element && element.Name != null && !m_elements.ContainsKey(element.Name))
				{
					m_elements.Add(element.Name, element);
				}
			}
		}

		/// <summary>
		/// The global element of that name, or null.
		/// </summary>
		internal XsdElement GetElement(string name)
		{
			m_elements.TryGetValue(name, out XsdElement element);
			return element;
		}

		/// <summary>
		/// The model tree of the global element of that name, built on first use; null when the
		/// schema has no such element.
		/// </summary>
		internal XsdElementModel GetElementModel(string name)
		{
			if (!m_models.TryGetValue(name, out XsdElementModel model))
			{
				var element = SchemaSet.GlobalElements.Values.Cast<XmlSchemaElement>().FirstOrDefault(e => e.QualifiedName.Name == name);
				if (element != null)
				{
					model = new XsdElementModel(this, null, element, m_schemaTypesMap);
					m_models.Add(name, model);
				}
			}
			return model;
		}

		#region Code generation

		/// <summary>
		/// Writes the classes of one simulator configuration file (for example isp_config) for
		/// every version given: properties found in all versions go to the abstract class, the
		/// others to the class of their version.
		/// </summary>
		internal static void GenerateSimulatorCode(string name, List<KeyValuePair<Version, XsdSchema>> versionsList, StringBuilder buffer)
		{
			var maps = new List<KeyValuePair<Version, Dictionary<string, string>>>();
			var totalTypesMap = new Dictionary<string, string>();
			foreach (var version in versionsList)
			{
				// The document root is the first global element of the schema.
				XsdElement root = version.Value.m_elements.Values.FirstOrDefault();
				if (root == null)
					continue;
				var map = new Dictionary<string, string>();
				root.GetCodeNames(map, totalTypesMap, string.Empty);
				maps.Add(new KeyValuePair<Version, Dictionary<string, string>>(version.Key, map));
			}

			if (maps.Count > 0)
				GenerateCode(name, string.Empty, maps, totalTypesMap, buffer);
		}

		/// <summary>
		/// Writes the Reserve and Core classes of one module for every version given. The reserve
		/// is the chromatix_&lt;module&gt;&lt;major&gt;&lt;minor&gt;_reserve element; the core is the
		/// region data reached through the trigger mods of the _core element, as TriggerData finds
		/// it in the data. Where the data is split in passes, the pass data is used.
		/// </summary>
		internal static void GenerateIspCode(string name, List<KeyValuePair<Version, XsdSchema>> versionsList, StringBuilder buffer)
		{
			foreach (string type in new[] { "Reserve", "Core" })
			{
				var maps = new List<KeyValuePair<Version, Dictionary<string, string>>>();
				var totalTypesMap = new Dictionary<string, string>();
				foreach (var version in versionsList)
				{
					string mini = $"{name.ToLower()}{version.Key.Major}{version.Key.Minor}_";
					var regex = new Regex($"^chromatix_{mini}{type.ToLower()}$");
					var found = new List<KeyValuePair<Version, XsdElement>>();
					foreach (var element in version.Value.m_elements.Values)
						element.GetElementsByRegex(found, version.Key, regex);
					if (found.Count == 0)
						continue;

					XsdElement data = found[0].Value;
					if (type == "Core")
						data = GetRegion(data, $"mod_{mini}");
					data = GetPassData(data);

					var map = new Dictionary<string, string>();
					data.GetCodeNames(map, totalTypesMap, string.Empty);
					maps.Add(new KeyValuePair<Version, Dictionary<string, string>>(version.Key, map));
				}

				if (maps.Count > 0)
					GenerateCode(name, type, maps, totalTypesMap, buffer);
			}
		}

		private static void GenerateCode(string name, string type, List<KeyValuePair<Version, Dictionary<string, string>>> maps, Dictionary<string, string> totalTypesMap, StringBuilder buffer)
		{
			var common = new Dictionary<string, string>();
			foreach (var item in totalTypesMap)
			{
				if (maps.All(map => map.Value.ContainsKey(item.Key)))
					common.Add(item.Key, item.Value);
			}

			var targetsList = new List<KeyValuePair<Version, Dictionary<string, string>>>();
			foreach (var map in maps)
			{
				var own = new Dictionary<string, string>();
				foreach (var item in map.Value)
				{
					if (!common.ContainsKey(item.Key))
						own.Add(item.Key, item.Value);
				}
				targetsList.Add(new KeyValuePair<Version, Dictionary<string, string>>(map.Key, own));
			}

			XsdElement.GenerateCode(name, type, common, targetsList, buffer);
		}

		/// <summary>
		/// Follows the first trigger mod down while every child is a mod (modPrefix..._data with a
		/// _trigger and a _data child), as TriggerData.HasMode does on the data.
		/// </summary>
		private static XsdElement GetRegion(XsdElement element, string modPrefix)
		{
			var subs = element.GetSubElements();
			while (subs.Length > 0 && subs.All(sub => IsMod(sub, modPrefix)))
			{
				element = subs[0].GetSubElements()[1];
				subs = element.GetSubElements();
			}
			return element;
		}

		private static bool IsMod(XsdElement element, string modPrefix)
		{
			var subs = element.GetSubElements();
			return element.Name.StartsWith(modPrefix) && element.Name.EndsWith("_data")
				&& subs.Length == 2 && subs[0].Name.EndsWith("_trigger") && subs[1].Name.EndsWith("_data");
		}

		/// <summary>
		/// The data element of the first pass when the element is split in passes (pass elements
		/// holding pass_trigger and a _data element); otherwise the element itself.
		/// </summary>
		private static XsdElement GetPassData(XsdElement element)
		{
			var subs = element.GetSubElements();
			if (subs.Length > 0 && subs.All(sub => m_passRegex.IsMatch(sub.Name)))
			{
				var pass = subs[0].GetSubElements();
				if (pass.Length == 2 && pass[0].Name == "pass_trigger" && pass[1].Name.EndsWith("_data"))
					return pass[1];
			}
			return element;
		}

		#endregion

		public override string ToString()
		{
			return XsdFile?.FullName ?? base.ToString();
		}
	}
}
