/*
 * Wraps an xs:all node and exposes its element children; Occurs is false only when minOccurs is
 * literally "0", so a missing attribute counts as required.
 */
using DataModel.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal class XsdAll : XsdTypeBase
	{
		internal XsdAll(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			string minOccurs = node.Attribute("minOccurs")?.Value;
			string maxOccurs = node.Attribute("maxOccurs")?.Value;
			Occurs = minOccurs != "0";
			Elements = m_list.OfType<XsdElement>().ToArray();
		}
		public bool Occurs
		{
			get;
		}
		internal XsdElement[] Elements
		{
			get;
		}
	}
}
