/*
 * Holds the occurrence bounds of an xs:any wildcard; its namespace and processContents are read by
 * XsdAnyBase.
 */
using DataModel.Xml;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal class XsdAny : XsdAnyBase
	{
		internal XsdAny(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			string minOccurs = node.Attribute("minOccurs")?.Value;
			minOccurs = minOccurs ?? "1";
			this.minOccurs = long.Parse(minOccurs);
			string maxOccurs = node.Attribute("maxOccurs")?.Value;
			// Both bounds default to 1 when absent, and "unbounded" maps to long.MaxValue so it
			// still parses; any other non-numeric value makes long.Parse throw.
			maxOccurs = maxOccurs == null ? "1" : maxOccurs == "unbounded" ? long.MaxValue.ToString() : maxOccurs;
			this.maxOccurs = long.Parse(maxOccurs);
		}

		public long minOccurs
		{
			get;
		}
		public long maxOccurs
		{
			get;
		}
	}
}
