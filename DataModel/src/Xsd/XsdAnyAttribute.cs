/*
 * Represents an xs:anyAttribute node and adds nothing to what XsdTypeBase builds from the node.
 */
using DataModel.Xml;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DataModel.Xsd
{
	internal class XsdAnyAttribute : XsdTypeBase
	{
		internal XsdAnyAttribute(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
		}
	}
}
