/*
 * Represents an xs:attributeGroup, either a definition or a reference through "ref". It collects
 * the attributes, nested groups and anyAttribute found among the children the base class parsed.
 */
using DataModel.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;

namespace DataModel.Xsd
{
	internal class XsdAttributeGroup : XsdTypeBase
	{
		internal XsdAttributeGroup(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			Ref = node.Attribute("Ref".ToLower())?.Value;
			Attributes = m_list.OfType<XsdAttribute>().ToArray();
			AttributeGroups = m_list.OfType<XsdAttributeGroup>().ToArray();
			// SingleOrDefault throws if more than one anyAttribute child is present.
			AnyAttribute = m_list.OfType<XsdAnyAttribute>().SingleOrDefault();
		}

		internal string Ref
		{
			get;
		}

		internal XsdAttribute[] Attributes
		{
			get;
		}

		internal XsdAttributeGroup[] AttributeGroups
		{
			get;
		}

		internal XsdAnyAttribute AnyAttribute
		{
			get;
		}
	}
}
