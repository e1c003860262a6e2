/*
 * Shared base for wildcard nodes that reads their "namespace" attribute and processContents mode.
 */
using DataModel.Xml;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal class XsdAnyBase : XsdTypeBase
	{
		internal XsdAnyBase(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			Namespace = node.Attribute("Namespace".ToLower())?.Value;
			string processContents = node.Attribute("processContents")?.Value;
			// Enum.TryParse is case-sensitive here, so a missing value or an unrecognised one such
			// as "Lax" falls back to strict.
			this.processContents = System.Enum.TryParse(processContents, out ProcessContents res) ?
				res : ProcessContents.strict;
		}

		public string Namespace
		{
			get;
		}

		internal enum ProcessContents
		{
			lax,
			skip,
			strict
		};

		public ProcessContents processContents
		{
			get;
		}
	}
}
