/*
 * Represents an xs:complexType and exposes its sequence, simple content and attributes. Questions
 * about its leaf value are answered through the extension inside its simple content.
 */
using DataModel.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal class XsdComplexType : XsdElementType
	{
		internal XsdComplexType(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			m_typesMap = typesMap;
			Sequence = m_list.OfType<XsdSequence>().SingleOrDefault();
			SimpleContent = m_list.OfType<XsdSimpleContent>().SingleOrDefault();
			Attributes = m_list.OfType<XsdAttribute>().ToArray();
		}

		internal XsdSequence Sequence
		{
			get;
		}

		internal XsdSimpleContent SimpleContent
		{
			get;
		}

		internal XsdAttribute[] Attributes
		{
			get;
		}

		internal override bool IsList => SimpleContent?.Extension?.BaseType?.IsList ?? false;

		internal override XsdLeafBase GetLeafBase()
		{
			return SimpleContent?.Extension;
		}

		/// <summary>
		/// Resolves the extension's base type through the types map, so a base "myInt" whose mapped
		/// type reports "xs:int" yields "xs:int". A name not in the map is returned as it is, and
		/// null is returned when there is no simple content.
		/// </summary>
		internal override string GetXsType()
		{
			var xsType = SimpleContent?.Extension?.XsType;
			if (xsType != null && m_typesMap.ContainsKey(xsType))
			{
				xsType = m_typesMap[xsType].GetXsType();
			}
			return xsType;
		}

		/// <summary>
		/// The shared types map from construction, used by GetXsType to resolve named base types.
		/// </summary>
		private Dictionary<string, XsdElementType> m_typesMap;
	}
}
