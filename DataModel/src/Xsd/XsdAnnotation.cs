/*
 * Represents an xs:annotation and splits the children the base class parsed into m_list into
 * appinfo and documentation entries; either array is empty when no such child exists.
 */
using DataModel.Xml;
using DataModel.Modules;
using DataModel.Utilities;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal class XsdAnnotation : XsdTypeBase
	{
		internal XsdAnnotation(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			Appinfos = m_list.OfType<XsdAppinfo>().ToArray();
			Documentations = m_list.OfType<XsdDocumentation>().ToArray();
		}

		internal XsdAppinfo[] Appinfos
		{
			get;
		}
		internal XsdDocumentation[] Documentations
		{
			get;
		}
	}
}
