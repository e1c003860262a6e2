/*
 * Builds a tree of element models from a compiled XML schema. Each node resolves its named or
 * inline type down to a built-in XML Schema type and reads metadata from attribute default or
 * fixed values. The constructor resolves the node's own type through ReadSimpleType,
 * ReadComplexType and GetRefName, and ReadSequence constructs each child the same way, so the
 * whole subtree exists once the root constructor returns. Metadata getters fall back up the Parent
 * chain. Leaves then turn range and bit-depth strings into numeric properties, and a leaf whose
 * type stays outside the XML Schema namespace stops loading with a FormatException.
 */
using DataModel.Xsd;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Text.RegularExpressions;

namespace DataModel.Xml
{
    public class XsdElementModel
    {
        /// <summary>
        /// Matches bit depths such as "16s,Q8", giving bits 16, signess s and Q 8. The pattern is
        /// not anchored, so it can also match inside a longer string.
        /// </summary>
        static Regex m_expr = new Regex(@"(?<bits>\d+)(?<signess>[us]),?Q?(?<Q>\d*)N?(?<N>\d*)");
        /// <summary>
        /// Matches the parenthesised form, e.g. "(12+e)uQ4" gives bits 12, signess u and Q 4.
        /// </summary>
        static Regex m_exprE = new Regex(@"\({1}(?<bits>\d+)\+e\){1}(?<signess>[us])Q?(?<Q>\d*)");
        /// <summary>
        /// Fallbacks for bit depths without a signess letter: a bare "Q15", or else the first run
        /// of digits.
        /// </summary>
        static Regex m_exprQ = new Regex(@"Q(?<Q>\d+)");
        static Regex m_exprN = new Regex(@"(?<N>\d+)");

        /// <summary>
        /// Once this holds a type in the XML Schema namespace, the XmlType setter ignores any later
        /// assignment.
        /// </summary>
        XmlQualifiedName m_xmlType;
        /// <summary>
        /// Named schema types keyed by name, passed unchanged from each node to its children.
        /// </summary>
        readonly Dictionary<string, XmlSchemaType> m_schemaTypesMap;

        /// <summary>
        /// Filled from attribute declarations in ReadComplexType and null when not declared, so the
        /// public getters inherit the parent's value instead.
        /// </summary>
        string type;
        string description;
        string default_value;
        string range;
        string bit_depth;

        /// <summary>
        /// Children keyed by Name. The first declaration of a name wins and later ones are skipped.
        /// </summary>
        readonly Dictionary<string, XsdElementModel> m_subElements = new Dictionary<string, XsdElementModel>();
        readonly XmlSchemaElement m_element;
        public XsdSchema Schema { get; }
        public XsdElementModel Root { get; }
        public XsdElementModel Parent { get; }

        public string Name => m_element.Name ?? m_element.RefName.Name;
        /// <summary>
        /// Built from the root down with a leading slash, e.g. root "A" with child "B" gives
        /// "/A/B".
        /// </summary>
        public string FullName => string.Format("{0}/{1}", Parent?.FullName ?? string.Empty, Name);
        public bool IsLeaf => m_subElements.Count == 0;
        /// <summary>
        /// Set from a length facet, -1 for a list type without one, and 0 for a non-list.
        /// </summary>
        public int ListLength { get; private set; }
        public bool IsList => ListLength != 0;
        public bool IsXsdNs => m_xmlType != null && m_xmlType.Namespace == "http://www.w3.org/2001/XMLSchema";

        public XmlQualifiedName XmlType
        {
            get
            {
                // Falls back to the nearest ancestor with a resolved type.
                return m_xmlType ?? Parent?.XmlType;
            }
            set
            {
                // Null or blank names are ignored, and so is any value once the current type is
                // already a built-in XML Schema type.
                if (value != null && !string.IsNullOrWhiteSpace(value.Name) && !IsXsdNs)
                {
                    m_xmlType = value;
                }
            }
        }

        public string Type
        {
            get
            {
                return type ?? Parent?.Type;
            }
        }

        public string Description
        {
            get
            {
                return description ?? Parent?.Description;
            }
        }

        public string DefaultValue
        {
            get
            {
                return default_value ?? Parent?.DefaultValue;
            }
        }
        public string Range
        {
            get
            {
                return range ?? Parent?.Range;
            }
        }
        public string BitDepth
        {
            get
            {
                return bit_depth ?? Parent?.BitDepth;
            }
        }
        /// <summary>
        /// Set only on leaves by CalcLeafData, as the raw strings from the range text.
        /// </summary>
        public string RangeMin { get; private set; }
        public string RangeMax { get; private set; }
        /// <summary>
        /// Defaults to a signed 63-bit value with no quantisation when no bit depth is parsed.
        /// </summary>
        public bool IsSigned { get; private set; } = true;
        public int Bits { get; private set; } = 63;
        public bool BitsE { get; private set; }
        public int Quantisation { get; private set; }

        public XsdElementModel this[string name]
        {
            get
            {
                // Gives null when no child has that name.
                m_subElements.TryGetValue(name, out XsdElementModel element);
                return element;
            }
        }

        internal XsdElementModel(XsdSchema schema, XsdElementModel parent, XmlSchemaElement element, Dictionary<string, XmlSchemaType> schemaTypesMap)
        {
            Schema = schema;
            // The top node is its own Root, and every descendant copies its parent's Root.
            Root = parent?.Root ?? this;
            Parent = parent;
            m_element = element;
            m_schemaTypesMap = schemaTypesMap;

            // Anonymous inline types have a blank name here, which the setter ignores, leaving the
            // type null.
            XmlType = element.SchemaTypeName;

            // Looks the type up by its declared name, or by the element's own name when none is
            // declared.
            string elementSchemaTypeName = m_xmlType?.Name ?? Name;

            if(!string.IsNullOrWhiteSpace(elementSchemaTypeName))
            {
                if (!schemaTypesMap.TryGetValue(elementSchemaTypeName, out var s))
                {
                    // Not a global named type, so the element's inline type declaration is used
                    // instead.
                    s = element.SchemaType;
                }

                XmlSchemaComplexType complexType = s as XmlSchemaComplexType;
                XmlSchemaSimpleType simpleType = s as XmlSchemaSimpleType;
                
                if (simpleType != null)
                {
                    XmlType = ReadSimpleType(simpleType);
                }
                else if (complexType != null)
                {
                    XmlType = ReadComplexType(complexType);
                }

                // A custom base type is resolved one more step. A null result leaves the type
                // unchanged because the setter ignores null.
                if(!IsXsdNs && m_xmlType != null)
                {
                    XmlType = GetRefName(m_xmlType.Name);
                }                
            }

            // IsLeaf is only meaningful here, after the type readers have added any children.
            if(IsLeaf)
            {
                CalcLeafData();

                // A leaf must end on a built-in XML Schema type or on no type at all.
                if(!IsXsdNs && m_xmlType != null)
                {
                    throw new FormatException(string.Format("Fail to load Xsd node:{0}{1}{2}{3}", Environment.NewLine, FullName, Environment.NewLine, schema.XsdFile?.FullName));
                }
            }
        }
		
		/// <summary>
		/// Builds one child model per element in the sequence. Other particle kinds, such as
		/// choices, are not visited.
		/// </summary>
		void ReadSequence(XmlSchemaSequence sequence)
        {
            if (sequence != null)
            {
                foreach (var item in sequence.Items)
                {
                    XmlSchemaElement subElement = item as XmlSchemaElement;
                    // The same sequence can be read twice, through ReadComplexType and again
                    // through GetRefName, so names already present are skipped.
                    if (subElement != null && !m_subElements.ContainsKey(subElement.Name ?? subElement.RefName.Name))
                    {
                        // The child constructor recurses into its own type, so the subtree is
                        // built depth-first.
                        var subElementModel = new XsdElementModel(Schema, this, subElement, m_schemaTypesMap);
                        m_subElements.Add(subElementModel.Name, subElementModel);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a named type in the map to its base type name and adds any sequence children it
        /// declares. It returns null when the name is unknown or no base is found.
        /// </summary>
        private XmlQualifiedName GetRefName(string name)
        {
            XmlQualifiedName xmlName = null;

            if (m_schemaTypesMap.TryGetValue(name, out var complexOrSimpleType))
            {
                XmlSchemaComplexType complexType = complexOrSimpleType as XmlSchemaComplexType;
                XmlSchemaSimpleType simpleType = complexOrSimpleType as XmlSchemaSimpleType;

                if (complexType != null)
                {
                    // Only simple content extensions give a base name. Otherwise, if the stored
                    // type's own name differs from the lookup key, resolution repeats under that
                    // name.
                    xmlName = (complexType.ContentModel as XmlSchemaSimpleContent)?.Content is XmlSchemaSimpleContentExtension ex ? ex.BaseTypeName : null;
                    if(xmlName == null && complexType.Name != name)
                    {
                        xmlName = GetRefName(complexType.Name);
                    }
                    ReadSequence(complexType.Particle as XmlSchemaSequence);
                }
                else if (simpleType != null)
                {
                    xmlName = ReadSimpleType(simpleType);
                }
            }

            return xmlName;
        }

        /// <summary>
        /// Gives the restriction base or list item type. As a side effect it records list length.
        /// </summary>
        XmlQualifiedName ReadSimpleType(XmlSchemaSimpleType simpleType)
        {
            XmlQualifiedName xmlName = null;

            if(simpleType != null)
            {
                XmlSchemaSimpleTypeRestriction simpleRestriction = simpleType.Content as XmlSchemaSimpleTypeRestriction;
                XmlSchemaSimpleTypeList simpleTypeList = simpleType.Content as XmlSchemaSimpleTypeList;

                if (simpleRestriction != null)
                {
                    xmlName = simpleRestriction.BaseTypeName;
                    if (simpleRestriction.Facets != null)
                    {
                        foreach (var facet in simpleRestriction.Facets)
                        {
                            XmlSchemaLengthFacet length_facet = facet as XmlSchemaLengthFacet;
                            if (length_facet != null)
                            {
                                // int.Parse throws a FormatException if the facet value is not an
                                // integer.
                                ListLength = int.Parse(length_facet.Value);
                            }
                        }
                    }
                }
                else if (simpleTypeList != null)
                {
                    xmlName = simpleTypeList.ItemTypeName;
                    // -1 marks a list without a fixed length. A length already set from a facet is
                    // kept.
                    if (ListLength == 0)
                    {
                        ListLength = -1;
                    }
                }
            }
            return xmlName;
        }

        /// <summary>
        /// Gives the extension base type, if any. It copies the known metadata attributes into the
        /// backing fields and then builds child elements from the type's sequence.
        /// </summary>
        XmlQualifiedName ReadComplexType(XmlSchemaComplexType complexType)
        {
            XmlQualifiedName xmlName = null;

            if(complexType != null)
            {
                XmlSchemaSimpleContentExtension simpleContentEx = complexType.ContentModel?.Content as XmlSchemaSimpleContentExtension;
                XmlSchemaComplexContentExtension complexContentEx = complexType.ContentModel?.Content as XmlSchemaComplexContentExtension;

                XmlSchemaObjectCollection attributes = null;

                if(simpleContentEx != null)
                {
                    xmlName = simpleContentEx.BaseTypeName;
                    attributes = simpleContentEx.Attributes;
                }
                else if (complexContentEx != null)
                {
                    xmlName = complexContentEx.BaseTypeName;
                    attributes = complexContentEx.Attributes;
                }

                // Attributes declared directly on the complex type are used only when no extension
                // is present.
                if(attributes == null)
                {
                    attributes = complexType.Attributes;
                }

                if (attributes != null)
                {
                    foreach (var attrib in attributes)
                    {
                        XmlSchemaAttribute att = attrib as XmlSchemaAttribute;
                        if (att != null)
                        {
                            switch (att.Name)
                            {
                                case "type":
                                    // A default value takes precedence over a fixed one, and the
                                    // result is trimmed.
                                    type = (att.DefaultValue ?? att.FixedValue)?.Trim();
                                    break;
                                case "description":
                                    description = (att.DefaultValue ?? att.FixedValue)?.Trim();
                                    break;
                                case "default_value":
                                    default_value = (att.DefaultValue ?? att.FixedValue)?.Trim();
                                    break;
                                case "range":
                                    // All spaces are removed, so "[0, 255]" is stored as
                                    // "[0,255]".
                                    range = (att.DefaultValue ?? att.FixedValue)?.Trim().Replace(" ", "");
                                    break;
                                case "bit_depth":
                                    bit_depth = (att.DefaultValue ?? att.FixedValue)?.Trim().Replace(" ", "");
                                    break;
                            }
                        }
                    }
                }

                ReadSequence(complexType.Particle as XmlSchemaSequence);
            }

            return xmlName;
        }

        /// <summary>
        /// Parses the inherited Range and BitDepth strings into RangeMin, RangeMax, IsSigned, Bits,
        /// BitsE and Quantisation.
        /// </summary>
        void CalcLeafData()
        {
            if (Range != null)
            {
                // "[0,255]" becomes "0,255" and splits into RangeMin "0" and RangeMax "255". It
                // expects at least two tokens.
                var MinMax = Range.TrimStart('[').TrimEnd(']').Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                RangeMin = MinMax[0];
                RangeMax = MinMax[1];
            }

            // "float" and "N/A" carry no bit count, so they keep the defaults.
            if (!string.IsNullOrEmpty(BitDepth) && BitDepth != "float" && BitDepth != "N/A")
            {
                Match m;
                if (BitDepth[0] == '(')
                {
                    // BitsE stays true even if the parenthesised pattern then fails and a fallback
                    // pattern is used.
                    BitsE = true;
                    m = m_exprE.Match(BitDepth);
                }
                else
                {
                    m = m_expr.Match(BitDepth);
                }

                if (!m.Success)
                {
                    m = m_exprQ.Match(BitDepth);
                    if (m.Success)
                    {
                        string Q = m.Groups["Q"].Value;
                        Quantisation = Q.Length == 0 ? 0 : System.Convert.ToInt32(Q);
                        // With only a Q value, e.g. "Q15", both Quantisation and Bits become 15
                        // and IsSigned stays true.
                        Bits = Quantisation;
                    }
                    else
                    {
                        m = m_exprN.Match(BitDepth);
                        if (m.Success)
                        {
                            string N = m.Groups["N"].Value;
                            // e.g. "32" sets Bits to 32 and leaves signedness and quantisation at
                            // their defaults.
                            Bits = System.Convert.ToInt32(N);
                        }
                    }
                }
                else
                {
                    // e.g. "12u" gives IsSigned false, Bits 12 and Quantisation 0.
                    IsSigned = m.Groups["signess"].Value.Equals("s");
                    Bits = System.Convert.ToInt32(m.Groups["bits"].Value);
                    string Q = m.Groups["Q"].Value;
                    Quantisation = Q.Length == 0 ? 0 : System.Convert.ToInt32(Q);
                }
            }
        }
        public override string ToString()
        {
            // e.g. "/A/B: <namespace>.int", using the inherited XmlType.
            return string.Format("{0}: {1}.{2}", FullName, XmlType?.Namespace, XmlType?.Name);
        }

        internal void SetElementType(Dictionary<string, XmlSchemaType> typesMap, string xsNs)
        {
        }
    }
}
