/*
 * Keeps TagDescription entries in a collection keyed by their ushort ID, filled from either an XML
 * file or a CSV stream. The XML constructor runs ReadXML and then ParseTagIDConfig, which takes
 * Name and TagSize from the root element's attributes. It puts TagID children into this collection
 * and TypeID children into the nested m_types collection. The CSV constructor takes Name from its
 * argument and adds one entry per line of hex tag, name and description. Only ReadXML creates
 * m_types, so Types and FindType return null, and Add with isType set fails, for collections built
 * any other way.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Globalization;


namespace RalnoZa
{    
    [Serializable]
    public class TagDefinitions : KeyedCollection<ushort, TagDescription>
    {
        public string Name;
        public int TagSize;
        /// <summary>
        /// Holds TypeID entries separately so their IDs may overlap tag IDs without clashing in
        /// this collection's key table.
        /// </summary>
        TagDefinitions m_types;

        /// <summary>
        /// isType routes the entry into m_types instead of this collection.
        /// </summary>
        public void Add(XmlNode node, bool isType)
        {
            if (isType)
                m_types.Add(new TagDescription(node));
            else
                base.Add(new TagDescription(node));
        }
        public void Add(ushort tag, string name, string description)
        {
            base.Add(new TagDescription(tag, name, description));
        }
        public TagDefinitions() { }
        public TagDefinitions(string resourceFile)
        {
            Name = null;
            TagSize = 0;
            ReadXML(resourceFile);            
        }
        public TagDefinitions(Stream resourceStream, string name)
        {
            Name = name;
            // One is added to the name length, so a name "AB" gives a TagSize of 3.
            TagSize = name.Length + 1;
            ReadCSV(resourceStream);
        }



        public KeyedCollection<ushort, TagDescription> Types
        {
            get
            {
                return m_types;
            }
        }
        /// <summary>
        /// Checking Contains first avoids the KeyNotFoundException the indexer throws, so an
        /// unknown ID returns null.
        /// </summary>
        public TagDescription Find(ushort id)
        {
            TagDescription value = null;

            if (Contains(id))
                value = this[id];

            return value;
        }
        /// <summary>
        /// The empty catch turns both a missing ID and a never-created m_types into a null result.
        /// </summary>
        public TagDescription FindType(ushort id)
        {
            TagDescription value = null;
            try
            {
                value = m_types[id];
            }
            catch
            {
            }
            return value;

        }


        void ReadCSV(Stream resourceStream)
        {
            Assembly _assembly = Assembly.GetExecutingAssembly();

           
            try
            {
                StreamReader streamReader = new StreamReader(resourceStream);

                while (streamReader.EndOfStream == false)
                {
                    // Lines with fewer than three comma-separated fields are skipped.
                    string[] splits = streamReader.ReadLine().Split(',');

                    if (splits.Length >= 3)
                    {
                        string tagHex = splits[0];
                        // A leading "0x" is stripped before hex parsing, e.g. "0x1A2B" becomes
                        // "1A2B", which parses to 6699.
                        if ((tagHex[0] == '0') && (tagHex[1] == 'x'))
                            tagHex = tagHex.Substring(2, tagHex.Length - 2);

                        ushort tag = UInt16.Parse(tagHex, System.Globalization.NumberStyles.HexNumber);
                        string name = splits[1];
                        string description = splits[2];

                        // The description may itself contain commas, so every field past the third
                        // is rejoined, e.g. "0x10,Foo,a,b" gives description "a,b".
                        for (int i = 3; i < splits.Length; i++)
                            description += "," + splits[i];
                        
                        // A duplicate ID makes the keyed collection throw. This, like a parse
                        // error, ends reading at that line and keeps the entries added so far.
                        Add(tag, name, description);
                    }
                }
            }

            catch(Exception ex)
            {
                // Read errors are shown to the user and are not passed to the caller.
                Message.Show("Error reading tag definition file" + ex.Message, "Tag Definition File Error", MessageButtonTypes.OK, MessageType.Error);
            }

        }

        void ReadXML(string file)
        {
            XmlDocument doc = new XmlDocument();

            try
            {                
                // A null resolver stops Load from fetching external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(file);
                // m_types is created only after Load succeeds, so a file that fails to load leaves
                // it null.
                m_types = new TagDefinitions();

                // Only the first top-level element named MetadataTagIDConfig, compared
                // case-insensitively, is parsed.
                foreach (XmlNode node in doc.ChildNodes)
                {
                    if (node.Name.ToLower().Equals("MetadataTagIDConfig".ToLower()))
                    {
                        ParseTagIDConfig(node);
                        break;
                    }
                }
            }
            catch
            {
            }
        }
        void ParseTagIDConfig(XmlNode node)
        {
            Name = Utilities.GetAttribute<string>("Tag", node);
            TagSize = Utilities.GetAttribute<string, int>("TagSize", node, 0);
            foreach (XmlNode child in node.ChildNodes)
            {
                // Element names are compared case-insensitively, and children other than TagID and
                // TypeID are ignored.
                if (child.Name.ToLower().Equals("TagID".ToLower()))
                    Add(child, false);
                else if(child.Name.ToLower().Equals("TypeID".ToLower()))
                   Add(child, true);
            }
        }
        /// <summary>
        /// The key is the item's ID, so IDs must be unique within each collection.
        /// </summary>
        protected override ushort GetKeyForItem(TagDescription item)
        {
            return item.ID;
        }
      
        

        public class TagValue
        {
            public enum ValueType { Enumeration, Bitmask }
        }
        
    }
}
