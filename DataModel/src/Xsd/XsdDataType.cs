/*
 * Abstract base for declarations that carry a value type; it reads the "type", "default" and
 * "fixed" attributes, each null when absent.
 */
using DataModel.Xml;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal abstract class XsdDataType : XsdTypeBase
	{
		internal XsdDataType(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			Type = node.Attribute("Type".ToLower())?.Value;
			Default = node.Attribute("Default".ToLower())?.Value;
			Fixed = node.Attribute("Fixed".ToLower())?.Value;
		}

		internal string Type
		{
			get;
		}

		internal string Default
		{
			get;
		}

		internal string Fixed
		{
			get;
		}
	}
}
