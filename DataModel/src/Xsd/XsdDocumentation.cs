/*
 * Represents an xs:documentation node; Text is the node's Value, which joins the text of all its
 * descendant text nodes.
 */
using DataModel.Xml;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal class XsdDocumentation : XsdTypeBase
	{
		internal XsdDocumentation(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			Text = node.Value;
		}

		internal string Text
		{
			get;
		}
	}
}
