/*
 * Represents an xs:complexContent node and adds no members to what XsdTypeBase builds from it.
 */
using DataModel.Xml;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal class XsdComplexContent : XsdTypeBase
	{
		internal XsdComplexContent(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
		}
	}
}
