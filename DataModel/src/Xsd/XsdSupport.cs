using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	/// <summary>
	/// Represents one parsed xs:element. The constructor picks up an inline simple or complex type.
	/// SetElementType then resolves a named type, decides whether the element is a leaf and chooses
	/// the wrapper class name. The remaining methods walk the element tree to emit C# source text
	/// or collect names.
	/// </summary>
	public class XsdElement : XsdTypeBase
	{
		/// <summary>
		/// Value of the type attribute; null when the element declares its type inline or uses ref.
		/// </summary>
		internal string TypeName { get; private set; }
		internal string RefName  { get; private set; }
		/// <summary>
		/// For a non-leaf this is the generated class name; for a leaf it is the name of an
		/// existing wrapper class chosen in SetElementType.
		/// </summary>
		internal string ClassName { get; private set; }
		internal XsdElementType ElementType { get; private set; }
		/// <summary>
		/// Full prefixed built-in type name; null means the element is complex.
		/// </summary>
		internal string XsType  { get; private set; }
		internal LeafData Leaf { get; private set; }
		internal bool IsLeaf { get; private set; } = false;
		/// <summary>
		/// Stays null unless the leaf's restriction has enumeration facets, so IsEnum doubles as
		/// that test.
		/// </summary>
		internal string[] EnumItems { get; private set; } = null;
		internal bool IsEnum { get { return EnumItems != null; } }
		internal bool IsList { get; private set; } = false;
		/// <summary>
		/// Child elements keyed by name, taken from the complex type's sequence; null for leaves
		/// and for complex types without a sequence.
		/// </summary>
		internal Dictionary<string, XsdElement> ElementsMap { get; private set; }

		/// <summary>
		/// SingleOrDefault throws if m_list holds more than one simple type, or more than one
		/// complex type in the fallback branch.
		/// </summary>
		internal XsdElement(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
			TypeName = node.Attribute("type")?.Value;
			RefName = node.Attribute("ref")?.Value;

			// set type
			ElementType = m_list
				.OfType<XsdSimpleType>()
				.SingleOrDefault();

			// A complex type is looked for only when no simple type was found, so ElementsMap is
			// set only for inline complex types here.
			if(ElementType == null)
			{
				ElementType = m_list
					.OfType<XsdComplexType>()
					.SingleOrDefault();

				ElementsMap = (ElementType as XsdComplexType)?.Sequence?.ElementsMap;
			}
		}

		/// <summary>
		/// Must run after every named type is registered in typesMap, because TypeName is looked up
		/// there. Children reached through a named type are resolved recursively here;
		/// base.SetElementType runs last.
		/// </summary>
		internal override void SetElementType(Dictionary<string, XsdElementType> typesMap, string xsNs)
		{
			if (TypeName != null)
			{
				// A built-in type sets XsType directly and leaves ElementType as found by the
				// constructor.
				if (TypeName.StartsWith(xsNs))
				{
					XsType = TypeName;
				}
				else
				{
					// A name missing from typesMap is passed over, so the element's kind then
					// depends only on what the constructor found.
					if (typesMap.TryGetValue(TypeName, out XsdElementType type))
					{
						ElementType = type;
						ElementsMap = (ElementType as XsdComplexType)?.Sequence?.ElementsMap;

						if (ElementsMap != null)
						{
							foreach (var item in ElementsMap)
								item.Value.SetElementType(typesMap, xsNs);
						}
					}
				}
			}
			// An explicit built-in type wins; otherwise the type object supplies one, and null
			// from both marks the element as complex.
			XsType = XsType ?? ElementType?.GetXsType();
			if (XsType == null)
			{
				// For example, an element "Config" with no type attribute gets the class name
				// "ConfigType".
				ClassName = TypeName ?? Name + "Type";
			}
			else
			{
				IsLeaf = true;
				// Only an extension (simple content carrying attributes) produces LeafData; a
				// restriction leaves Leaf null.
				var exetension = ElementType?.GetLeafBase() as XsdExtension;
				if (exetension != null)
					Leaf = new LeafData(exetension.Attributes);
				IsList = ElementType?.IsList ?? false;
				
				var leafBase = ElementType?.GetLeafBase();
				// Any restriction with at least one enumeration facet becomes an
				// XmlWrapperEnum holding the facet values as strings, whatever its underlying xs
				// type.
				if ((leafBase is XsdRestriction restriction) && (restriction.EnumItems.Length > 0))
				{
					// Enumeration values 
					List<string> list = new List<string>();
					foreach (var item in restriction.EnumItems)
						list.Add(item.Value);
					EnumItems = list.ToArray();

					// string type
					ClassName = "XmlWrapperEnum";
				}
				else
				{
					// Classes
					switch (XsType.Substring(xsNs.Length))
					{
						case "string":
						case "anyURI":
						case "token":
							ClassName = "XmlWrapperString";
							break;
						case "boolean":
						case "decimal":
						case "integer":
						case "negativeInteger":
						case "nonNegativeInteger":
						case "nonPositiveInteger":
						case "positiveInteger":
						case "byte":
						case "unsignedByte":
						case "short":
						case "unsignedShort":
						case "int":
						case "unsignedInt":
						case "long":
						case "unsignedLong":
							ClassName = IsList ? "XmlWrapperArrFix" : "XmlWrapperFix";
							break;
						case "float":
							ClassName = IsList ? "XmlWrapperArrFloat" : "XmlWrapperFloat";
							break;
						case "double":
							ClassName = IsList ? "XmlWrapperArrDowble" : "XmlWrapperDouble";
							break;
						default:
							// Any other built-in, such as a date type, stops processing with a
							// FormatException.
							throw new FormatException($"Wrong xsd type {XsType}.");
					}
				}
			}
			base.SetElementType(typesMap, xsNs);
		}

		/// <summary>
		/// Searches direct children only. XName.ToString gives "{namespace}local" when a namespace
		/// is set, so a match needs the map keys to use the same form.
		/// </summary>
		internal XsdElement FindSubElement(XName name)
		{
			XsdElement res = null;
			ElementsMap?.TryGetValue(name.ToString(), out res);
			return res;
		}

		/// <summary>
		/// Depth-first and pre-order: this element is added before its descendants, each tagged
		/// with the same version.
		/// </summary>
		internal void GetElementsByRegex(List<KeyValuePair<Version, XsdElement>> elementsList, Version version, Regex regex)
		{
			if (regex.IsMatch(Name))
				elementsList.Add(new KeyValuePair<Version, XsdElement>(version, this));
			foreach (var item in GetSubElements())
				item.GetElementsByRegex(elementsList, version, regex);
		}

		// GetSubElements
		internal XsdElement[] GetSubElements()
		{
			// Order follows the ElementsMap enumeration, which sets the order of generated
			// members.
			List<XsdElement> elements = new List<XsdElement>();
			if (ElementsMap != null)
			{
				foreach (var item in ElementsMap)
					elements.Add(item.Value);
			}
			return elements.ToArray();
		}

		// GenerateModelCode
		internal void printLine(StringBuilder buffer, int depth, string line)
		{
			// Indents by depth tabs on top of the literal tabs in each line, so nested classes
			// move one tab further right per level.
			for (int i = 0; i< depth; i++)
				buffer.Append('\t');
			buffer.AppendLine(line);
		}

		/// <summary>
		/// Leaves emit nothing themselves; each complex element becomes a class whose leaf children
		/// are properties and whose complex children become nested classes. Depth 0 selects the
		/// root base class and a file-and-schema constructor.
		/// </summary>
		internal void GenerateModelCode(StringBuilder buffer, int depth)
		{
			if (!IsLeaf)
			{
				string baseClass = depth == 0 ? "XmlDataWrapperRoot" : "XmlDataWrapper";
				printLine(buffer, depth, $"	public class {ClassName} : {baseClass}");
				printLine(buffer, depth, "	{");
				var elements = GetSubElements();
				// set sub elements properties
				for (int i = 0; i < elements.Length; i++)
				{
					// An enum child yields three members. For an element "Mode" with facets A and
					// B these are enum ModeEnumType { A, B, }, a field Mode of the wrapper class,
					// and a ModeEnum property that parses and writes the wrapper's string Value.
					if (elements[i].IsEnum)
					{
						var enumType = elements[i].Name + "EnumType";
						// enum type
						printLine(buffer, depth, $"		public enum {enumType}");
						printLine(buffer, depth, "		{");
						// Facets are read again from the simple type's restriction rather than
						// from the element's EnumItems copy.
						foreach (var eItem in (elements[i].ElementType as XsdSimpleType).Restriction.EnumItems)
							printLine(buffer, depth, $"			{eItem.Value},");
						printLine(buffer, depth, "		}");

						// enum wrapper item
						printLine(buffer, depth, $"		public {elements[i].ClassName} {elements[i].Name};");

						// enum property
						printLine(buffer, depth, $"		public {enumType} {elements[i].Name}Enum");
						printLine(buffer, depth, "		{");
						printLine(buffer, depth, "			get");
						printLine(buffer, depth, "			{");
						printLine(buffer, depth, $"				return ({enumType})Enum.Parse(typeof({enumType}), {elements[i].Name}.Value);");
						printLine(buffer, depth, "			}");
						printLine(buffer, depth, "			set");
						printLine(buffer, depth, "			{");
						printLine(buffer, depth, $"				 {elements[i].Name}.Value = value.ToString();");
						printLine(buffer, depth, "			}");
						printLine(buffer, depth, "		}");
					}
					else
					{
						// Get-only, so the value can be set only by the generated constructor
						// below.
						printLine(buffer, depth, $"		public {elements[i].ClassName} {elements[i].Name} {{ get; }}");
					}
				}
				// A blank line separates the members from the constructor, and is left out when
				// there are none.
				if (elements.Length > 0)
					printLine(buffer, depth, string.Empty);
				// The root takes a file and schema; nested classes take the sub-node produced by
				// the parent's Node indexer.
				string initParams = depth == 0 ? "FileInfo filePath, XsdSchema xsdSchema" : "XmlWrapper node";
				printLine(buffer, depth, $"		internal {ClassName}({initParams})");
				string baseCall = depth == 0 ? "filePath, xsdSchema" : "node";
				printLine(buffer, depth, $"			: base({baseCall})");
				printLine(buffer, depth, "		{");
				// init sub elements
				for (int i = 0; i < elements.Length; i++)
				{
					string initValue = elements[i].Name;
					if(elements[i].IsLeaf)
					{
						// Leaves are looked up by element name and cast with as, so a node whose
						// wrapper is of another class yields null rather than an exception.
						printLine(buffer, depth, $"			{initValue} = Node[\"{initValue}\"] as {elements[i].ClassName};");
					}
					else
					{
						// Complex children build their own class from the sub-node, which chains
						// construction down the tree.
						printLine(buffer, depth, $"			{initValue} = new {elements[i].ClassName}(Node[\"{initValue}\"]);");
					}
				}
				printLine(buffer, depth, "		}");
				// generate sub class
				for (int i = 0; i < elements.Length; i++ )
					elements[i].GenerateModelCode(buffer, depth + 1);
				printLine(buffer, depth, "	}");
			}
		}

		// name codes 
		internal void GetCodeNames(Dictionary<string, string> map, Dictionary<string, string> totalTypesMap, string prefix)
		{
			// Builds the dotted path from the root down to this element.
			string path = (prefix.Length == 0) ? Name : $"{prefix}.{Name}"; // segment
			if (IsLeaf)
			{
				// remove model wrapper - parent for root element
				int rootIndex = path.IndexOf('.');
				// Drops the root segment; a path without a dot is left whole.
				if (rootIndex > 0)
					path = path.Substring(rootIndex + 1);

				// For example, the path "Root.A.B.C" at an XmlWrapperFix leaf becomes "A.B.C", the
				// key "A.B.C|XmlWrapperFix" and the value "A_0_B_1_C".
				string key = $"{path.Trim()}|{ClassName}";

				StringBuilder valueBuilder = new StringBuilder();
				string[] pathSegments = path.Split('.');
				for (int i = 0; i < pathSegments.Length - 1; i++)
					valueBuilder.Append($"{pathSegments[i]}_{i}_");
				valueBuilder.Append(pathSegments[pathSegments.Length - 1]);

				string value = valueBuilder.ToString();
				// Dictionary.Add throws on a duplicate key within one version's map, while
				// totalTypesMap keeps the first value seen across versions.
				map.Add(key, value); // version names code
				if (!totalTypesMap.ContainsKey(key))
					totalTypesMap.Add(key, value); // total types set
			}
			else
			{
				foreach (var item in GetSubElements())
					item.GetCodeNames(map, totalTypesMap, path);
			}
		}

		/// <summary>
		/// Emits an abstract base with the members in typesMap plus a static Get that picks a
		/// per-version subclass, then one subclass per target. With name "Mod", type "Data" and
		/// version 1.2, the subclass is Mod_1_2Data.
		/// </summary>
		internal static void GenerateCode(string name, string type, Dictionary<string, string> typesMap, List<KeyValuePair<Version, Dictionary<string, string>>> targetsList, StringBuilder buffer)
		{
			// abstract class
			buffer.AppendLine($"	public abstract class {name}{type} : XmlWrappersGroop");
			buffer.AppendLine("	{");
			// common properties
			foreach (var item in typesMap)
			{
				var nameType = item.Key.Split('|');
				// A key "A.B.C|XmlWrapperFix" with value "A_0_B_1_C" yields a property returning
				// Node["A"]["B"]["C"] as XmlWrapperFix.
				buffer.Append($"		public {nameType[1]} {item.Value} => Node");
				foreach (var path in nameType[0].Split('.'))
					buffer.Append($"[\"{path}\"]");
				buffer.AppendLine($" as {nameType[1]};");
			}
			if (typesMap.Count > 0)
				buffer.AppendLine();
			buffer.AppendLine($"		protected {name}{type}(ISPBaseModel model, XmlWrapper node) : base(model, node){{}}");
			// static Get metod
			buffer.AppendLine($"		public static {name}{type} Get(ISPBaseModel model, XmlWrapper node, Version version)");
			buffer.AppendLine("		{");
			buffer.AppendLine($"			{name}{type} data = null;");
			// The generated switch compares only major and minor, so build and revision parts of a
			// version play no part in the choice.
			buffer.AppendLine("			switch ($\"{version.Major}.{version.Minor}\")");
			buffer.AppendLine("			{");
			foreach (var target in targetsList)
			{
				string ver = $"{target.Key.Major}.{target.Key.Minor}";
				buffer.AppendLine($"				case \"{ver}\":");
				buffer.AppendLine($"					data = new {name}_{target.Key.ToString().Replace('.','_')}{type}(model, node);");
				buffer.AppendLine("					break;");
			}
			buffer.AppendLine("				default:");
			// A version with no matching target makes the generated Get throw.
			buffer.AppendLine("					throw new Exception($\"Wrong Module Version {version}\");");
			buffer.AppendLine("			}");
			buffer.AppendLine("			return data;");
			buffer.AppendLine("		}");
			buffer.AppendLine("	}");

			// targets classes
			foreach (var target in targetsList)
				GenerateTargetsCode(name, target.Key, type, target.Value, buffer);
		}

		internal static void GenerateTargetsCode(string name, Version version, string type, Dictionary<string, string> typesMap, StringBuilder buffer)
		{
			// class
			buffer.AppendLine();
			// Version.ToString with dots replaced by underscores must produce the same class name
			// as the one the base's Get instantiates.
			buffer.AppendLine($"	public class {name}_{version.ToString().Replace('.', '_')}{type} : {name}{type}");
			buffer.AppendLine("	{");
			// common properties
			foreach (var item in typesMap)
			{
				var nameType = item.Key.Split('|');
				buffer.Append($"		public {nameType[1]} {item.Value} => Node");
				foreach (var path in nameType[0].Split('.'))
					buffer.Append($"[\"{path}\"]");
				buffer.AppendLine($" as {nameType[1]};");
			}
			if (typesMap.Count > 0)
				buffer.AppendLine();
			buffer.AppendLine($"		internal {name}_{version.ToString().Replace('.', '_')}{type}(ISPBaseModel model, XmlWrapper node) : base(model, node){{}}");
			buffer.AppendLine("	}");
		}

		/// <summary>
		/// Must be used with GenerateNamesCodeItems2 and the same prefix, since that method assigns
		/// the properties declared here by identical names. The path keeps the root segment, so
		/// "Root.A" becomes the property Root_A.
		/// </summary>
		internal void GenerateNamesCodeItems1(StringBuilder buffer, string prefix)
		{
			string path = (prefix.Length == 0) ? Name : $"{prefix}.{Name}";
			if (IsLeaf)
			{
				string name = path.Replace('.', '_');
				buffer.AppendLine($"		public {ClassName} {name} {{ get; }}");
			}
			else
			{
				foreach (var item in GetSubElements())
					item.GenerateNamesCodeItems1(buffer, path);
			}
		}

		internal void GenerateNamesCodeItems2(StringBuilder buffer, string prefix)
		{
			string path = (prefix.Length == 0) ? Name : $"{prefix}.{Name}";
			if (IsLeaf)
			{
				string name = path.Replace('.', '_');
				// Each path segment becomes one indexer step on Node, ending in a cast to the
				// leaf's wrapper class.
				buffer.Append($"			{name} = Node");
				foreach (var item in path.Split('.'))
					buffer.Append($"[\"{item}\"]");
				buffer.AppendLine($" as {ClassName};");
			}
			else
			{
				foreach (var item in GetSubElements())
					item.GenerateNamesCodeItems2(buffer, path);
			}
		}
		
		/// <summary>
		/// Maps a leaf's built-in type to a CLR type, where "integer" maps to int. XsType must be
		/// non-null, so only leaves are valid here, and any name not listed, decimal included,
		/// throws a FormatException.
		/// </summary>
		internal Type GetXsdType(string xsNs)
		{
			Type result;
			string xsType = XsType.Substring(xsNs.Length);

			switch (xsType)
			{
				case "boolean": result = typeof(bool); break;
				case "byte": result = typeof(sbyte); break;
				case "unsignedByte": result = typeof(byte); break;
				case "short": result = typeof(short); break;
				case "unsignedShort": result = typeof(ushort); break;
				case "int": 
				case "integer": result = typeof(int); break;
				case "unsignedInt": result = typeof(uint); break;
				case "long": result = typeof(long); break;
				case "unsignedLong": result = typeof(ulong); break;
				case "float": result = typeof(float); break;
				case "double": result = typeof(double); break;
				case "string":
				case "anyURI":
				case "token": result = typeof(string); break;
				default:
					throw new FormatException($"unknown type {xsType}");
			}

			return result;
		}
	}

	/// <summary>
	/// Any named type registers itself in typesMap while being constructed, so named types must be
	/// built before elements or bases refer to them. Inline types with a null Name are not
	/// registered.
	/// </summary>
	internal abstract class XsdElementType : XsdDataType
	{
		internal abstract bool IsList { get; }
		internal bool MultiInstance { get; }

		internal abstract XsdLeafBase GetLeafBase();
		internal abstract string GetXsType();

		internal XsdElementType(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
			// True when either occurs attribute is present, whatever its value, even
			// minOccurs="1".
			MultiInstance = node.Attribute("minOccurs") != null || node.Attribute("maxOccurs") != null;
			if(Name != null)
			{
				// Dictionary.Add throws if two types share a name.
				typesMap.Add(Name, this);
			}
		}
	}

	internal class XsdEnumeration : XsdEnumItem
	{
		internal XsdEnumeration(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	/// <summary>
	/// Holds one facet's value attribute; a facet without that attribute fails in the constructor.
	/// </summary>
	internal class XsdEnumItem : XsdTypeBase
	{
		internal string Value { get; }
		
		internal XsdEnumItem(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
			Value = node.Attribute("value").Value;
		}

		public override string ToString()
		{
			// Used for display, giving the value followed by the XML of the facet node.
			return $"{Value} {m_node}";
		}
	}

	internal class XsdExtension : XsdLeafBase
	{
		internal XsdAttribute[] Attributes { get;  }

		internal XsdExtension(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
			// The attributes of a simple-content extension, later passed to LeafData.
			Attributes = m_list.OfType<XsdAttribute>().ToArray();
		}
	}

	internal class XsdField : XsdTypeBase
	{
		internal XsdField(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	internal class XsdGroup : XsdTypeBase
	{
		internal XsdGroup(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	internal class XsdImport : XsdTypeBase
	{
		internal XsdImport(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	internal class XsdInclude : XsdTypeBase
	{
		internal string Location { get; }

		internal XsdInclude(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
			// An include without schemaLocation fails here.
			Location = node.Attribute("schemaLocation").Value;
		}
	}

	internal class XsdKey : XsdTypeBase
	{
		internal XsdKey(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	internal class XsdKeyref : XsdTypeBase
	{
		internal XsdKeyref(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	/// <summary>
	/// Base for restriction and extension. A built-in base is kept as-is; a named base must already
	/// be in typesMap, or the indexer throws KeyNotFoundException.
	/// </summary>
	public class XsdLeafBase : XsdTypeBase
	{
		internal string Base { get; }
		internal string XsType { get; }
		internal XsdElementType BaseType { get; }

		internal XsdLeafBase(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
			Base = node.Attribute("base").Value;

			if (Base.StartsWith(xsNs))
			{
				XsType = Base;
			}
			else
			{
				BaseType = typesMap[Base];
				// XsType is inherited through the base chain, so a restriction of a restriction
				// ends at the built-in type.
				XsType = BaseType.GetXsType();
			}
		}
	}

	internal class XsdLength : XsdTypeBase
	{
		internal int Value { get; }

		internal XsdLength(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
			// int.Parse throws on a value that is not an integer.
			Value = int.Parse(node.Attribute("value").Value);
		}
	}

	internal class XsdList : XsdTypeBase
	{
		internal string ItemType { get; set; }

		internal XsdList (XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
			// Only the item type name is kept.
			ItemType = node.Attribute("itemType").Value;
		}
	}

	internal class XsdMaxInclusive : XsdTypeBase
	{
		internal XsdMaxInclusive(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	internal class XsdMaxLength : XsdTypeBase
	{
		internal XsdMaxLength(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	internal class XsdMinInclusive : XsdTypeBase
	{
		internal XsdMinInclusive(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	internal class XsdMinLength : XsdTypeBase
	{
		internal XsdMinLength(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	internal class XsdNotation : XsdTypeBase
	{
		internal XsdNotation(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	internal class XsdPattern : XsdEnumItem
	{
		internal XsdPattern(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	internal class XsdRedefine : XsdTypeBase
	{
		internal XsdRedefine(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
		}
	}

	public class XsdRestriction : XsdLeafBase
	{
		internal XsdEnumeration[] Enumerations { get; }
		internal XsdPattern[] Patterns { get; }
		internal XsdEnumItem[] EnumItems { get; }
		internal XsdLength Length { get; }
		internal XsdMinInclusive Min { get; }
		internal XsdMaxInclusive Max { get; }

		internal bool IsList
		{
			get
			{
				// A length facet above zero, or a base type that is itself a list, marks a list.
				// With no length facet, the comparison on null is false.
				return (Length?.Value > 0) || (BaseType?.IsList ?? false);
			}
		}


		internal XsdRestriction(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
			: base(node, parentElement, typesMap, xsNs)
		{
			Enumerations = m_list.OfType<XsdEnumeration>().ToArray();
			Patterns = m_list.OfType<XsdPattern>().ToArray();
            // Only enumeration facets land in EnumItems; xs:pattern facets stay in Patterns
            // and do not make an element count as an enum in SetElementType.
            EnumItems = m_list.OfType<XsdEnumeration>().ToArray();
            // SingleOrDefault throws if more than one facet of a kind is present.
            Length = m_list.OfType<XsdLength>().SingleOrDefault();
			Min = m_list.OfType<XsdMinInclusive>().SingleOrDefault();
			Max = m_list.OfType<XsdMaxInclusive>().SingleOrDefault();
		}
	}
}
