/*
 * Represents an xs:choice node; all of its state comes from the XsdTypeBase constructor.
 */
using DataModel.Xml;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DataModel.Xsd
{
	internal class XsdChoice : XsdTypeBase
	{
		internal XsdChoice(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
		}
	}
}
