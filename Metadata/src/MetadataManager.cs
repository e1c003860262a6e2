/*
 * Keeps one shared registry of metadata parsers and display layouts, filled from XML configuration
 * files and used to identify and parse raw metadata. The private constructor seeds the parser list
 * with the shared SpectraMetadata instance and an XMLMetadata parser. Load then appends
 * LegacyMetadata parsers and display definitions found in the search paths. Both Parse overloads
 * walk the parser list in order and hand back a clone of the first parser that accepts the input,
 * so list order decides precedence. GetDisplays and GetDisplay filter the loaded displays by type
 * and name, and the indexer and nested enumerator expose clones of the registered parsers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;


///////////////////////////////////////////////////////////////////////////
/// MetadataManager -class
/// 
/// Class that contains different types of metadata parsing formats
///////////////////////////////////////////////////////////////////////////

namespace RalnoZa
{
    public class MetadataManager : IEnumerable
    {
        /// <summary>
        /// Walks the manager by index. The position starts at -1, so the first MoveNext lands on 0.
        /// Current goes through the manager's indexer, so each item read is a clone produced by
        /// that indexer rather than the list entry itself.
        /// </summary>
        public class Enumerator : IEnumerator
        {
            private MetadataManager m_enumerable;
            int m_position;

            public Enumerator(MetadataManager enumerable)
            {
                m_enumerable = enumerable;
                Reset();
            }

            public bool MoveNext()
            {
	            m_position++;
                return (m_position < m_enumerable.Count);
            }

            public void Reset()
            {
	            m_position = -1;
            }

            public object Current
            {
                get { return m_enumerable[m_position]; }
            }
        }

        /// <summary>
        /// Created lazily on first access through Instance. Every caller shares this single
        /// instance, and with it the parsers and displays loaded into it.
        /// </summary>
        private static MetadataManager m_this;

        public static MetadataManager Instance
        {
            get
            {
                if (m_this == null)
                {
                    m_this = new MetadataManager();
                }
                return m_this;
            }
        }

        /// <summary>
        /// Shared Spectra parser. Every Spectra configuration file found by Load is added to this
        /// one instance; no new list entry is created for it.
        /// </summary>
        private SpectraMetadata m_spectra;
        /// <summary>
        /// Parsers in the order they are tried: Spectra first, XML second, then each loaded legacy
        /// configuration in the order its file was found.
        /// </summary>
        private List<IMetadata> m_metadataList;
        private List<MetadataDisplay> m_metadataDisplayList;

        /// <summary>
        /// Only XML files directly inside each path are read. Every top-level node of a document is
        /// compared case-insensitively against the three known root names. Legacy configurations
        /// whose Load returns false are skipped, and a display file for which MetadataDisplay.Load
        /// returns null adds nothing.
        /// </summary>
        public void Load(string[] searchPaths)
        {
            foreach (string dir in searchPaths)
            {
                //  For each search path
                //      Enumerate each XML file path, load the XML file and check the root node name
                //          If root is MetadataConfig, add it to the parser
                //          If root is MetadataDisplayConfig, add it to the list of display objects
                try
                {
                    // Any exception, such as a missing directory or malformed XML, ends processing
                    // of the remaining files in this path without any report. Load then moves on
                    // to the next path.
                    foreach (string filePath in System.IO.Directory.EnumerateFiles(dir, "*.xml", System.IO.SearchOption.TopDirectoryOnly))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(filePath);

                        foreach (XmlNode node in doc.ChildNodes)
                        {
                            if (node.Name.ToLower() == SpectraMetadata.NodeName.ToLower())
                            {
                                //  Add the file to the Spectra config
                                m_spectra.Add(filePath);
                            }
                            else if (node.Name.ToLower() == LegacyMetadata.NodeName.ToLower())
                            {
                                //  Load a normal config into the parsing list
                                LegacyMetadata spec = new LegacyMetadata();
                                if (spec.Load(filePath))
                                {
                                    m_metadataList.Add(spec);
                                }
                            }
                            else if (node.Name.ToLower() == MetadataDisplayObject.NodeName.ToLower())
                            {
                                //  Load the display management config
                                MetadataDisplay[] disps = MetadataDisplay.Load(filePath);
                                if (disps != null)
                                {
                                    foreach (MetadataDisplay disp in disps)
                                    {
                                        m_metadataDisplayList.Add(disp);
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Private, so the instance is obtained through Instance. The Spectra parser is added
        /// first, so it gets the first chance in both Parse overloads.
        /// </summary>
        private MetadataManager()
        {
            m_spectra = new SpectraMetadata();
            m_metadataList = new List<IMetadata>();
            m_metadataDisplayList = new List<MetadataDisplay>();
            m_metadataList.Add(m_spectra);
            // XML documents need no definitions to load, so their parser is always there.
            m_metadataList.Add(new XMLMetadata());
        }

        /// <summary>
        /// Returns null for a null buffer or when no parser validates it. The stream is rewound
        /// before each Validate call so every parser checks from the first byte. The first match is
        /// cloned, and the clone does the parsing, not the registered entry.
        /// </summary>
        public IMetadata Parse(byte[] buffer)
        {
            IMetadata md = null;

            if (buffer != null)
            {
                Stream stream = new MemoryStream(buffer);
                foreach (IMetadata spec in m_metadataList)
                {
                    stream.Position = 0;
                    if (spec.Validate(stream, false))
                    {
                        md = (IMetadata)spec.Clone();
                        md.Parse(stream, false);
                        break;
                    }
                }
            }

            return md;
        }

        /// <summary>
        /// Parses the given file with the first parser that accepts it
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public IMetadata Parse(string filename)
        {
            IMetadata md = null;
            // Unlike the buffer overload, there is no separate validation step. Each clone calls
            // Parse directly on a freshly opened read-only stream, and the first that returns true
            // wins. Exceptions from opening or parsing are swallowed so the next parser is tried;
            // null means none succeeded.
            foreach (IMetadata spec in m_metadataList)
            {
                IMetadata _md = (IMetadata)spec.Clone();
                try
                {
                    using (FileStream stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        if (_md.Parse(stream, false))
                        {
                            md = _md;
                            break;
                        }
                    }

                }
                catch
                {
                }
            }

            return md;
        }

        /// <summary>
        /// A display matches when its type equals the requested one or either side is Any. For
        /// example, asking for Legacy returns Legacy and Any displays, while asking for Any returns
        /// every display, in load order.
        /// </summary>
        public MetadataDisplay[] GetDisplays(MetadataDisplayObject.MetadataTypes type)
        {
            List<MetadataDisplay> list = new List<MetadataDisplay>();
            foreach (MetadataDisplay disp in m_metadataDisplayList)
            {
                if (disp.MetadataType == type || disp.MetadataType == MetadataDisplayObject.MetadataTypes.Any || type == MetadataDisplayObject.MetadataTypes.Any)
                {
                    list.Add(disp);
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// The name match is case-insensitive and uses the same type rule as GetDisplays. The first
        /// match in load order wins, and null is returned when none fits. Without a type argument,
        /// only Legacy and Any displays qualify.
        /// </summary>
        public MetadataDisplay GetDisplay(string name, MetadataDisplayObject.MetadataTypes type = MetadataDisplayObject.MetadataTypes.Legacy)
        {
            MetadataDisplay display = null;

            foreach (MetadataDisplay disp in m_metadataDisplayList)
            {
                if (disp.Name.ToLower() == name.ToLower())
                {
                    if (disp.MetadataType == type || disp.MetadataType == MetadataDisplayObject.MetadataTypes.Any || type == MetadataDisplayObject.MetadataTypes.Any)
                    {
                        display = disp;
                        break;
                    }
                }
            }

            return display;
        }

        /// <summary>
        /// Returns a clone of the parser at that position, cast to MetadataObject. An out-of-range
        /// index throws from the list.
        /// </summary>
        public MetadataObject this[int index]
        {
            get
            {
                return (MetadataObject)m_metadataList[index].Clone();
            }
        }

        public int Count
        {
            get
            {
                return m_metadataList.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new Enumerator(this);
        }
    }
}
