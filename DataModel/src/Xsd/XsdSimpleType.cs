using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal class XsdSimpleType : XsdElementType
	{
		internal XsdSimpleType(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			m_typesMap = typesMap;
			Restriction = m_list.OfType<XsdRestriction>().SingleOrDefault();
			List = m_list.OfType<XsdList>().SingleOrDefault();
		}

		internal XsdRestriction Restriction
		{
			get;
		}

		internal XsdList List
		{
			get;
		}

		/// <summary>
		/// An xs:list, or a restriction that is a list (a length facet or a list base type).
		/// </summary>
		internal override bool IsList => List != null || (Restriction?.IsList ?? false);

		internal override XsdLeafBase GetLeafBase()
		{
			return Restriction;
		}

		/// <summary>
		/// The xs type of the restriction base, or of the list items; a named item type is
		/// followed through the map.
		/// </summary>
		internal override string GetXsType()
		{
			var xsType = Restriction?.XsType ?? List?.ItemType;
			if (xsType != null && m_typesMap.TryGetValue(xsType, out XsdElementType type))
			{
				xsType = type.GetXsType();
			}
			return xsType;
		}

		private Dictionary<string, XsdElementType> m_typesMap;
	}
}
