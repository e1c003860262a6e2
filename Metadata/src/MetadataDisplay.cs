/*
 * Loads display metadata entries from an XML file and clones existing ones. Load parses the file,
 * takes the first top-level node whose name matches NodeName ignoring case, and hands each child
 * named after the Display node type to the base Parse. A child that fails to parse is reported
 * through Message.Show and skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace RalnoZa
{
    [Serializable]
    public class MetadataDisplay : MetadataDisplayObject
    {
        public MetadataDisplay(XmlNode node)
            : base(null, NodeTypes.Display, node, true)
        {

        }

        public MetadataDisplay(MetadataDisplayObject parent, MetadataDisplay rhs)
            : base(parent, rhs)
        {
        }

        /// <summary>
        /// Builds the copy through the copy constructor, attached to the given parent.
        /// </summary>
        public override MetadataDisplayObject Clone(MetadataDisplayObject parent)
        {
            return new MetadataDisplay(parent, this);
        }
        
        public static MetadataDisplay[] Load(string file)
        {
            List<MetadataDisplay> list = new List<MetadataDisplay>();

            XmlDocument doc = new XmlDocument();
            // A null resolver stops Load from fetching external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(file);

            foreach (XmlNode node in doc.ChildNodes)
            {
                if (node.Name.ToLower() == NodeName.ToLower())
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        string childName = child.Name.ToLower();
                        if (childName == NodeTypes.Display.ToString().ToLower())
                        {
                            try
                            {
                                // If Parse returns another type, the failed cast is caught below
                                // like any parse error.
                                list.Add((MetadataDisplay)MetadataDisplayObject.Parse(null, child));
                            }
                            catch (Exception ex)
                            {
                                Message.Show("Error parsing Metadata Display file (" + file + "): " + ex.Message);
                            }
                        }
                    }
                    // Only the first matching root node is read.
                    break;
                }
            }

            // Yields an empty array when no root node matches.
            return list.ToArray();
        }
    }
}
