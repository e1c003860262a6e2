/*
 * Wraps an xs:simpleContent node: the base constructor builds its child items, and Extension keeps
 * its one xs:extension, null when absent, throwing when several.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal class XsdSimpleContent : XsdTypeBase
	{
		internal XsdSimpleContent(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			Extension = m_list.OfType<XsdExtension>().SingleOrDefault();
		}

		internal XsdExtension Extension
		{
			get;
		}
	}
}
