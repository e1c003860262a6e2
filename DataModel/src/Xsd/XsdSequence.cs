using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DataModel.Xsd
{
	internal class XsdSequence : XsdTypeBase
	{
		internal XsdSequence(XElement node, XsdElement parentElement, Dictionary<string, XsdElementType> typesMap, string xsNs) :
			base(node, parentElement, typesMap, xsNs)
		{
			// Only named elements directly in the sequence are mapped; when two share a name the
			// first one wins, as in XsdElementModel.
			foreach (var element in m_list.OfType<XsdElement>())
			{
				if (element.Name != null && !ElementsMap.ContainsKey(element.Name))
					ElementsMap.Add(element.Name, element);
			}
		}

		internal Dictionary<string, XsdElement> ElementsMap { get; } = new Dictionary<string, XsdElement>();
	}
}
