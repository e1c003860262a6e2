/*
 * Represents an xs:appinfo node and keeps its "source" attribute, which is null when the attribute
 * is absent.
 */
using DataModel.Xml;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal class XsdAppinfo : XsdTypeBase
	{
		internal XsdAppinfo(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			source = node.Attribute("source")?.Value;
		}

		public string source
		{
			get;
		}
	}
}
