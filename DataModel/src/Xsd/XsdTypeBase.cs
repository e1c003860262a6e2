using System.Collections.Generic;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	/// <summary>
	/// One node of an XSD document. The constructor builds a typed item for every XSD child, in
	/// document order, so named types are registered in typesMap before the items that follow
	/// them. Children outside the XSD namespace (appinfo and documentation content) and XSD parts
	/// with no class of their own are not kept.
	/// </summary>
	public abstract class XsdTypeBase
	{
		protected readonly XElement m_node;
		protected readonly List<XsdTypeBase> m_list = new List<XsdTypeBase>();

		/// <summary>
		/// The name attribute; null for unnamed parts.
		/// </summary>
		internal string Name { get; }

		internal XsdTypeBase(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
		{
			m_node = node;
			Name = node.Attribute("name")?.Value;

			// Children of an element take it as their parent element; other parts pass theirs on.
			XsdElement element = this as XsdElement ?? parentElement;
			foreach (XElement child in node.Elements())
			{
				XsdTypeBase item = Create(child, element, typesMap, xsNs);
				if (item != null)
					m_list.Add(item);
			}
		}

		/// <summary>
		/// Second pass, once the whole schema is read: resolves element types through typesMap.
		/// </summary>
		internal virtual void SetElementType(Dictionary<string, XsdElementType> typesMap, string xsNs)
		{
			foreach (var item in m_list)
				item.SetElementType(typesMap, xsNs);
		}

		internal static XsdTypeBase Create(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs)
		{
			if (node.Name.Namespace != XsdSchema.XsNamespace)
				return null;

			switch (node.Name.LocalName)
			{
				case "all": return new XsdAll(node, parentElement, typesMap, xsNs);
				case "annotation": return new XsdAnnotation(node, parentElement, typesMap, xsNs);
				case "any": return new XsdAny(node, parentElement, typesMap, xsNs);
				case "anyAttribute": return new XsdAnyAttribute(node, parentElement, typesMap, xsNs);
				case "appinfo": return new XsdAppinfo(node, parentElement, typesMap, xsNs);
				case "attribute": return new XsdAttribute(node, parentElement, typesMap, xsNs);
				case "attributeGroup": return new XsdAttributeGroup(node, parentElement, typesMap, xsNs);
				case "choice": return new XsdChoice(node, parentElement, typesMap, xsNs);
				case "complexContent": return new XsdComplexContent(node, parentElement, typesMap, xsNs);
				case "complexType": return new XsdComplexType(node, parentElement, typesMap, xsNs);
				case "documentation": return new XsdDocumentation(node, parentElement, typesMap, xsNs);
				case "element": return new XsdElement(node, parentElement, typesMap, xsNs);
				case "enumeration": return new XsdEnumeration(node, parentElement, typesMap, xsNs);
				case "extension": return new XsdExtension(node, parentElement, typesMap, xsNs);
				case "field": return new XsdField(node, parentElement, typesMap, xsNs);
				case "group": return new XsdGroup(node, parentElement, typesMap, xsNs);
				case "import": return new XsdImport(node, parentElement, typesMap, xsNs);
				case "include": return new XsdInclude(node, parentElement, typesMap, xsNs);
				case "key": return new XsdKey(node, parentElement, typesMap, xsNs);
				case "keyref": return new XsdKeyref(node, parentElement, typesMap, xsNs);
				case "length": return new XsdLength(node, parentElement, typesMap, xsNs);
				case "list": return new XsdList(node, parentElement, typesMap, xsNs);
				case "maxInclusive": return new XsdMaxInclusive(node, parentElement, typesMap, xsNs);
				case "maxLength": return new XsdMaxLength(node, parentElement, typesMap, xsNs);
				case "minInclusive": return new XsdMinInclusive(node, parentElement, typesMap, xsNs);
				case "minLength": return new XsdMinLength(node, parentElement, typesMap, xsNs);
				case "notation": return new XsdNotation(node, parentElement, typesMap, xsNs);
				case "pattern": return new XsdPattern(node, parentElement, typesMap, xsNs);
				case "redefine": return new XsdRedefine(node, parentElement, typesMap, xsNs);
				case "restriction": return new XsdRestriction(node, parentElement, typesMap, xsNs);
				case "sequence": return new XsdSequence(node, parentElement, typesMap, xsNs);
				case "simpleContent": return new XsdSimpleContent(node, parentElement, typesMap, xsNs);
				case "simpleType": return new XsdSimpleType(node, parentElement, typesMap, xsNs);
				default: return null;
			}
		}

		public override string ToString()
		{
			return $"{m_node.Name.LocalName} {Name}";
		}
	}
}
