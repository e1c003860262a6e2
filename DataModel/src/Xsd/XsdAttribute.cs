/*
 * Represents an xs:attribute declaration. It reads use, form, ref and any inline simple type, in
 * addition to the type, default and fixed values read by XsdDataType.
 */
using DataModel.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal class XsdAttribute : XsdDataType
	{
		internal XsdAttribute(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			string use = node.Attribute("use")?.Value;
			// A missing or unrecognised use means optional, and a missing form maps to notSet
			// rather than to any schema-level default.
			this.use = System.Enum.TryParse(use, out Use res) ? res : Use.optional;

			string form = node.Attribute("form")?.Value;
			this.form = System.Enum.TryParse(form, out Form res1) ? res1 : Form.notSet;

			Ref = node.Attribute("Ref".ToLower())?.Value;

			// SingleOrDefault returns null when there is no inline simpleType and throws if there
			// are several.
			SimpleType = m_list.OfType<XsdSimpleType>().SingleOrDefault();
		}

		internal enum Use
		{
			optional,
			prohibited,
			required,
		};

		internal Use use
		{
			get;
		}

		internal enum Form
		{
			notSet,
			qualified,
			unqualified,
		};

		internal Form form
		{
			get;
		}

		internal string Ref
		{
			get;
		}

		internal XsdSimpleType SimpleType
		{
			get;
		}
	}
}
